// Stand-in for the Unity engine: only the members that the scripts in src/ use and that the
// example reads. It draws nothing; example/ plays the player and sets Time.time each frame.
namespace UnityEngine
{
    public class GameObject
    {
        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }
    }

    public class Component
    {
        public GameObject gameObject { get; } = new GameObject();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class Sprite
    {
        public string name;
    }

    public static class Time
    {
        // Seconds of scene time, set by the frame loop.
        public static float time;
    }

    public static class Random
    {
        static System.Random rnd = new System.Random();

        // min included, max left out
        public static int Range(int min, int max)
        {
            return rnd.Next(min, max);
        }
    }

    public static class Debug
    {
        // To standard error, so that standard output stays the screen.
        public static void Log(object message)
        {
            System.Console.Error.WriteLine(message);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Image : Component
    {
        public Sprite sprite;
    }

    public class Button : Behaviour
    {
        public Image image = new Image();
    }
}
