/*
 * Spawns copies of pipe at this object's position, each shifted vertically by a random amount
 * between minus height and plus height. One copy appears at Start, then another each time the
 * timer exceeds maxTime.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

public class spawner : MonoBehaviour
{
    private void Start()
    {
        Instantiate(this.pipe).transform.position = base.transform.position + new Vector3(0f, Random.Range(-this.height, this.height), 0f);
    }

    private void Update()
    {
        if (this.timer > this.maxTime)
        {
            GameObject gameObject = Instantiate(this.pipe);
            gameObject.transform.position = base.transform.position + new Vector3(0f, Random.Range(-this.height, this.height), 0f);
            // Each copy made here is destroyed 15 seconds after it spawns.
            Destroy(gameObject, 15f);
            this.timer = 0f;
        }
        // With maxTime at 1, a spawn happens on the first frame where the accumulated time is past
        // 1 second.
        this.timer += Time.deltaTime;
    }

    public float maxTime = 1f;

    public float timer;

    public GameObject pipe;

    public float height;
}
