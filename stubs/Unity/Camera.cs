// Stand-in for Unity's Camera (no engine here): nothing is rendered; screen points map to rays and world points
// through a simple perspective model from the camera's transform and field of view.
using System;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60;
        public float nearClipPlane { get; set; } = 0.3f;

        // The first enabled camera of an active object tagged "MainCamera", else the first enabled camera.
        public static Camera main
        {
            get
            {
                Camera first = null;
                foreach (GameObject g in Host.AllObjects())
                {
                    Camera c = g.activeInHierarchy ? g.GetComponent<Camera>() : null;
                    if (c == null || !c.enabled) continue;
                    if (g.tag == "MainCamera") return c;
                    if (first == null) first = c;
                }
                return first;
            }
        }

        // The direction, in camera space, through a screen point, at depth 1.
        Vector3 ViewDirection(Vector3 screen)
        {
            float h = (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2), aspect = (float)Screen.width / Screen.height;
            return new Vector3((screen.x / Screen.width * 2 - 1) * h * aspect, (screen.y / Screen.height * 2 - 1) * h, 1);
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 direction = transform.rotation * ViewDirection(position);
            return new Ray(transform.position + direction * nearClipPlane, direction);
        }

        // position.z is the distance in front of the camera.
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return transform.position + transform.rotation * (ViewDirection(position) * position.z);
        }
    }
}
