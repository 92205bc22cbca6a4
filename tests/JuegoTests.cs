/*
 * xUnit tests that rebuild scene 0 before each test and drive it with single frames of chosen
 * length, then check the ship, the projectiles and the game-over text. Jugar runs one frame and
 * returns the active projectiles. Nave gives the ship's transform, or null once the ship is
 * destroyed.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class JuegoTests
{
    public JuegoTests()
    {
        Escena.constructores = [Program.ConstruirEscena];
        SceneManager.LoadScene(0);
    }

    static proyectil[] Jugar(float segundos)
    {
        Escena.Fotograma(segundos);
        return Object.FindObjectsOfType<proyectil>();
    }

    static Transform Nave() => Object.FindObjectOfType<controles>()?.transform;

    [Fact]
    public void NaveDaLaVuelta()
    {
        Input.horizontal = 1;
        Jugar(0.5f);
        Assert.Equal(3.5f, Nave().position.x);
        Jugar(0.8f);
        Assert.Equal(-8.5f, Nave().position.x);
    }

    [Fact]
    public void SpawnerAcelera()
    {
        Transform p = Jugar(0.01f)[0].transform;
        Assert.InRange(p.localScale.x, 0.5f, 1.5f);
        Assert.Equal(5, p.position.y - p.localScale.x / 2, 4);
        Assert.Equal([1, 2, 1, 1, 2], new[] { 0.9f, 0.2f, 60, 0.45f, 0.1f }.Select(s => Jugar(s).Length));
    }

    [Fact]
    public void ProyectilCae()
    {
        Transform p = Jugar(30)[0].transform;
        p.rotation = default;
        float y = p.position.y;
        Jugar(0.5f);
        // The expected drop is half a second at 7 + 8 × 30.5 / 60 ≈ 11.07 units per second, about
        // 5.53.
        Assert.Equal(y - (7 + 8 * 30.5f / 60) / 2, p.position.y, 3);
        p.position.y = -5 - p.localScale.y;
        Assert.Single(Jugar(0));
        Assert.Empty(Jugar(0.01f));
    }

    [Fact]
    public void ChoqueYReinicio()
    {
        Jugar(2.4f)[0].transform.position = Nave().position;
        // Update reads Space before collisions end the game, and Fotograma then clears it, so this
        // press must not restart. Only the next press does.
        Input.teclaPulsada = KeyCode.Space;
        Jugar(0);
        Assert.Null(Nave());
        Assert.Equal("2", Object.FindObjectOfType<Text>().text);
        Input.teclaPulsada = KeyCode.Space;
        Jugar(0);
        Assert.NotNull(Nave());
        Assert.Equal(0, Time.timeSinceLevelLoad);
    }
}
