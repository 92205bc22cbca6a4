// Stand-in for Unity's scene loading.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    /// <summary>
    /// Loads immediately; Unity completes it next frame.
    /// </summary>
    public static void LoadScene(int sceneBuildIndex)
    {
        Escena.objetos.Clear();
        Time.timeSinceLevelLoad = 0;
        Escena.constructores[sceneBuildIndex]();
    }
}
