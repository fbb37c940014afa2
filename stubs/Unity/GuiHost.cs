// Stand-in for what Unity's window and GUI system do (no engine here): InputHost plays the start's input over
// the coming frames, GuiHost records the controls each OnGUI pass draws and tells a control when it is clicked.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public static class InputHost
    {
        internal static Vector3 mousePosition;
        internal static bool[] mouseHeld = new bool[7], mouseDown = new bool[7], mouseUp = new bool[7];
        internal static HashSet<KeyCode> keysHeld = new HashSet<KeyCode>(), keysDown = new HashSet<KeyCode>();
        internal static HashSet<string> buttonsDown = new HashSet<string>();
        internal static Dictionary<string, float> axes = new Dictionary<string, float>();

        // How the GUI controls see this frame's click: 0 none, 1 the k-th clickable control named clickName,
        // 2 the first clickable control under the mouse (the name was a label or a texture).
        internal static int clickMode;
        internal static string clickName;
        internal static int clickK;

        static Queue<Action> steps = new Queue<Action>();     // one a frame
        static EventType frameEvent = EventType.Repaint;
        static KeyCode frameKey;
        static string typed;
        static int sliderK;
        static float sliderValue;

        public static GameObject TapTarget;
        public static Vector3 TapPoint;

        // The object the mouse was pressed on (Unity's OnMouseDown/OnMouseDrag/OnMouseUp go to it), and the trigger it is
        // dragged over (OnTriggerStay).
        public static GameObject MouseTarget, DragOnto;

        // The name of the last click that found no control in the pass before it, else null.
        public static string LastClickMiss;

        public static bool PendingWork { get { return steps.Count > 0; } }

        public static void BeginFrame()
        {
            Array.Clear(mouseDown, 0, mouseDown.Length);
            Array.Clear(mouseUp, 0, mouseUp.Length);
            keysDown.Clear();
            buttonsDown.Clear();
            frameEvent = EventType.Repaint;
            frameKey = KeyCode.None;
            clickMode = 0;
            TapTarget = null;
            if (steps.Count > 0) steps.Dequeue()();
        }

        public static void EndFrame() { TapTarget = null; }

        public static void Reset()
        {
            mousePosition = Vector3.zero;
            Array.Clear(mouseHeld, 0, mouseHeld.Length);
            keysHeld.Clear();
            axes.Clear();
            steps.Clear();
            BeginFrame();
            typed = null;
            sliderK = 0;
            MouseTarget = DragOnto = null;
            LastClickMiss = null;
        }

        // Frame 1: mouse down at the centre of the k-th control of that name in the pass before; frame 2: up.
        public static void Click(string name, int k = 1)
        {
            int mode = 0;
            steps.Enqueue(() =>
            {
                Vector2 centre;
                bool clickable;
                mode = 0;
                LastClickMiss = name;
                if (GuiHost.Find(name, k, out centre, out clickable))
                {
                    mousePosition = new Vector3(centre.x, Screen.height - centre.y, 0);
                    mode = clickable ? 1 : 2;
                    LastClickMiss = null;
                }
                Press(0, mode, name, k);
            });
            steps.Enqueue(() => Release(0, mode, name, k));
        }

        // A click in the 3D view at the screen centre: Physics.Raycast reports target at point; no GUI control is hit.
        public static void Tap(GameObject target, Vector3 point, int mouseButton)
        {
            steps.Enqueue(() =>
            {
                mousePosition = new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
                Press(mouseButton, 0, null, 0);
                TapTarget = target;
                TapPoint = point;
                if (mouseButton == 0) MouseTarget = target;
            });
            steps.Enqueue(() =>
            {
                Release(mouseButton, 0, null, 0);
                TapTarget = target;
                TapPoint = point;
            });
        }

        // Frame 1: the mouse is pressed on target; frame 2: it is held and dragged over onto (if any); frame 3: released.
        public static void Drag(GameObject target, GameObject onto)
        {
            steps.Enqueue(() =>
            {
                mousePosition = new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
                Press(0, 0, null, 0);
                MouseTarget = target;
            });
            steps.Enqueue(() => DragOnto = onto);
            steps.Enqueue(() =>
            {
                DragOnto = null;
                Release(0, 0, null, 0);
            });
        }

        static void Press(int button, int mode, string name, int k)
        {
            mouseDown[button] = mouseHeld[button] = true;
            frameEvent = EventType.MouseDown;
            clickMode = mode;
            clickName = name;
            clickK = k;
        }

        static void Release(int button, int mode, string name, int k)
        {
            mouseUp[button] = true;
            mouseHeld[button] = false;
            frameEvent = EventType.MouseUp;
            clickMode = mode;
            clickName = name;
            clickK = k;
        }

        public static void Key(KeyCode k) { Hold(k); Release(k); }

        public static void Hold(KeyCode k)
        {
            steps.Enqueue(() =>
            {
                keysHeld.Add(k);
                keysDown.Add(k);
                frameEvent = EventType.KeyDown;
                frameKey = k;
            });
        }

        public static void Release(KeyCode k)
        {
            steps.Enqueue(() =>
            {
                keysHeld.Remove(k);
                frameEvent = EventType.KeyUp;
                frameKey = k;
            });
        }

        // A virtual button: down one frame, up the next.
        public static void Button(string name)
        {
            steps.Enqueue(() => buttonsDown.Add(name));
            steps.Enqueue(() => { });
        }

        public static void Axis(string name, float v) { axes[name] = v; }

        // The next text field drawn returns text, once.
        public static void Type(string text) { typed = text; }

        // The k-th slider drawn in the next pass returns value, once.
        public static void Slider(int k, float value) { sliderK = k; sliderValue = value; }

        internal static string TakeTyped()
        {
            string text = typed;
            typed = null;
            return text;
        }

        internal static void TakeSlider(out int k, out float value)
        {
            k = sliderK;
            value = sliderValue;
            sliderK = 0;
        }

        // The frame's event goes to its first GUI pass; later passes of the frame repaint.
        internal static EventType TakeEvent(out KeyCode key)
        {
            EventType type = frameEvent;
            key = frameKey;
            frameEvent = EventType.Repaint;
            frameKey = KeyCode.None;
            return type;
        }
    }

    public static class GuiHost
    {
        class Drawn
        {
            public string Kind, Style, Text, Image;
            public Rect Area;          // on the screen, y down
            public bool Clickable;
        }

        static List<Drawn> pass = new List<Drawn>(), last = new List<Drawn>();
        static List<Vector2> offsets = new List<Vector2>();
        static int named, slidersDrawn, sliderK;
        static float sliderValue;
        static bool hitTaken;

        internal static EventType eventType = EventType.Layout;
        internal static KeyCode eventKey;
        internal static string tooltip = "";

        public static void BeginPass()
        {
            pass = new List<Drawn>();
            named = slidersDrawn = 0;
            hitTaken = false;
            eventType = InputHost.TakeEvent(out eventKey);
            InputHost.TakeSlider(out sliderK, out sliderValue);
            BeginScript();
        }

        // What Unity resets before each script's OnGUI.
        public static void BeginScript()
        {
            tooltip = "";
            GUI.matrix = Matrix4x4.identity;
            GUI.skin = null;
            offsets.Clear();
        }

        public static void EndPass()
        {
            last = pass;
            eventType = EventType.Layout;
            eventKey = KeyCode.None;
            sliderK = 0;
            offsets.Clear();
        }

        public static void Reset()
        {
            pass = new List<Drawn>();
            last = new List<Drawn>();
            offsets.Clear();
            eventType = EventType.Layout;
            eventKey = KeyCode.None;
            tooltip = "";
            sliderK = 0;
            GUI.matrix = Matrix4x4.identity;
            GUI.skin = null;
            GUI.color = Color.white;
            GUI.depth = 0;
        }

        // The last pass, one line a control in drawing order: kind | style | text | image | x,y widthxheight (screen, y down).
        public static List<string> Screen()
        {
            var lines = new List<string>();
            foreach (Drawn d in last)
                lines.Add(string.Format(CultureInfo.InvariantCulture, "{0} | {1} | {2} | {3} | {4:0},{5:0} {6:0}x{7:0}",
                    d.Kind, d.Style, d.Text.Replace("\n", "\\n"), d.Image, d.Area.x, d.Area.y, d.Area.width, d.Area.height));
            return lines;
        }

        // Records a control; for a button-like one, tells whether this frame's click is on it.
        internal static bool Draw(string kind, Rect position, GUIStyle style, string text, Texture image, string tip)
        {
            var d = new Drawn
            {
                Kind = kind, Style = style != null ? style.name : "", Text = text ?? "", Image = image ? image.name : "",
                Area = ToScreen(position), Clickable = kind == "Button" || kind == "RepeatButton" || kind == "Toolbar"
            };
            pass.Add(d);
            bool over = d.Area.Contains(MouseGuiPoint());
            if (!string.IsNullOrEmpty(tip) && over) tooltip = tip;
            if (!d.Clickable || eventType != EventType.MouseDown && eventType != EventType.MouseUp) return false;
            if (InputHost.clickMode == 1) return Matches(d, InputHost.clickName) && ++named == InputHost.clickK;
            if (InputHost.clickMode == 2 && over && !hitTaken) return hitTaken = true;
            return false;
        }

        static bool Matches(Drawn d, string name)
        {
            return string.Equals(d.Style, name, StringComparison.OrdinalIgnoreCase) || string.Equals(d.Text, name, StringComparison.OrdinalIgnoreCase)
                || string.Equals(d.Image, name, StringComparison.OrdinalIgnoreCase);
        }

        // The screen centre of the k-th control of that name in the last pass: button-like controls first, else any.
        internal static bool Find(string name, int k, out Vector2 centre, out bool clickable)
        {
            var all = new List<Drawn>();
            var buttons = new List<Drawn>();
            foreach (Drawn d in last)
                if (Matches(d, name)) { all.Add(d); if (d.Clickable) buttons.Add(d); }
            List<Drawn> found = buttons.Count > 0 ? buttons : all;
            clickable = buttons.Count > 0;
            centre = k >= 1 && k <= found.Count ? found[k - 1].Area.center : Vector2.zero;
            return k >= 1 && k <= found.Count;
        }

        internal static bool NextSlider(out float value)
        {
            value = sliderValue;
            return ++slidersDrawn == sliderK;
        }

        internal static void PushOffset(Vector2 delta) { offsets.Add(Offset() + delta); }
        internal static void PopOffset() { if (offsets.Count > 0) offsets.RemoveAt(offsets.Count - 1); }
        static Vector2 Offset() { return offsets.Count > 0 ? offsets[offsets.Count - 1] : Vector2.zero; }

        internal static Vector2 MouseGuiPoint() { return new Vector2(InputHost.mousePosition.x, UnityEngine.Screen.height - InputHost.mousePosition.y); }

        // A screen point (y down) in the space of the controls now drawn.
        internal static Vector2 ToLocal(Vector2 point)
        {
            Vector3 p = GUI.matrix.inverse.MultiplyPoint3x4(new Vector3(point.x, point.y, 0));
            return new Vector2(p.x, p.y) - Offset();
        }

        static Rect ToScreen(Rect r)
        {
            Vector2 o = Offset();
            Vector3 a = GUI.matrix.MultiplyPoint3x4(new Vector3(r.x + o.x, r.y + o.y, 0));
            Vector3 b = GUI.matrix.MultiplyPoint3x4(new Vector3(r.x + r.width + o.x, r.y + r.height + o.y, 0));
            return new Rect(Math.Min(a.x, b.x), Math.Min(a.y, b.y), Math.Abs(b.x - a.x), Math.Abs(b.y - a.y));
        }
    }
}
