/*
 * Menu button handlers that either load the scene named "game" or quit the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class exitmenu : MonoBehaviour
{
    public void PlayGame()
    {
        SceneManager.LoadScene("game");
    }
    public void QuitGame()
    {
        Debug.Log("Quit");
        Application.Quit();
    }
}
