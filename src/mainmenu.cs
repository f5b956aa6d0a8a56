/*
 * Menu handlers that load one of three level scenes by name or quit the application.
 * Application.Quit does nothing in the editor, so the log line is the only visible result there.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class mainmenu : MonoBehaviour
{
    public void Play1Game()
    {
        SceneManager.LoadScene("level1");   
    } 

    public void Play2Game()
    {
        SceneManager.LoadScene("level2");
    }

    public void Play3Game()
    {
        SceneManager.LoadScene("level3");
    }

    public void QuitGame()
    {
        Debug.Log("Quit");
        Application.Quit();
    }
}
