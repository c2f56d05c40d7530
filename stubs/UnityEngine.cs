// Stand-in for the Unity engine: only what src/ and the example host call.
using System.Reflection;

namespace UnityEngine
{
    public class Component
    {
        public Transform transform;
        public void SendMessage(string methodName, object value)
        {
            // Unity searches all components of the GameObject and logs an error on no match; this
            // stub checks only this object's non-public instance methods and ignores a miss.
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, value == null ? null : new[] { value });
        }
    }

    public class MonoBehaviour : Component { }
    public class Collider : Component { }

    public class Transform : Component
    {
        public Transform() { transform = this; }
        public Vector3 position;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
        public Quaternion rotation;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public void AddForce(Vector3 force, ForceMode mode) => velocity = velocity + (mode == ForceMode.Impulse ? force : force * Time.deltaTime);
    }

    public enum ForceMode { Impulse, Acceleration }
    public enum KeyCode { Space, Escape, LeftShift }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 up = new Vector3(0f, 1f, 0f);
        public static Vector3 down = new Vector3(0f, -1f, 0f);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    public struct Quaternion { public Quaternion(float x, float y, float z, float w) { } }

    public static class Random
    {
        public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
    }

    public static class Input
    {
        public static KeyCode[] keysDown = { };
        public static bool GetKeyDown(KeyCode key) => System.Array.IndexOf(keysDown, key) >= 0;
    }

    /// <summary>
    /// Fixed here, unlike Unity, where it varies per frame.
    /// </summary>
    public static class Time { public static float deltaTime = 1f / 60f; }

    public static class Application
    {
        public static bool quitRequested;
        public static void Quit() => quitRequested = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static int? requested;
        public static void LoadScene(int sceneBuildIndex) => requested = sceneBuildIndex;
    }
}

namespace UnityEngine.UI
{
    public class Text : Component { public string text; }
}
