// Stand-in for Unity's Event (no engine here): the event of the current OnGUI pass, as InputHost plays it.
namespace UnityEngine
{
    public enum EventType { MouseDown = 0, MouseUp = 1, KeyDown = 4, KeyUp = 5, Repaint = 7, Layout = 8 }

    public class Event
    {
        static readonly Event instance = new Event();

        // Never null: outside OnGUI it is a Layout event.
        public static Event current { get { return instance; } }

        public EventType type { get { return GuiHost.eventType; } }
        public KeyCode keyCode { get { return GuiHost.eventKey; } }

        // Where the mouse is, in the space of the controls being drawn (GUI.matrix, scroll view, window), y down.
        public Vector2 mousePosition { get { return GuiHost.ToLocal(GuiHost.MouseGuiPoint()); } }
    }
}
