// Stands in for the Unity engine: values, maths, time, input and the log, only the members that
// the scripts call.
using System;
using System.Linq;

namespace UnityEngine
{
    public record struct Vector2(float x, float y)
    {
        public static Vector2 up => new Vector2(0, 1);
        public static Vector2 operator *(Vector2 v, float d) => new Vector2(v.x * d, v.y * d);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 v, float d) => new Vector3(v.x * d, v.y * d, v.z * d);
    }

    public record struct Color(float r, float g, float b, float a)
    {
        public static Color white => new Color(1, 1, 1, 1);
        public static Color blue => new Color(0, 0, 1, 1);
        public static Color magenta => new Color(1, 0, 1, 1);
        public static Color red => new Color(1, 0, 0, 1);
    }

    public enum Space { World, Self }

    public enum KeyCode { R }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public static class Mathf
    {
        public static float Sqrt(float f) => (float)Math.Sqrt(f);
        public static float Log10(float f) => (float)Math.Log10(f);
        public static float Min(float a, float b) => Math.Min(a, b);
        public static float Max(float a, float b) => Math.Max(a, b);
    }

    public static class Time
    {
        /// <summary>The step of the frame that runs.</summary>
        public static float deltaTime { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    /// <summary>A key or click that the host presses counts for one frame.</summary>
    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Engine.down.Contains(key);
        public static bool GetMouseButtonDown(int button) => Engine.down.Contains(button);
    }

    public static class Application
    {
        public static void Quit() => Engine.quitRequested = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The scene of that name, as the host built it, replaces the loaded one.</summary>
        public static void LoadScene(string sceneName)
        {
            if (!Engine.scenes.TryGetValue(sceneName, out Action build))
            {
                Debug.Log($"Scene '{sceneName}' couldn't be loaded: the host has no scene of that name.");
                return;
            }
            Engine.objects.Clear();
            Engine.destroyed.Clear();
            build();
        }
    }
}

namespace UnityEngine.InputSystem
{
    /// <summary>The object's scripts get its actions only while it is enabled.</summary>
    public class PlayerInput : Behaviour { }

    public class InputValue
    {
        readonly object value;
        public InputValue(object value) => this.value = value;
        public T Get<T>() => value is T v ? v : default;
    }
}
