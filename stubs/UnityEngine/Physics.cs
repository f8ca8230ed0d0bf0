// Stand-in for the Unity engine, not Unity: box colliders, the main camera and raycasts, with
// no real physics.
using System;

namespace UnityEngine
{
    /// <summary>
    /// A box of size centred on its object's position.
    /// </summary>
    public class Collider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);
        public bool isTrigger;

        internal bool Overlaps(Collider other)
        {
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(transform.position[i] - other.transform.position[i]) >= (size[i] + other.size[i]) / 2)
                {
                    return false;
                }
            }
            return true;
        }

        // Distance along the ray to the box; a ray that starts inside the box does not hit it.
        internal bool Hit(Ray ray, out float distance)
        {
            float near = float.MinValue;
            float far = float.MaxValue;
            for (int i = 0; i < 3; i++)
            {
                float min = transform.position[i] - size[i] / 2;
                float max = transform.position[i] + size[i] / 2;
                float o = ray.origin[i];
                float d = ray.direction[i];
                if (Math.Abs(d) < 1e-6f)
                {
                    if (o < min || o > max)
                    {
                        near = float.MaxValue;
                    }
                    continue;
                }
                float t1 = (min - o) / d;
                float t2 = (max - o) / d;
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            distance = near;
            return near <= far && near >= 0;
        }
    }

    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction;
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public float distance;
    }

    public class Camera : Component
    {
        // The screen is 800 by 600 pixels, 90 degrees high.
        const float Width = 800;
        const float Height = 600;

        public static Camera main
        {
            get { return GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>(); }
        }

        /// <summary>
        /// From the camera's position through the screen point, turned by the camera's yaw.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            float x = (position.x - Width / 2) / (Height / 2);
            float y = (position.y - Height / 2) / (Height / 2);
            double yaw = transform.localEulerAngles.y * Math.PI / 180;
            float cos = (float)Math.Cos(yaw);
            float sin = (float)Math.Sin(yaw);
            return new Ray(transform.position, new Vector3(x * cos + sin, y, cos - x * sin));
        }
    }

    public static class Physics
    {
        /// <summary>
        /// The nearest collider box that the ray meets.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            hit = new RaycastHit { distance = float.MaxValue };
            foreach (var c in Engine.Colliders())
            {
                if (c.Hit(ray, out float d) && d < hit.distance)
                {
                    hit.collider = c;
                    hit.distance = d;
                }
            }
            return hit.collider != null;
        }
    }
}
