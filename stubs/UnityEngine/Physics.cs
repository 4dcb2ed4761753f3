// Stand-in for the Unity engine (UnityEngine): rigidbodies and axis-aligned box colliders, with swept hits
// so that a fast arrow cannot pass through a duck in one frame.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    [Flags]
    public enum RigidbodyConstraints { None = 0, FreezePositionZ = 8, FreezeRotationY = 32 }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1f;
        public bool useGravity = true, isKinematic;
        public RigidbodyConstraints constraints;

        public void AddForce(Vector3 force) => velocity += force / mass * Engine.FrameTime;

        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
        {
            Vector3 from = explosionPosition - Vector3.up * upwardsModifier;
            Vector3 d = transform.position - from;
            float falloff = explosionRadius > 0 ? Math.Clamp(1 - d.magnitude / explosionRadius, 0f, 1f) : 1f;
            AddForce(d.normalized * explosionForce * falloff);
        }
    }

    public class Collider : Component
    {
        public bool enabled = true, isTrigger;
        internal virtual (Vector3 min, Vector3 max) Box => (transform.position, transform.position);
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;

        internal override (Vector3 min, Vector3 max) Box
        {
            get
            {
                // The box never turns with the transform: rotation is ignored, whereas Unity's
                // BoxCollider rotates with its object.
                Vector3 c = transform.TransformPoint(center), s = Vector3.Scale(size, transform.lossyScale);
                Vector3 h = new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)) / 2;
                return (c - h, c + h);
            }
        }
    }

    public class Collision
    {
        public Collider collider { get; internal set; }
        public GameObject gameObject => collider.gameObject;
        public Transform transform => collider.transform;
        public Rigidbody rigidbody => collider.GetComponent<Rigidbody>();
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Vector3 point { get; internal set; }
        public Vector3 normal { get; internal set; }
    }

    public static class Physics
    {
        static readonly Vector3 Gravity = new Vector3(0, -9.81f, 0);
        // Pairs touching after the last step: (moving collider, other collider, is a trigger pair).
        internal static readonly HashSet<(Collider a, Collider b, bool trigger)> contacts = new HashSet<(Collider, Collider, bool)>();

        static IEnumerable<Collider> Colliders() =>
            Engine.LiveComponents().OfType<Collider>().Where(c => c.enabled);

        static bool Known((Collider a, Collider b, bool trigger) p) =>
            contacts.Contains(p) || contacts.Contains((p.b, p.a, p.trigger));

        // Moves every non-kinematic body by its velocity and sends the enter and exit messages.
        internal static void Step(float dt)
        {
            if (dt <= 0) return;
            var touching = new HashSet<(Collider a, Collider b, bool trigger)>();
            var colliders = Colliders().ToList();
            foreach (Rigidbody body in Engine.LiveComponents().OfType<Rigidbody>().ToList())
            {
                // No rotation is ever simulated here, so FreezeRotationY has no effect, and only
                // FreezePositionZ is honoured.
                if (body.isKinematic) continue;
                if (body.useGravity) body.velocity += Gravity * dt;
                if ((body.constraints & RigidbodyConstraints.FreezePositionZ) != 0) body.velocity.z = 0;
                Vector3 move = body.velocity * dt;
                Collider self = body.GetComponent<Collider>();
                float travel = 1f;
                var hits = new List<(Collider other, float t, bool trigger)>();
                if (self && self.enabled)
                {
                    var (min, max) = self.Box;
                    Vector3 half = (max - min) / 2, start = (min + max) / 2;
                    foreach (Collider other in colliders.Where(o => o != self))
                    {
                        var (omin, omax) = other.Box;
                        float t = Sweep(start, move, omin - half, omax + half, 1f);
                        if (t < 0) continue;
                        bool trigger = self.isTrigger || other.isTrigger;
                        hits.Add((other, t, trigger));
                        if (!trigger && t < travel && !Known((self, other, false))) travel = t;
                    }
                }
                // The body stops at the first solid contact, but its velocity is left unchanged,
                // whereas Unity resolves the contact and changes the velocity.
                body.transform.position += move * travel;
                foreach (var h in hits.Where(h => h.t <= travel && !touching.Contains((h.other, self, h.trigger)))) touching.Add((self, h.other, h.trigger));
            }
            var entered = touching.Where(p => !Known(p)).ToList();
            var exited = contacts.Where(p => p.trigger && !touching.Contains(p) && !touching.Contains((p.b, p.a, true))).ToList();
            contacts.Clear();
            contacts.UnionWith(touching);
            foreach (var p in entered)
            {
                if (p.trigger) { Tell(p.a, "OnTriggerEnter", p.b); Tell(p.b, "OnTriggerEnter", p.a); }
                else
                {
                    Tell(p.a, "OnCollisionEnter", new Collision { collider = p.b });
                    Tell(p.b, "OnCollisionEnter", new Collision { collider = p.a });
                }
            }
            // Only trigger pairs get an exit message, and no Stay messages are ever sent, whereas
            // Unity also sends OnCollisionExit, OnCollisionStay and OnTriggerStay.
            foreach (var p in exited) { Tell(p.a, "OnTriggerExit", p.b); Tell(p.b, "OnTriggerExit", p.a); }
        }

        // Collision and trigger messages reach disabled scripts too, as in Unity.
        static void Tell(Collider c, string message, object arg)
        {
            if (!c) return;
            foreach (MonoBehaviour m in c.gameObject.components.OfType<MonoBehaviour>().ToList()) Engine.Send(m, message, arg);
        }

        // Where along origin + dir * t (t from 0 to maxT) the point enters the box; -1 if it misses.
        static float Sweep(Vector3 origin, Vector3 dir, Vector3 min, Vector3 max, float maxT)
        {
            float enter = 0, exit = maxT;
            float[] o = { origin.x, origin.y, origin.z }, d = { dir.x, dir.y, dir.z };
            float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1e-9f)
                {
                    if (o[i] < lo[i] || o[i] > hi[i]) return -1;
                    continue;
                }
                float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
                enter = Math.Max(enter, Math.Min(t1, t2));
                exit = Math.Min(exit, Math.Max(t1, t2));
                if (enter > exit) return -1;
            }
            return enter;
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            Vector3 dir = direction.normalized;
            float best = float.MaxValue;
            foreach (Collider c in Colliders())
            {
                var (min, max) = c.Box;
                if (Inside(origin, min, max)) continue;
                float t = Sweep(origin, dir, min, max, maxDistance);
                if (t < 0 || t >= best) continue;
                best = t;
                Vector3 p = origin + dir * t, centre = (min + max) / 2, half = (max - min) / 2;
                Vector3 q = p - centre;
                float ax = Math.Abs(q.x / half.x), ay = Math.Abs(q.y / half.y), az = Math.Abs(q.z / half.z);
                Vector3 normal = ax >= ay && ax >= az ? new Vector3(Math.Sign(q.x), 0, 0)
                    : ay >= az ? new Vector3(0, Math.Sign(q.y), 0) : new Vector3(0, 0, Math.Sign(q.z));
                hitInfo = new RaycastHit { collider = c, point = p, normal = normal };
            }
            return best < float.MaxValue;
        }

        static bool Inside(Vector3 p, Vector3 min, Vector3 max) =>
            p.x > min.x && p.x < max.x && p.y > min.y && p.y < max.y && p.z > min.z && p.z < max.z;

        public static Collider[] OverlapSphere(Vector3 position, float radius) => Colliders().Where(c =>
        {
            var (min, max) = c.Box;
            Vector3 nearest = new Vector3(Math.Clamp(position.x, min.x, max.x), Math.Clamp(position.y, min.y, max.y), Math.Clamp(position.z, min.z, max.z));
            return Vector3.Distance(nearest, position) <= radius;
        }).ToArray();
    }
}
