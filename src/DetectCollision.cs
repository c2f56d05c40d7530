/*
 * Any collider entering this trigger loads build scene index 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class DetectCollision : MonoBehaviour
{
    void OnTriggerEnter(Collider other)
    {
        SceneManager.LoadScene(1);
    }
}
