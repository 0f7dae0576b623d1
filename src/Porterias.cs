using UnityEngine;

public class Porterias : MonoBehaviour
{
    public bool player1Goal;
    public GameObject gestorJuego;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }


    public void OnTriggerEnter2D(Collider2D other)
    {
        // Only objects tagged "Bola" score; other colliders entering the trigger are ignored.
        if (other.gameObject.CompareTag("Bola"))
        {
            // A player1Goal trigger credits Player1Score, which counts toward loading
            // Victoria_Player2.
            if(player1Goal == true)
            {
                gestorJuego.GetComponent<GestorJuego>().Player1Score();
            }else
            {
                gestorJuego.GetComponent<GestorJuego>().Player2Score();
            }
        }
    }
}
