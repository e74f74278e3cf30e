// Plain stand-in for the game engine's screen, input and immediate-mode GUI: nothing is rendered;
// GUI keeps what the last frame drew, with its rects, and a button answers a click inside its rect.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Screen
    {
        /// <summary>
        /// Fixed at 1280 by 720 in this stub; Unity gives the size of the actual screen or window.
        /// </summary>
        public static int width { get { return 1280; } }
        public static int height { get { return 720; } }
    }

    public enum KeyCode { None = 0, Escape = 27, F = 102 }

    public static class Input
    {
        internal static KeyCode key;
        internal static bool mouseDown;
        // Origin at the bottom left, unlike GUI's.
        public static Vector3 mousePosition;

        /// <summary>
        /// True in every frame the key is held, just as GetKey is; in Unity, GetKeyDown is true
        /// only in the frame the key goes down.
        /// </summary>
        public static bool GetKeyDown(KeyCode key) { return key == Input.key; }

        public static bool GetKey(KeyCode key) { return key == Input.key; }

        public static bool GetMouseButton(int button) { return button == 0 && mouseDown; }
    }

    public class Texture : Object
    {
        public int width, height;
    }

    public class GUIStyle
    {
        public string name;
        public int fontSize;
        public float fixedWidth, fixedHeight;
    }

    public class GUISkin : Object
    {
        public GUIStyle[] customStyles;
        public GUIStyle horizontalSlider = new GUIStyle();
        public GUIStyle horizontalSliderThumb = new GUIStyle();
    }

    public class GUIText : Behaviour { }

    public enum ScaleMode { StretchToFill }

    public static class GUI
    {
        public static GUISkin skin;
        public static readonly List<Drawn> drawn = new List<Drawn>();
        internal static Vector2? click;

        public class Drawn
        {
            public string kind, what;
            public Rect rect;

            public override string ToString() { return kind + " " + what + " " + rect; }
        }

        public static bool Button(Rect position, string text) { return Button(position, text, (GUIStyle)null); }

        public static bool Button(Rect position, string text, GUIStyle style) { return Press(position, text != "" ? text : Name(style)); }

        public static bool Button(Rect position, Texture image, GUIStyle style) { return Press(position, image != null ? image.name : Name(style)); }

        public static void DrawTexture(Rect position, Texture image) { Draw("texture", image != null ? image.name : "(none)", position); }

        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) { DrawTexture(position, image); }

        public static void Label(Rect position, string text, GUIStyle style) { Draw("label", text, position); }

        private static string Name(GUIStyle style) { return style != null ? style.name : ""; }

        private static void Draw(string kind, string what, Rect position) { drawn.Add(new Drawn { kind = kind, what = what, rect = position }); }

        // The first button under the click takes it.
        private static bool Press(Rect position, string what)
        {
            Draw("button", what, position);
            if (click == null || !position.Contains(click.Value))
                return false;
            click = null;
            return true;
        }
    }
}
