/*
 * Adds one point to the shared static score whenever this object's 2D trigger is entered.
 */
using UnityEngine;

public class AddScore : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D collision)
    {
        Score.score++;
    }
}
