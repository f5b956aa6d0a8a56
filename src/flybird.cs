/*
 * Each left-mouse click sets the body's vertical velocity to a fixed upward value. Any collision
 * ends the game through the assigned GameManager.
 */
using UnityEngine;

public class flybird : MonoBehaviour
{
    private void Start()
    {
        this.rb = base.GetComponent<Rigidbody2D>();
    }

    private void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // The velocity is replaced rather than added to, so a falling bird rises at the same
            // speed every time.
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
