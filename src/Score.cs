/*
 * Keeps a static counter shared across scripts, resets it on Start and copies it into the attached
 * Text every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Score : MonoBehaviour
{
    private void Start()
    {
        Score.score = 0;
    }

    private void Update()
    {
        base.GetComponent<Text>().text = Score.score.ToString();
    }

    public static int score;
}
