// Stand-in for the Unity engine's services (screen, time, input, saved values, scenes, the GUI)
// and for its frame loop, with only what the game's scripts, the example and the tests call. The
// host (the example or a test) sets what the engine would read from the device and reads back what
// the scripts asked for. Not the engine's own code.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Screen
    {
        public static int width, height;
    }

    public static class Time
    {
        public static float time, deltaTime;
    }

    public static class Input
    {
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static readonly HashSet<string> buttonsHeld = new HashSet<string>();

        // The point of this frame's tap, origin top left, or null.
        internal static (float x, float y)? tap;
        internal static bool tapUsed;

        public static int touchCount => tap == null ? 0 : 1;
        public static float GetAxis(string name) => axes.GetValueOrDefault(name);
        public static bool GetButton(string name) => buttonsHeld.Contains(name);
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) => ints.GetValueOrDefault(key);
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();
    }

    // Keeps what the scripts asked of the application.
    public static class Application
    {
        public static int? loadedLevel;
        public static string openedURL;
        public static bool quit;

        public static void LoadLevel(int index) => loadedLevel = index;
        public static void OpenURL(string url) => openedURL = url;
        public static void Quit() => quit = true;
    }

    public class GUIStyle
    {
        public string name;
    }

    public class GUISkin : Object
    {
        public GUIStyle GetStyle(string styleName) => new GUIStyle { name = styleName };
    }

    public enum EventType { Layout, Repaint }

    // The GUI event that OnGUI is running for. The stand-in's one OnGUI pass a frame is the frame's
    // repaint, and it takes the tap too; the engine also sends OnGUI for layout.
    public class Event
    {
        public static Event current = new Event();
        public EventType type;
    }

    public static class GUI
    {
        // One thing drawn: a "button", "label" or "texture", with its style name, text or texture name.
        public record Drawn(string kind, Rect rect, string content);

        public delegate void WindowFunction(int id);

        // What the current frame drew, in order.
        public static readonly List<Drawn> drawn = new List<Drawn>();
        static GUISkin current = new GUISkin();

        // A null skin is the default skin.
        public static GUISkin skin
        {
            get => current;
            set => current = value ?? new GUISkin();
        }

        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
        {
            func(id);
            return clientRect;
        }

        public static bool Button(Rect position, string text, GUIStyle style) => Press(position, style.name);

        public static bool Button(Rect position, Texture image) => Press(position, image?.name);

        public static void Label(Rect position, string text) => drawn.Add(new Drawn("label", position, text));

        public static void DrawTexture(Rect position, Texture image) => drawn.Add(new Drawn("texture", position, image?.name));

        // The first button that holds the tap takes it; no later button sees it.
        static bool Press(Rect position, string content)
        {
            drawn.Add(new Drawn("button", position, content));
            if (Input.tap is not var (x, y) || Input.tapUsed || !position.Contains(x, y))
                return false;
            Input.tapUsed = true;
            return true;
        }
    }

    // The engine's part for the host: one frame of messages to the live scripts.
    public static class Engine
    {
        public static void Frame(float deltaTime = 0.02f, (float x, float y)? tap = null)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            Input.tap = tap;
            Input.tapUsed = false;
            Event.current.type = EventType.Repaint;
            GUI.drawn.Clear();
            foreach (MonoBehaviour script in LiveScripts())
                if (!script.started)
                {
                    script.started = true;
                    Send(script, "Start");
                }
            foreach (string message in new[] { "Update", "FixedUpdate", "LateUpdate", "OnGUI" })
                foreach (MonoBehaviour script in LiveScripts())
                    Send(script, message);
            Input.tap = null;
        }

        // One frame that taps the centre of the button that the frame before drew with this style
        // or texture name; false where there was none, and the frame runs untapped.
        public static bool Tap(string name)
        {
            GUI.Drawn button = GUI.drawn.FindLast(d => d.kind == "button" && d.content == name);
            Frame(tap: button == null ? null : (button.rect.x + button.rect.width / 2, button.rect.y + button.rect.height / 2));
            return button != null;
        }

        // Back to a new start: no objects, no saved values, nothing asked or held.
        public static void Reset()
        {
            GameObject.live.Clear();
            PlayerPrefs.DeleteAll();
            Application.loadedLevel = null;
            Application.openedURL = null;
            Application.quit = false;
            Input.axes.Clear();
            Input.buttonsHeld.Clear();
            Time.time = 0;
            GUI.drawn.Clear();
        }

        // The enabled scripts on the active objects, each object looked at as the pass reaches it.
        static IEnumerable<MonoBehaviour> LiveScripts()
        {
            foreach (GameObject o in GameObject.live.ToArray())
                foreach (Component c in o.components.ToArray())
                    if (o.activeSelf && c is MonoBehaviour { enabled: true } script)
                        yield return script;
        }

        internal static void Send(Component target, string message) =>
            target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, Type.EmptyTypes, null)?.Invoke(target, null);
    }
}
