/*
 * Recycles a fixed pool of cactus transforms into an endless obstacle row ahead of the player.
 * Start spaces them out from cactus 0 with random gaps and heights. Update moves any cactus 12.5
 * units behind the player to just past the farthest one, widening the minimum gap with the speed
 * read from Movements.
 */
using UnityEngine;

public class MapGeneration : MonoBehaviour
{
    public Transform[] cactus;
    public Transform player;
    public Movements playerMovements;
    float speed;
    void Start()
    {
        // Starts at 1 because each cactus is placed after the previous one; cactus 0 keeps its
        // scene position and scale.
        for (int i = 1; i < cactus.Length; i++)
        {
            cactus[i].position = new Vector3(cactus[i - 1].position.x + Random.Range(7.8125f, 21), cactus[i].position.y, cactus[i].position.z);
            if (Random.Range(0f, 1f) >= 0.45f)
            {
                cactus[i].localScale = new Vector3(cactus[i].localScale.x, Random.Range(0.3f, 0.75f), cactus[i].localScale.z);
            }
            else
            {
                cactus[i].localScale = new Vector3(cactus[i].localScale.x, 0.6f, cactus[i].localScale.z);
            }
        }
    }
    void Update()
    {
        speed = playerMovements.speed;
        for (int i = 0; i < cactus.Length; i++)
        {
            if (cactus[i].position.x < player.position.x - 12.5f)
            {
                Transform lastCactus = getLastCactus();
                // Minimum gap is 6.25 + 1.25 × speed, so at speed 2 it is 8.75; the maximum stays
                // 21.
                cactus[i].position = new Vector3(lastCactus.position.x + Random.Range(6.25f + speed * 1.25f, 21), cactus[i].position.y, cactus[i].position.z);
                if (Random.Range(0f, 1f) >= 0.45f)
                {
                    cactus[i].localScale = new Vector3(cactus[i].localScale.x, Random.Range(0.3f, 0.75f), cactus[i].localScale.z);
                }
                else
                {
                    cactus[i].localScale = new Vector3(cactus[i].localScale.x, 0.6f, cactus[i].localScale.z);
                }
            }
        }
    }

    /// <summary>
    /// Returns the cactus with the largest x, so several cacti recycled in one frame chain one
    /// after another.
    /// </summary>
    Transform getLastCactus()
    {
        Transform last = cactus[0];
        for (int i = 1; i < cactus.Length; i++)
        {
            if (cactus[i].position.x > last.position.x)
            {
                last = cactus[i];
            }
        }
        return last;
    }
}
