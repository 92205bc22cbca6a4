// The start: builds scene 0 and plays it from standard input.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Scene index 0 maps to ConstruirEscena, which LoadScene runs after emptying the object list.
Escena.constructores = [ConstruirEscena];
SceneManager.LoadScene(0);
while (System.Console.ReadLine() is string linea)
{
    string[] partes = linea.Split(' ');
    // A first token that is not a number presses Space and leaves the axis at 0, since TryParse
    // writes 0 on failure. Fotograma clears the key after one frame. For example, "-1 30" holds
    // left for half a second.
    Input.teclaPulsada = float.TryParse(partes[0], out Input.horizontal) ? null : KeyCode.Space;
    // The optional second token is a frame count, one by default, and each frame advances 1/60 s.
    for (int i = partes.Length > 1 ? int.Parse(partes[1]) : 1; i > 0; i--)
    {
        Escena.Fotograma(1 / 60f);
    }
    // A destroyed ship is gone from the object list, so the lookup yields null and the line prints
    // destruida.
    string x = Object.FindObjectOfType<controles>()?.transform.position.x.ToString("0.00") ?? "destruida";
    System.Console.WriteLine($"{Time.timeSinceLevelLoad:0.00} s, nave {x}, proyectiles {Object.FindObjectsOfType<proyectil>().Length}"
        + (Object.FindObjectOfType<Text>() is Text t ? ", game over: " + t.text : ""));
}

public partial class Program
{
    public static void ConstruirEscena()
    {
        GameObject juego = new();
        Camera camara = juego.AddComponent<Camera>();
        (camara.aspect, camara.orthographicSize) = (1.6f, 5);
        GameObject nave = new() { transform = { position = new Vector2(0, -4) } };
        nave.AddComponent<controles>();
        nave.AddComponent<Collider2D>();
        // The template is kept inactive so that it is neither updated nor collided. Only its
        // copies play.
        GameObject preFab = new() { tag = "proyectil", activeSelf = false };
        preFab.AddComponent<proyectil>().speedMinMax = new(7, 15);
        preFab.AddComponent<Collider2D>();
        spawner lanzador = juego.AddComponent<spawner>();
        (lanzador.proyectilesPreFab, lanzador.spawnAngMax) = (preFab, 15);
        lanzador.segEntreSpawnsMinMax = new(0.5f, 1);
        lanzador.spawnTminMax = new(0.5f, 1.5f);
        GameOver fin = juego.AddComponent<GameOver>();
        // It starts inactive, so its Text stays out of FindObjectOfType and the status line has no
        // game-over part until the screen is shown.
        fin.gameOverScreen = new() { activeSelf = false };
        fin.segSobUI = fin.gameOverScreen.AddComponent<Text>();
    }
}
