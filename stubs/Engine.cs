// Stand-in of Unity's engine services (time, input, physics queries, application, screen, prefs, random,
// web requests, yield instructions, immediate-mode GUI, shader globals), written from the callers in
// src/: not Unity's code. What they record or read is kept on Host.
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
    }

    public enum KeyCode { C, E, Tab, X, Z }
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public int tapCount { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        public static bool GetKey(KeyCode key) => Host.KeysHeld.Contains(key) || Host.KeysDown.Contains(key);
        public static bool GetKeyDown(KeyCode key) => Host.KeysDown.Contains(key);
        public static float GetAxis(string axisName) => Host.Axes.TryGetValue(axisName, out var v) ? v : 0;
        public static int touchCount => Host.Touches.Count;
        public static Touch GetTouch(int index) => Host.Touches[index];
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo) => Host.Raycast(ray, out hitInfo);
    }

    /// <summary>An orthographic camera, one world unit a pixel: the ray leaves the screen point along the camera's forward.</summary>
    public class Camera : Behaviour
    {
        public Ray ScreenPointToRay(Vector3 pos)
        {
            var r = transform.rotation;
            var offset = r.Rotate(new Vector3(pos.x - Screen.width / 2f, pos.y - Screen.height / 2f, 0));
            return new Ray(transform.position + offset, r.Rotate(Vector3.forward));
        }
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; } = "";
        public static string persistentDataPath => Host.DataPath;
        public static void LoadLevel(string name) => Host.LoadLevel(name);
        public static AsyncOperation LoadLevelAsync(string levelName) => Host.LoadLevelAsync(levelName);
        public static void Quit() => Host.QuitRequested = true;
    }

    public class YieldInstruction { }

    public class AsyncOperation : YieldInstruction
    {
        internal string level;
        internal bool isDone;
        public float progress { get; internal set; }
    }

    public sealed class Coroutine : YieldInstruction { internal bool done; }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public abstract class CustomYieldInstruction
    {
        public abstract bool keepWaiting { get; }
    }

    /// <summary>Performs its GET for real; a yield on it waits until the request has ended, answered or failed.</summary>
    public class WWW : CustomYieldInstruction
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        readonly Task request;
        /// <summary>
        /// The response is dropped and any failure is kept inside the task. Unlike Unity's WWW,
        /// there is no text or error to read, only keepWaiting.
        /// </summary>
        public WWW(string url) { request = client.GetStringAsync(url).ContinueWith(t => t.Exception); }
        public override bool keepWaiting => !request.IsCompleted;
    }

    public static class SleepTimeout { public const int NeverSleep = -1; }

    public static class Screen
    {
        public static int width { get; private set; } = 1136;
        public static int height { get; private set; } = 639;
        public static int sleepTimeout { get; set; }
        public static bool lockCursor { get; set; }
        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width; Screen.height = height;
        }
    }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
    }

    public static class PlayerPrefs
    {
        public static int GetInt(string key) => Host.Prefs.TryGetValue(key, out var v) && v is int i ? i : 0;
        public static void SetInt(string key, int value) => Host.Prefs[key] = value;
        public static void SetString(string key, string value) => Host.Prefs[key] = value;
    }

    public static class Random
    {
        internal static System.Random rng = new System.Random();
        public static int Range(int min, int max) => max <= min ? min : rng.Next(min, max);
        /// <summary>
        /// NextDouble stays below 1, so max is never returned, whereas Unity's float Range includes
        /// max.
        /// </summary>
        public static float Range(float min, float max) => min + (float)rng.NextDouble() * (max - min);
    }

    public class GUIStyle { }

    public static class GUI
    {
        public static void Label(Rect position, string text, GUIStyle style) => Host.Drawn.Add((position, text));
        public static void DrawTexture(Rect position, Texture image) => Host.Drawn.Add((position, image));
    }

    public static class Shader
    {
        public static void SetGlobalFloat(string name, float value) => Host.ShaderGlobals[name] = value;
        public static void SetGlobalTexture(string name, Texture tex) => Host.ShaderGlobals[name] = tex;
    }
}
