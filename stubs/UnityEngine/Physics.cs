// Stand-in for the Unity engine: axis-aligned box colliders (position plus and minus half the scale),
// rigid bodies under gravity, ray casts and trigger messages.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode { Impulse }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;

        internal Vector3 Half => transform.localScale * 0.5f;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool useGravity = true;
        public bool isKinematic;

        /// <summary>
        /// The mode is ignored and no mass is divided out, which matches Unity's Impulse only for a
        /// body of mass 1, Unity's default.
        /// </summary>
        public void AddForce(float x, float y, float z, ForceMode mode) => velocity += new Vector3(x, y, z);
    }

    public record struct Ray(Vector3 origin, Vector3 direction);

    public struct RaycastHit
    {
        public Collider collider;
        public Transform transform => collider?.transform;
    }

    public static class Physics
    {
        const float gravity = 9.81f;
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        internal static void Forget() => touching.Clear();

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) =>
            Raycast(ray.origin, ray.direction, out hitInfo, maxDistance);

        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance) =>
            Raycast(origin, direction, out _, maxDistance);

        // The nearest collider within the distance, triggers included, never one that holds the origin.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            float nearest = maxDistance;
            foreach (Collider box in Colliders())
            {
                Vector3 low = box.transform.position - box.Half, high = box.transform.position + box.Half;
                float enter = 0, exit = nearest;
                bool inside = true;
                for (int axis = 0; axis < 3; axis++)
                {
                    float o = origin[axis], d = direction[axis];
                    inside &= o >= low[axis] && o <= high[axis];
                    if (d == 0)
                    {
                        if (o < low[axis] || o > high[axis]) exit = -1;
                        continue;
                    }
                    float t1 = (low[axis] - o) / d, t2 = (high[axis] - o) / d;
                    enter = Math.Max(enter, Math.Min(t1, t2));
                    exit = Math.Min(exit, Math.Max(t1, t2));
                }
                if (!inside && enter <= exit)
                {
                    nearest = enter;
                    hitInfo.collider = box;
                }
            }
            return hitInfo.collider != null;
        }

        static List<Collider> Colliders() =>
            Engine.objects.SelectMany(o => o.components.OfType<Collider>()).Where(Live).ToList();

        // Moves the bodies, pushes them out of solid boxes and sends the trigger messages.
        internal static void Step()
        {
            List<Collider> colliders = Colliders();
            List<Rigidbody> bodies = Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Rigidbody>()).Where(b => b != null).ToList();
            foreach (Rigidbody body in bodies.Where(b => !b.isKinematic))
            {
                if (body.useGravity) body.velocity += Vector3.down * (gravity * Time.deltaTime);
                body.transform.position += body.velocity * Time.deltaTime;
                Collider own = body.GetComponent<Collider>();
                if (own == null || !own.enabled || own.isTrigger) continue;
                foreach (Collider solid in colliders.Where(c => !c.isTrigger && c.gameObject != body.gameObject))
                {
                    if (Overlap(own, solid, out int axis, out float depth))
                    {
                        // Pushes the body out along the axis of least overlap and stops it on that
                        // axis; no OnCollisionEnter is sent, unlike Unity, which reports such
                        // contacts.
                        body.transform.position[axis] += own.transform.position[axis] >= solid.transform.position[axis] ? depth : -depth;
                        body.velocity[axis] = 0;
                    }
                }
            }
            var now = new HashSet<(Collider, Collider)>();
            foreach (Rigidbody body in bodies)
            {
                Collider own = body.GetComponent<Collider>();
                if (own == null || !own.enabled) continue;
                foreach (Collider trigger in colliders.Where(c => c.isTrigger && c.gameObject != body.gameObject && Overlap(own, c, out _, out _)))
                {
                    now.Add((own, trigger));
                }
            }
            var entered = now.Except(touching).ToList();
            var exited = touching.Except(now).Where(pair => Live(pair.Item1) && Live(pair.Item2)).ToList();
            touching = now;
            foreach ((Collider own, Collider trigger) in entered)
            {
                Engine.Send(own.gameObject, "OnTriggerEnter", trigger);
                Engine.Send(trigger.gameObject, "OnTriggerEnter", own);
            }
            foreach ((Collider own, Collider trigger) in exited)
            {
                Engine.Send(own.gameObject, "OnTriggerExit", trigger);
                Engine.Send(trigger.gameObject, "OnTriggerExit", own);
            }
        }

        static bool Live(Collider c) => c.enabled && c.gameObject.activeInHierarchy;

        // True when the boxes overlap; then the axis of least overlap and its depth.
        static bool Overlap(Collider a, Collider b, out int axis, out float depth)
        {
            axis = 0;
            depth = float.MaxValue;
            Vector3 reach = a.Half + b.Half, apart = a.transform.position - b.transform.position;
            for (int i = 0; i < 3; i++)
            {
                float overlap = reach[i] - Math.Abs(apart[i]);
                if (overlap <= 0) return false;
                if (overlap < depth)
                {
                    depth = overlap;
                    axis = i;
                }
            }
            return true;
        }
    }
}
