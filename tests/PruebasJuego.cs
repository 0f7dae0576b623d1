using UnityEngine.SceneManagement;
using Xunit;

public class PruebasJuego
{
    [Fact]
    public void Arranque()
    {
        Programa.Main(new[] { "Juego", "1", "0" });
        Assert.StartsWith("Victoria_Player", SceneManager.escenaCargada);
    }
}
