using UnityEngine;

public class IAPlayer : MonoBehaviour
{
    public GameObject bola;
    public float velocidad;
    public Vector2 posicionBola;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        Movimiento();
    }

    void Movimiento()
    {
        posicionBola = bola.transform.position;

        // Steps a fixed velocidad per second toward the ball's y; when level it moves up, so it
        // jitters by one step.
        if (transform.position.y > posicionBola.y)
        {
            // Moves the transform directly, bypassing any Rigidbody2D velocity.
            transform.position += new Vector3(0, -velocidad * Time.deltaTime, 0);
        }
        else
        {
            transform.position += new Vector3(0, velocidad * Time.deltaTime, 0);
        }
    }
}
