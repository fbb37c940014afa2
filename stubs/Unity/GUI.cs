// Stand-in for Unity's immediate-mode GUI (no engine here): nothing is drawn; each control is recorded by GuiHost and answers the input InputHost plays.
using System;
using System.Globalization;

namespace UnityEngine
{
    public static class GUI
    {
        public delegate void WindowFunction(int id);

        static GUISkin currentSkin, defaultSkin;

        // The skin set, or the built-in one when none is set.
        public static GUISkin skin
        {
            get
            {
                if (currentSkin) return currentSkin;
                if (defaultSkin == null) defaultSkin = new GUISkin { name = "Default" };
                return defaultSkin;
            }
            set { currentSkin = value; }
        }

        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
        public static Color color { get; set; } = Color.white;
        public static int depth { get; set; }
        public static string tooltip { get { return GuiHost.tooltip; } }

        public static void Label(Rect position, string text) { Label(position, text, skin.label); }
        public static void Label(Rect position, Texture image) { Label(position, image, skin.label); }
        public static void Label(Rect position, string text, GUIStyle style) { GuiHost.Draw("Label", position, style, text, null, null); }
        public static void Label(Rect position, Texture image, GUIStyle style) { GuiHost.Draw("Label", position, style, "", image, null); }
        public static void Label(Rect position, GUIContent content, GUIStyle style) { GuiHost.Draw("Label", position, style, content.text, content.image, content.tooltip); }

        public static void DrawTexture(Rect position, Texture image) { GuiHost.Draw("DrawTexture", position, null, "", image, null); }

        // True in the mouse-up event of a click on it.
        public static bool Button(Rect position, string text) { return Button(position, text, skin.button); }
        public static bool Button(Rect position, Texture image) { return Released(GuiHost.Draw("Button", position, skin.button, "", image, null)); }
        public static bool Button(Rect position, string text, GUIStyle style) { return Released(GuiHost.Draw("Button", position, style, text, null, null)); }
        public static bool Button(Rect position, GUIContent content, GUIStyle style) { return Released(GuiHost.Draw("Button", position, style, content.text, content.image, content.tooltip)); }

        // True while the mouse is held on it and in the mouse-up event, as Unity's.
        public static bool RepeatButton(Rect position, string text) { return RepeatButton(position, text, skin.button); }
        public static bool RepeatButton(Rect position, string text, GUIStyle style) { return Held(GuiHost.Draw("RepeatButton", position, style, text, null, null)); }
        public static bool RepeatButton(Rect position, GUIContent content, GUIStyle style) { return Held(GuiHost.Draw("RepeatButton", position, style, content.text, content.image, content.tooltip)); }

        static bool Released(bool hit) { return hit && GuiHost.eventType == EventType.MouseUp; }
        static bool Held(bool hit) { return hit && (GuiHost.eventType == EventType.MouseDown || GuiHost.eventType == EventType.MouseUp); }

        // Each entry is a control of its own, so that it can be clicked by its text or image name.
        public static int Toolbar(Rect position, int selected, string[] texts) { return Toolbar(position, selected, texts, null); }
        public static int Toolbar(Rect position, int selected, Texture[] images) { return Toolbar(position, selected, null, images); }

        static int Toolbar(Rect position, int selected, string[] texts, Texture[] images)
        {
            int count = texts != null ? texts.Length : images.Length;
            float width = position.width / count;
            for (int i = 0; i < count; i++)
            {
                Rect entry = new Rect(position.x + i * width, position.y, width, position.height);
                if (Released(GuiHost.Draw("Toolbar", entry, skin.button, texts != null ? texts[i] : "", images != null ? images[i] : null, null))) selected = i;
            }
            return selected;
        }

        public static string TextField(Rect position, string text) { return TextField(position, text, -1); }
        /// <summary>
        /// Unlike Unity, where a field changes only while it has keyboard focus and edits its text,
        /// here the first text field drawn after InputHost.Type takes the typed string in place of
        /// the whole text, cut to maxLength.
        /// </summary>
        public static string TextField(Rect position, string text, int maxLength)
        {
            string typed = InputHost.TakeTyped();
            if (typed != null) text = maxLength >= 0 && typed.Length > maxLength ? typed.Substring(0, maxLength) : typed;
            GuiHost.Draw("TextField", position, skin.textField, text, null, null);
            return text;
        }

        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
        {
            float set;
            if (GuiHost.NextSlider(out set)) value = Mathf.Clamp(set, Math.Min(leftValue, rightValue), Math.Max(leftValue, rightValue));
            GuiHost.Draw("HorizontalSlider", position, skin.horizontalSlider, value.ToString(CultureInfo.InvariantCulture), null, null);
            return value;
        }

        /// <summary>
        /// Nothing is clipped and there are no scrollbars here, so scrollPosition comes back
        /// unchanged and controls outside the view are still recorded; Unity clips them and scrolls
        /// on input.
        /// </summary>
        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
        {
            GuiHost.PushOffset(new Vector2(position.x - scrollPosition.x - viewRect.x, position.y - scrollPosition.y - viewRect.y));
            return scrollPosition;
        }
        public static void EndScrollView() { GuiHost.PopOffset(); }

        // The window function runs at once, its controls placed relative to the window. As in Unity, an
        // exception in it is logged and the caller's OnGUI goes on.
        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text) { return Window(id, clientRect, func, text, skin.window); }
        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text, GUIStyle style)
        {
            GuiHost.Draw("Window", clientRect, style, text, null, null);
            GuiHost.PushOffset(new Vector2(clientRect.x, clientRect.y));
            try { func(id); }
            catch (Exception e) { Host.Log("Exception: " + e.GetType().Name + ": " + e.Message + " (in " + func.Method.DeclaringType.Name + "." + func.Method.Name + ")"); }
            finally { GuiHost.PopOffset(); }
            return clientRect;
        }

        /// <summary>
        /// These do nothing here, so a window is never dragged and Window always returns
        /// clientRect; in Unity, DragWindow lets the mouse move the window.
        /// </summary>
        public static void DragWindow(Rect position) { }
        public static void BringWindowToFront(int windowID) { }
        public static void FocusWindow(int windowID) { }
    }
}
