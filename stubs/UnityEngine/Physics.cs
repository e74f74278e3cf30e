// Plain stand-in for the game engine's physics and camera: bodies that move by their velocity,
// colliders as spheres of a radius, raycasts against them, and the camera's view ray.
using System;

namespace UnityEngine
{
    public enum RigidbodyConstraints { None = 0, FreezeAll = 126 }

    public class Rigidbody : Component
    {
        internal Vector3 velocity;
        public bool isKinematic;
        public RigidbodyConstraints constraints;

        // A force over one physics step of 0.02 s on a mass of 1.
        public void AddForce(Vector3 force)
        {
            if (!isKinematic)
                velocity = velocity + force * 0.02f;
        }

        internal void Step()
        {
            if (!isKinematic && constraints != RigidbodyConstraints.FreezeAll)
                transform.position = transform.position + velocity * Time.deltaTime;
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public float radius = 0.5f;

        // Where the ray enters this collider, ahead of its origin.
        internal bool Enter(Ray ray, out float distance)
        {
            Vector3 offset = ray.origin - transform.position;
            float b = Vector3.Dot(offset, ray.direction);
            float d = b * b - Vector3.Dot(offset, offset) + radius * radius;
            distance = -b - (float)Math.Sqrt(Math.Max(d, 0));
            return d >= 0 && distance >= 0;
        }
    }

    public class CapsuleCollider : Collider { }

    public class CharacterController : Collider { }

    public struct Ray
    {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction.normalized;
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point;
    }

    public static class Physics
    {
        // The nearest enabled collider of an active object that is not on layer 2 (Ignore Raycast).
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            float nearest = float.MaxValue, distance;
            foreach (GameObject o in Engine.objects)
                if (o.activeInHierarchy && o.layer != 2)
                    foreach (Component c in o.components)
                        if (c is Collider && ((Collider)c).enabled && ((Collider)c).Enter(ray, out distance) && distance < nearest)
                        {
                            nearest = distance;
                            hitInfo.collider = (Collider)c;
                            hitInfo.point = ray.origin + ray.direction * distance;
                        }
            return hitInfo.collider != null;
        }
    }

    public static class LayerMask
    {
        public static int NameToLayer(string layerName) { return Array.IndexOf(new[] { "Default", "TransparentFX", "Ignore Raycast" }, layerName); }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;

        public static Camera main
        {
            get
            {
                GameObject o = Engine.objects.Find(g => g.tag == "MainCamera" && g.activeInHierarchy);
                return o == null ? null : o.camera;
            }
        }

        // From the camera through a point of the view (0..1 each way), after its field of view.
        public Ray ViewportPointToRay(Vector3 position)
        {
            float h = (float)Math.Tan(fieldOfView * Math.PI / 360);
            Vector3 local = new Vector3((2 * position.x - 1) * h * Screen.width / Screen.height, (2 * position.y - 1) * h, 1);
            return new Ray(transform.position, transform.rotation * local);
        }
    }

    public static class Debug
    {
        // Draws in the editor's scene view only, which the stand-in does not have.
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
    }
}
