// Stand-in for Unity's physics, plain: every collider is a sphere of its radius around its
// object; a Rigidbody moves by its velocity; Raycast finds the nearest non-trigger collider; when a
// trigger and another collider of another object start to overlap, both objects get
// OnTriggerEnter with the other's collider.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool isTrigger;
        public float radius = 0.5f;
    }

    public class CapsuleCollider : Collider { }
    public class SphereCollider : Collider { }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool useGravity = true;
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public float distance;
        public Collider collider;
    }

    public static class Physics
    {
        internal static readonly HashSet<(Collider, Collider)> overlaps = new HashSet<(Collider, Collider)>();

        static List<Collider> Colliders()
        {
            return EngineHost.objects.Where(o => !o.destroyed && o.activeInHierarchy)
                .SelectMany(o => o.components).OfType<Collider>().Where(c => !c.destroyed).ToList();
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default(RaycastHit);
            Vector3 d = direction.normalized;
            bool found = false;
            foreach (Collider c in Colliders().Where(c => !c.isTrigger))
            {
                Vector3 toCenter = c.transform.position - origin;
                float along = Vector3.Dot(toCenter, d);
                float away2 = toCenter.magnitude * toCenter.magnitude - along * along;
                if (away2 > c.radius * c.radius) continue;
                float half = (float)System.Math.Sqrt(c.radius * c.radius - away2);
                // A ray that starts inside a collider hits it here at distance 0, while Unity's
                // Raycast does not detect colliders that contain the ray's origin.
                float t = System.Math.Max(along - half, 0);
                if (along + half < 0 || t > maxDistance || (found && t >= hitInfo.distance)) continue;
                hitInfo = new RaycastHit { point = origin + d * t, distance = t, collider = c };
                found = true;
            }
            return found;
        }

        internal static void Step()
        {
            // Only velocity moves a body here and useGravity is never read, while Unity adds
            // gravity to a Rigidbody whose useGravity is true.
            foreach (Rigidbody r in EngineHost.Live<Rigidbody>().ToList())
                r.transform.position = r.transform.position + r.velocity * Time.deltaTime;

            List<Collider> colliders = Colliders();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    // Here a trigger pair needs no Rigidbody, while Unity sends OnTriggerEnter
                    // only when at least one of the two colliders has a Rigidbody.
                    if (!(a.isTrigger || b.isTrigger) || a.transform.root == b.transform.root) continue;
                    if (Vector3.Distance(a.transform.position, b.transform.position) < a.radius + b.radius) now.Add((a, b));
                }
            foreach ((Collider a, Collider b) in now.Where(p => !overlaps.Contains(p)).ToList())
            {
                if (a && b) foreach (MonoBehaviour m in a.gameObject.components.OfType<MonoBehaviour>().ToList()) EngineHost.Send(m, "OnTriggerEnter", b);
                if (a && b) foreach (MonoBehaviour m in b.gameObject.components.OfType<MonoBehaviour>().ToList()) EngineHost.Send(m, "OnTriggerEnter", a);
            }
            overlaps.Clear();
            overlaps.UnionWith(now);
        }
    }
}
