/*
 * Scrolls the object left at speed units per second, so it stops when timeScale is zero.
 */
using UnityEngine;

public class move : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
        base.transform.position += Vector3.left * this.speed * Time.deltaTime;
    }

    public float speed;
}
