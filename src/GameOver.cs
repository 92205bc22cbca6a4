/*
 * Shows the game-over screen with the whole seconds survived when the player's death event fires,
 * then reloads scene 0 once Space is pressed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameOver : MonoBehaviour
{
    public GameObject gameOverScreen;
    public Text segSobUI;
    bool gameOver;
    void Start()
    {
        // Subscribes once in Start, so a controles object must already exist in the scene.
        FindObjectOfType<controles>().OnplayerDeath += OnGameOver;
    }
    void Update()
    {
        if (gameOver)
        {
            if (Input.GetKeyDown(KeyCode.Space))
            {
                SceneManager.LoadScene(0);
            }
        }
    }

    public void OnGameOver()
    {
        gameOverScreen.SetActive(true);
        segSobUI.text = Mathf.RoundToInt(Time.timeSinceLevelLoad).ToString();
        gameOver = true;
    }
}
