/*
 * Sets fullscreen mode to match the passed flag.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class fullscreen : MonoBehaviour
{
    public void Fullscene(bool is_Fullscreen)
    {
        Screen.fullScreen = is_Fullscreen;
    }
}
