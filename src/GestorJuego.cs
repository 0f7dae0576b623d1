/*
 * Keeps score for two sides: Player1Score or Player2Score adds a point, shows it in the matching
 * Text, and either loads a scene once that counter reaches 5 or sends the ball and paddles back to
 * their start positions through ResetPosition.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GestorJuego : MonoBehaviour
{
    public GameObject bola;
    public GameObject player1;
    public GameObject player1Goal;
    public GameObject player2;
    public GameObject playerGoal2;

    public Text textoPlayer1;
    public Text textoPlayer2;

    public int puntuacionPlayer1;
    public int puntuacionPlayer2;

    public bool multijugador;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Player1Score()
    {
        puntuacionPlayer1++;
        textoPlayer1.text = puntuacionPlayer1.ToString();

        // The check uses ==, so the scene loads only on the point that lands exactly on 5; a
        // counter already past 5 never triggers it.
        if (puntuacionPlayer1 == 5)
        {
            SceneManager.LoadScene("Victoria_Player2");
        }
        else
        {
            ResetPosition();
        }
    }

    public void Player2Score()
    {
        puntuacionPlayer2++;
        textoPlayer2.text = puntuacionPlayer2.ToString();

        if (puntuacionPlayer2 == 5)
        {
            SceneManager.LoadScene("Victoria_Player1");
        }
        else
        {
            ResetPosition();
        }
    }

    /// <summary>
    /// Ball and player1 are reset in both branches; player2 is reset only when multijugador is
    /// false.
    /// </summary>
    void ResetPosition()
    {
        if (multijugador == true)
        {
            bola.GetComponent<MovimientoBola>().Reset();
            player1.GetComponent<MovimientoPlayer>().Reset();
        }else
        {
            bola.GetComponent<MovimientoBola>().Reset();
            player1.GetComponent<MovimientoPlayer>().Reset();
            player2.GetComponent<MovimientoPlayer>().Reset();
        }
    }
}
