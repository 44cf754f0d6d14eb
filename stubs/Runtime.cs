// Stand-in for Unity 4: time, input, screen, application and the immediate-mode GUI. The GUI draws
// nothing: it records what each pass drew, and a button answers a click that the host asked for.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float timeScale { get; set; } = 1;
        /// <summary>
        /// A fixed 0.02 seconds scaled by timeScale stands in for Unity's measured frame time.
        /// </summary>
        public static float deltaTime => 0.02f * timeScale;
    }

    public enum KeyCode { Escape = 27 }

    public static class Input
    {
        public static bool GetKey(string name) => StandIn.held.Contains(name);
        public static bool GetKeyDown(KeyCode key) => StandIn.down.Contains(key.ToString().ToLowerInvariant());
        public static float GetAxis(string name) => StandIn.axes.TryGetValue(name, out float v) ? v : 0;
        public static bool GetButton(string name) => GetKey(name) || GetAxis(name) != 0;
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1920;
        public static int height { get; private set; } = 1080;
        public static bool lockCursor { get; set; }
        public static bool showCursor { get; set; } = true;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        // There is no scene data: the request is recorded and the objects stay.
        public static void LoadLevel(int index)
        {
            loadedLevel = index;
            StandIn.events.Add("loaded level " + index);
        }

        public static void Quit() => StandIn.events.Add("quit");
    }

    public enum ScaleMode { StretchToFill = 0, ScaleAndCrop = 1, ScaleToFit = 2 }

    public static class GUI
    {
        static readonly Dictionary<string, int> buttonsDrawn = new Dictionary<string, int>();

        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
        public static Color contentColor { get; set; } = new Color(1, 1, 1);

        internal static void Begin()
        {
            StandIn.drawn.Clear();
            buttonsDrawn.Clear();
        }

        public static void Box(Rect position, string text) => StandIn.drawn.Add("box: " + text);
        public static void Label(Rect position, string text) => StandIn.drawn.Add("label: " + text);

        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) =>
            StandIn.drawn.Add("texture: " + StandIn.Format(image));

        /// <summary>
        /// Unlike Unity, which answers a mouse click, this returns true only when StandIn.Click
        /// asked for the Nth drawing of this text in the current pass.
        /// </summary>
        public static bool Button(Rect position, string text)
        {
            StandIn.drawn.Add("button: " + text);
            buttonsDrawn.TryGetValue(text, out int n);
            buttonsDrawn[text] = ++n;
            int asked = StandIn.clicks.FindIndex(c => c.Key == text && c.Value == n);
            if (asked < 0) return false;
            StandIn.clicks.RemoveAt(asked);
            return true;
        }
    }

    public static class GL
    {
        public static bool revertBackfacing { get; private set; }
        public static void SetRevertBackfacing(bool revertBackFaces) => revertBackfacing = revertBackFaces;
    }
}
