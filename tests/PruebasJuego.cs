/*
 * xUnit checks the game scripts against the stub engine, each test on a single-player match from
 * Programa.CrearPartida. Scripts are driven by SendMessage or direct calls, so velocity only moves
 * objects when Programa.Jugar runs, as in Arranque through Main. Input axes, Time.deltaTime and
 * the loaded scene are static and carry over between tests, so the tests that assert on them set
 * them first.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class PruebasJuego
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each test gets its own fresh match from this
    /// initializer.
    /// </summary>
    readonly GestorJuego gestor = Programa.CrearPartida(false);

    [Fact]
    public void Arranque()
    {
        Programa.Main(new[] { "Juego", "1", "0" });
        Assert.StartsWith("Victoria_Player", SceneManager.escenaCargada);
    }

    [Fact]
    public void Menu()
    {
        GestionEscenas menu = new GameObject().AddComponent<GestionEscenas>();
        menu.nombreEscena = "Juego";
        menu.cargarEscena("Multijugador");
        Assert.Equal("Multijugador", SceneManager.escenaCargada);
    }

    [Fact]
    public void Bola()
    {
        MovimientoBola bola = gestor.bola.GetComponent<MovimientoBola>();
        // Starts with the velocity Start left; after 64 resets from (3, 2), the test expects the
        // ball back at the origin and exactly four distinct velocities, among them (-4, -4).
        HashSet<Vector2> diagonales = new() { bola.rbBola.velocity };
        for (int i = 0; i < 64; i++)
        {
            gestor.bola.transform.position = new Vector3(3, 2, 0);
            bola.Reset();
            diagonales.Add(bola.rbBola.velocity);
        }
        Assert.Equal(new Vector3(), gestor.bola.transform.position);
        Assert.Equal(4, diagonales.Count);
        Assert.Contains(new Vector2(-4, -4), diagonales);
    }

    [Fact]
    public void Palas()
    {
        MovimientoPlayer player1 = gestor.player1.GetComponent<MovimientoPlayer>();
        Input.ejes["Vertical"] = 1;
        Input.ejes["Vertical2"] = -0.5f;
        // The expected y velocities are the axis times speed 5, so 1 gives 5 and -0.5 gives -2.5,
        // while the x of 2 is kept.
        player1.rbPlayer.velocity = new Vector2(2, 0);
        gestor.player1.SendMessage("Update");
        gestor.player2.SendMessage("Update");
        Assert.Equal((new Vector2(2, 5), new Vector2(0, -2.5f)), (player1.rbPlayer.velocity, gestor.player2.GetComponent<Rigidbody2D>().velocity));
        gestor.player1.transform.position = new Vector3(-7, 3, 0);
        player1.Reset();
        Assert.Equal((new Vector3(-7, 0, 0), Vector2.zero), (gestor.player1.transform.position, player1.rbPlayer.velocity));
    }

    [Fact]
    public void IA()
    {
        // The IA paddle should step 3 × 0.02 = 0.06 toward the ball's y on each Update: down to
        // -0.06, then back to 0.
        Time.deltaTime = 0.02f;
        gestor.bola.transform.position = new Vector3(0, -1, 0);
        gestor.player2.SendMessage("Update");
        Assert.Equal(-0.06f, gestor.player2.transform.position.y, 5);
        gestor.bola.transform.position = new Vector3(0, 1, 0);
        gestor.player2.SendMessage("Update");
        Assert.Equal(0, gestor.player2.transform.position.y, 5);
    }

    [Fact]
    public void Porterias()
    {
        Collider2D bola = gestor.bola.GetComponent<Collider2D>();
        // The paddle's untagged collider should not score; one ball hit on player1Goal and two on
        // playerGoal2 should give the expected 1 and 2.
        gestor.player1Goal.SendMessage("OnTriggerEnter2D", gestor.player1.AddComponent<Collider2D>());
        gestor.player1Goal.SendMessage("OnTriggerEnter2D", bola);
        gestor.playerGoal2.SendMessage("OnTriggerEnter2D", bola);
        gestor.playerGoal2.SendMessage("OnTriggerEnter2D", bola);
        Assert.Equal((1, 2, "1", "2"), (gestor.puntuacionPlayer1, gestor.puntuacionPlayer2, gestor.textoPlayer1.text, gestor.textoPlayer2.text));
    }

    [Fact]
    public void Victoria()
    {
        // Cleared because the scene name is static; at 4-4 nothing is loaded, and the fifth point
        // for each side loads the named victory scene.
        SceneManager.escenaCargada = null;
        for (int i = 0; i < 4; i++)
        {
            gestor.Player1Score();
            gestor.Player2Score();
        }
        Assert.Null(SceneManager.escenaCargada);
        gestor.Player1Score();
        Assert.Equal("Victoria_Player2", SceneManager.escenaCargada);
        gestor.Player2Score();
        Assert.Equal("Victoria_Player1", SceneManager.escenaCargada);
    }

    [Theory, InlineData(false), InlineData(true)]
    public void ResetTrasGol(bool multijugador)
    {
        // All three objects start at y 3; after Player2Score the test expects the ball and player1
        // back at 0, with player2 left at 3 only in multiplayer.
        gestor.multijugador = multijugador;
        gestor.bola.transform.position = gestor.player1.transform.position = gestor.player2.transform.position = new Vector3(1, 3, 0);
        gestor.Player2Score();
        Assert.Equal((0, 0, multijugador ? 3 : 0), (gestor.bola.transform.position.y, gestor.player1.transform.position.y, gestor.player2.transform.position.y));
    }
}
