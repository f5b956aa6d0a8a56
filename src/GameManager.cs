/*
 * GameOver shows the game-over canvas and freezes time by setting timeScale to zero. Replay
 * reloads scene index 0, whose Start hides the canvas again.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    public GameObject gameOverCanvas;

    private void Start()
    {
        this.gameOverCanvas.SetActive(false);
        // This restores normal time because timeScale is global and stays at zero across the
        // reload.
        Time.timeScale = 1f;
    }

    public void GameOver()
    {
        gameOverCanvas.SetActive(true);
        Time.timeScale = 0f; 
    }

    public void Replay()
    {
        SceneManager.LoadScene(0);
    }
}
