// Stand-in for Unity's GUI styles and skins (no engine here): styles carry a name, a skin finds them by name.
using System;

namespace UnityEngine
{
    [Serializable]
    public class GUIStyle
    {
        public string name { get; set; }
        public GUIStyleState normal { get; set; }

        public GUIStyle() { name = ""; normal = new GUIStyleState(); }

        // A style given by name: the one of that name in the current skin (case ignored), else a new style of that name.
        public static implicit operator GUIStyle(string str)
        {
            return GUI.skin.FindStyle(str) ?? new GUIStyle { name = str };
        }
    }

    [Serializable]
    public class GUIStyleState
    {
        public Texture2D background { get; set; }
    }

    public class GUISkin : Object
    {
        internal GUIStyle label = new GUIStyle { name = "label" };
        internal GUIStyle button = new GUIStyle { name = "button" };
        internal GUIStyle textField = new GUIStyle { name = "textfield" };
        internal GUIStyle horizontalSlider = new GUIStyle { name = "horizontalslider" };
        internal GUIStyle window = new GUIStyle { name = "window" };

        public Font font { get; set; }

        internal GUIStyle FindStyle(string styleName)
        {
            foreach (GUIStyle style in new[] { label, button, textField, horizontalSlider, window })
                if (string.Equals(style.name, styleName, StringComparison.OrdinalIgnoreCase)) return style;
            return null;
        }
    }

    public class GUIContent
    {
        public string text { get; set; }
        public Texture image { get; set; }
        public string tooltip { get; set; }

        public GUIContent(string text, string tooltip) { this.text = text; this.tooltip = tooltip; }
        public GUIContent(Texture image, string tooltip) { this.text = ""; this.image = image; this.tooltip = tooltip; }
    }

    public class Font : Object
    {
    }
}
