// Stand-in for the Unity engine, the host, which is not rebuilt: the members the scripts call, and what the host's part sets and reads.
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour
    {
    }

    public class Texture2D
    {
        public string name;
    }

    public class Transform
    {
        public Vector3 localScale;
    }

    public class GameObject
    {
        public Transform transform;

        public GameObject()
        {
            this.transform = new Transform();
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public static class GUI
    {
        public static Color color = new Color(1f, 1f, 1f, 1f);
        // What the last DrawTexture drew, and with which alpha; nothing is rendered.
        public static Texture2D lastTexture;
        public static float lastAlpha;

        public static void DrawTexture(Rect position, Texture2D image)
        {
            GUI.lastTexture = image;
            GUI.lastAlpha = GUI.color.a;
        }
    }

    public enum EventType
    {
        Layout,
        Repaint
    }

    public class Event
    {
        // The host sets the event that each OnGUI call is for.
        public static Event current = new Event();
        public EventType type;
    }

    public static class Screen
    {
        public static int width = 800;
        public static int height = 600;
        public static bool showCursor = true;
    }

    public static class Time
    {
        // The host sets it to the length of each frame.
        public static float deltaTime;
    }

    public static class Mathf
    {
        public static float Clamp01(float value)
        {
            if (value < 0f)
            {
                return 0f;
            }
            return value > 1f ? 1f : value;
        }
    }

    public enum KeyCode
    {
        H
    }

    public static class Input
    {
        // The host puts here the keys that went down in this frame.
        public static List<KeyCode> keysDown = new List<KeyCode>();

        public static bool GetKeyDown(KeyCode key)
        {
            return Input.keysDown.Contains(key);
        }
    }

    public static class Application
    {
        // The level LoadLevel was last asked for, -1 before that; no scene is loaded.
        public static int loadedLevel = -1;

        public static void LoadLevel(int index)
        {
            Application.loadedLevel = index;
        }
    }
}
