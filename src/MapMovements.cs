/*
 * Loads build scene 2 once the player's x position passes 4890.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MapMovements : MonoBehaviour
{
    public Transform player;
    void Update()
    {
        if (player.position.x > 4890f)
        {
            SceneManager.LoadScene(2);
        }
    }
}
