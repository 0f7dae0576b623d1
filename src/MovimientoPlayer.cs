using UnityEngine;

public class MovimientoPlayer : MonoBehaviour
{
    public float speed;
    private float move;
    public bool player1;

    public Rigidbody2D rbPlayer;

    private Vector2 startPos;

    // Start is called before the first frame update
    void Start()
    {
        startPos = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        // player1 picks the input axis: "Vertical" or "Vertical2" from the Input Manager.
        if(player1 == true)
        {
            move = Input.GetAxis("Vertical");
        }else
        {
            move = Input.GetAxis("Vertical2");
        }
        

        // Keeps the current x velocity and replaces only y, so GetAxis smoothing sets paddle speed
        // up to speed.
        rbPlayer.velocity = new Vector2(rbPlayer.velocity.x, move * speed);
    }

    public void Reset() 
    {
        rbPlayer.velocity = Vector2.zero;
        transform.position = startPos;
    }
}
