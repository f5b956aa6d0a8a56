/*
 * Pressing space sets the body's velocity straight up at a fixed speed. Any collision calls
 * GameOver on the assigned GameManager.
 */
using UnityEngine;

public class flycar : MonoBehaviour
{
    private void Start()
    {
        this.rb = base.GetComponent<Rigidbody2D>();
    }

    private void Update()
    {
        if (Input.GetKeyDown("space"))
        {
            // This overwrites the current fall speed instead of adding to it, so every jump is
            // identical.
            this.rb.velocity = Vector2.up * this.velocity;
        }
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        this.gamemanger.GameOver();
    }
    public GameManager gamemanger;

    public float velocity = 1f;

    private Rigidbody2D rb;
}
