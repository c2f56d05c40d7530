/*
 * Moves the player along x at a speed that grows every frame, keeps the camera 4.14 units ahead,
 * and turns Space and Left Shift into jump and fast-fall impulses. It also accumulates a
 * speed-based score into the text field.
 */
using UnityEngine;
using UnityEngine.UI;

public class Movements : MonoBehaviour
{

    public Transform player;
    public Transform cam;
    public float speed = 2f;
    public float increment = 0.00056f;
    public Rigidbody rb;
    public float jumpForce = 8f;
    float preY;
    float points;
    public Transform terrain;
    public Text text;

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space) && canJump())
        {
            rb.AddForce(Vector3.up * jumpForce, ForceMode.Impulse);
        }
        // preY is last frame's height, so a lower height now means the player is falling and gets
        // extra downward pull.
        if (preY > player.position.y)
        {
            rb.AddForce(Vector3.down, ForceMode.Acceleration);
        }
        if (Input.GetKeyDown(KeyCode.LeftShift) && !canJump())
        {
            rb.AddForce(Vector3.down * 15f, ForceMode.Impulse);
        }
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }

        player.position = new Vector3(player.position.x + speed * Time.deltaTime, player.position.y, player.position.z);
        cam.position = new Vector3(player.position.x + 4.14f, cam.position.y, cam.position.z);
        player.rotation = new Quaternion(0f, 0f, 0f, 0f);
        speed += increment;
        // At speed 2 this adds 0.04 points per frame.
        points += speed / 50f;
        preY = player.position.y;
        text.text = "Punti: " + (int)points;
    }

    /// <summary>
    /// Grounded means this object's y is less than 0.5 above the terrain's y.
    /// </summary>
    private bool canJump()
    {
        return transform.position.y < terrain.position.y + 0.5f;
    }
}
