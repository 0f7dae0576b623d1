using UnityEngine;

public class MovimientoBola : MonoBehaviour
{
    public float velocidad;
    public Rigidbody2D rbBola;

    private Vector2 startPos;

    // Start is called before the first frame update
    void Start()
    {
        // Captured before the first launch so Reset returns to the scene's placed position.
        startPos = transform.position;

        Lanzamiento();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Reset()
    {
        transform.position = startPos;
        // Cleared before relaunch; Lanzamiento overwrites velocity anyway.
        rbBola.velocity = Vector2.zero;
        Lanzamiento();
    }

    public void Lanzamiento()
    {
        // Each axis is ±1, giving one of four diagonals; speed per axis is velocidad, so overall
        // speed is about 1.41 × velocidad.
        int x = Random.Range(0, 2) == 0 ? 1 : -1;
        int y = Random.Range(0, 2) == 0 ? 1 : -1;

        rbBola.velocity = new Vector2(velocidad * x, velocidad * y);
    }
}
