// Stand-in for Unity's physics (no engine here): nothing collides; a raycast hits only the object the input names with a tap
// (InputHost.TapTarget, at InputHost.TapPoint); a CharacterController moves its transform by the vector given.
using System;

namespace UnityEngine
{
    [Flags]
    public enum CollisionFlags { None = 0, CollidedAbove = 2 }

    public struct LayerMask
    {
        public int value { get; set; }
        public static implicit operator LayerMask(int value) { return new LayerMask { value = value }; }
    }

    public struct RaycastHit
    {
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public Collider collider { get; internal set; }
        public Transform transform { get; internal set; }
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, float.PositiveInfinity, -1); }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance) { return Raycast(ray, out hitInfo, distance, -1); }

        // The tapped object is hit whatever the distance and layers asked.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask)
        {
            hitInfo = new RaycastHit();
            GameObject target = InputHost.TapTarget;
            if (!target || !target.activeInHierarchy) return false;
            hitInfo.point = InputHost.TapPoint;
            // The normal is always straight up here, unlike Unity, which gives the normal of the
            // surface that was hit.
            hitInfo.normal = Vector3.up;
            // A target without a Collider still counts as hit and gives a null collider, whereas
            // Unity's raycasts hit only colliders.
            hitInfo.collider = target.GetComponent<Collider>();
            hitInfo.transform = target.transform;
            return true;
        }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;

        public Rigidbody attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                {
                    Rigidbody body = t.GetComponent<Rigidbody>();
                    if (body != null) return body;
                }
                return null;
            }
        }
    }

    public class MeshCollider : Collider { }

    public class CharacterController : Collider
    {
        public Vector3 velocity { get; private set; }
        /// <summary>
        /// Always true here, whereas Unity reports whether the last Move touched the ground.
        /// </summary>
        public bool isGrounded { get { return true; } }
        public bool detectCollisions { get; set; } = true;

        public CollisionFlags Move(Vector3 motion)
        {
            transform.position += motion;
            velocity = Time.deltaTime > 0 ? motion / Time.deltaTime : Vector3.zero;
            return CollisionFlags.None;
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public bool isKinematic { get; set; }
        public bool useGravity { get; set; } = true;
    }

    public class Collision { }

    public class ControllerColliderHit
    {
        public Collider collider { get; internal set; }
        public Vector3 moveDirection { get; internal set; }
        public Vector3 normal { get; internal set; }
        public GameObject gameObject { get { return collider.gameObject; } }
        public Transform transform { get { return collider.transform; } }
    }
}
