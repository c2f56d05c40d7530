// Example host: plays Unity's part for the scripts in src/.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Plays the engine loop: builds a scene's objects, sends Start on each load and Update each frame,
/// then applies gravity and raises cactus collisions.
/// </summary>
public class Host
{
    public int scene;
    public Transform player;
    public Rigidbody rb;
    public Movements movements;
    public MapGeneration map;
    /// <summary>
    /// Messages go out in array order, and the collision message targets index 1, so
    /// DetectCollision must stay in that slot.
    /// </summary>
    Component[] scripts;

    public Host()
    {
        // The flag is static, so each new host clears a quit left by an earlier one.
        Application.quitRequested = false;
        Load(0);
    }

    void Load(int index)
    {
        scene = index;
        // Cleared so that one request does not reload the scene again on every later frame.
        SceneManager.requested = null;
        scripts = new Component[] { new GameOver() };
        if (index == 0)
        {
            player = new Transform();
            rb = new Rigidbody();
            movements = new Movements { transform = player, player = player, cam = new Transform(), rb = rb, terrain = new Transform(), text = new UnityEngine.UI.Text() };
            map = new MapGeneration { cactus = new[] { new Transform(), new Transform(), new Transform() }, player = player, playerMovements = movements };
            map.cactus[0].position.x = 10f;
            scripts = new Component[] { movements, new DetectCollision(), map, new MapMovements { player = player } };
        }
        Call("Start");
    }

    void Call(string method)
    {
        foreach (Component script in scripts)
        {
            script.SendMessage(method, null);
        }
    }

    public void Frame(string line)
    {
        // Key names are split on spaces; an empty line means no keys, and an unknown name throws.
        Input.keysDown = Array.ConvertAll(line.Split(' ', StringSplitOptions.RemoveEmptyEntries), Enum.Parse<KeyCode>);
        Call("Update");
        if (scene == 0)
        {
            // Velocity changes before position: from rest, one frame gives velocity.y -0.1635 and
            // lowers y by about 0.0027.
            rb.AddForce(Vector3.down * 9.81f, ForceMode.Acceleration);
            player.position = player.position + rb.velocity * Time.deltaTime;
            if (player.position.y < 0f)
            {
                player.position.y = rb.velocity.y = 0f;
            }
            foreach (Transform cactus in map.cactus)
            {
                // A cactus at x 10 with height 0.5 hits a player at x 9.6, y 0.3.
                if (Math.Abs(player.position.x - cactus.position.x) < 0.5f && player.position.y < cactus.localScale.y)
                {
                    scripts[1].SendMessage("OnTriggerEnter", new Collider { transform = cactus });
                }
            }
        }
        // Applied after physics, so the line printed for this frame already shows the new scene.
        if (SceneManager.requested is int next)
        {
            Load(next);
        }
    }

    static void Main()
    {
        Host host = new Host();
        string line;
        while (!Application.quitRequested && (line = Console.ReadLine()) != null)
        {
            host.Frame(line);
            Console.WriteLine(host.scene == 0 ? $"{host.movements.text.text} x {host.player.position.x:0.00} y {host.player.position.y:0.00}" : "scene " + host.scene);
        }
    }
}
