// Plays the engine's part: builds the scenes that the editor would hold and plays their frames.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Programa
{
    /// <summary>
    /// Needs at least one argument, or args[0] throws; args[1] and args[2], when given, must parse
    /// as floats and become the two vertical axes, which are 0 when absent.
    /// </summary>
    public static void Main(string[] args)
    {
        new GameObject().AddComponent<GestionEscenas>().cargarEscena(args[0]);
        Console.WriteLine("Escena cargada: " + SceneManager.escenaCargada);
        if (args[0] != "Juego" && args[0] != "Multijugador")
        {
            Console.WriteLine("No hay ninguna escena " + args[0] + " en esta build");
            return;
        }
        Input.ejes["Vertical"] = args.Length > 1 ? float.Parse(args[1]) : 0;
        Input.ejes["Vertical2"] = args.Length > 2 ? float.Parse(args[2]) : 0;
        Jugar(CrearPartida(args[0] == "Multijugador"));
        // Jugar clears the scene name first, so this prints only a scene loaded during play, or
        // nothing after the label if 10000 frames pass without one.
        Console.WriteLine("Escena cargada: " + SceneManager.escenaCargada);
    }

    /// <summary>
    /// Wires every object by hand with Objeto, since nothing here reads a scene file: manager and
    /// ball at x 0, paddles at -7 and 7, goals at -8 and 8, and an IAPlayer at speed 3 on the right
    /// paddle only in single-player.
    /// </summary>
    public static GestorJuego CrearPartida(bool multijugador)
    {
        GestorJuego gestor = Objeto<GestorJuego>(0);
        gestor.multijugador = multijugador;
        MovimientoBola bola = Objeto<MovimientoBola>(0);
        bola.velocidad = 4;
        bola.rbBola = bola.gameObject.AddComponent<Rigidbody2D>();
        bola.gameObject.AddComponent<Collider2D>();
        // Goals tell the ball apart by this tag; the Porterias test expects a collider on an
        // untagged object to score nothing.
        bola.gameObject.tag = "Bola";
        gestor.bola = bola.gameObject;
        gestor.player1 = Pala(-7, true);
        gestor.player2 = Pala(7, false);
        if (!multijugador)
        {
            IAPlayer ia = gestor.player2.AddComponent<IAPlayer>();
            ia.bola = gestor.bola;
            ia.velocidad = 3;
        }
        gestor.player1Goal = Porteria(-8, true, gestor);
        gestor.playerGoal2 = Porteria(8, false, gestor);
        gestor.textoPlayer1 = Objeto<Text>(0);
        gestor.textoPlayer2 = Objeto<Text>(0);
        gestor.textoPlayer1.text = gestor.textoPlayer2.text = "0";
        // Start is sent only after every reference is set, in the order of Objetos with the
        // manager first; the two Text objects are outside that list and get no Start.
        foreach (GameObject objeto in Objetos(gestor))
        {
            objeto.SendMessage("Start");
        }
        return gestor;
    }

    static GameObject[] Objetos(GestorJuego gestor) => new[] { gestor.gameObject, gestor.bola, gestor.player1, gestor.player2, gestor.player1Goal, gestor.playerGoal2 };

    public static void Jugar(GestorJuego gestor)
    {
        GameObject[] objetos = Objetos(gestor);
        // Cleared so that the loop ends only on a scene loaded during play, not on the one Main
        // loaded; with the fixed 0.02 s step, the 10000-frame cap is 200 s of game time.
        SceneManager.escenaCargada = null;
        Time.deltaTime = 0.02f;
        for (int frame = 0; frame < 10000 && SceneManager.escenaCargada == null; frame++)
        {
            foreach (GameObject objeto in objetos)
            {
                objeto.SendMessage("Update");
                Rigidbody2D rb = objeto.GetComponent<Rigidbody2D>();
                if (rb != null)
                {
                    // Each object moves right after its own Update, by velocity times the step: a
                    // ball at velocity (4, 4) advances 0.08 on each axis per frame, while objects
                    // without a Rigidbody2D stay put.
                    objeto.transform.position += new Vector3(rb.velocity.x * Time.deltaTime, rb.velocity.y * Time.deltaTime, 0);
                }
            }
            foreach (GameObject porteria in new[] { gestor.player1Goal, gestor.playerGoal2 })
            {
                float x = porteria.transform.position.x;
                // Stands in for trigger physics: with the goal at x = -8 and the ball at -8.1,
                // (-0.1)(-8) = 0.8 ≥ 0 scores, while at -7 the product is -8 and nothing happens;
                // the ball's height is never checked.
                if ((gestor.bola.transform.position.x - x) * x >= 0)
                {
                    Console.Write($"Palas en y {gestor.player1.transform.position.y:0.0} y {gestor.player2.transform.position.y:0.0}: ");
                    porteria.SendMessage("OnTriggerEnter2D", gestor.bola.GetComponent<Collider2D>());
                    Console.WriteLine($"gol, {gestor.textoPlayer1.text} - {gestor.textoPlayer2.text}");
                }
            }
        }
    }

    static T Objeto<T>(float x) where T : Component, new()
    {
        GameObject objeto = new GameObject();
        objeto.transform.position = new Vector3(x, 0, 0);
        return objeto.AddComponent<T>();
    }

    static GameObject Pala(float x, bool player1)
    {
        MovimientoPlayer pala = Objeto<MovimientoPlayer>(x);
        pala.speed = 5;
        pala.player1 = player1;
        pala.rbPlayer = pala.gameObject.AddComponent<Rigidbody2D>();
        return pala.gameObject;
    }

    static GameObject Porteria(float x, bool player1Goal, GestorJuego gestor)
    {
        Porterias porteria = Objeto<Porterias>(x);
        porteria.player1Goal = player1Goal;
        porteria.gestorJuego = gestor.gameObject;
        return porteria.gameObject;
    }
}
