// Stand-in for Unity 4 physics, without simulation: rigidbodies keep their values and add up the
// forces they are given, colliders have world bounds, and a line cast finds the bounds it enters.
// Nothing moves by itself.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public Vector3 angularVelocity { get; set; }
        public float mass { get; set; } = 1;
        public float drag { get; set; }
        public Vector3 centerOfMass { get; set; }
        public bool useGravity { get; set; } = true;

        // Every force given, in world space, with the world point it was given at.
        public List<KeyValuePair<Vector3, Vector3>> forces { get; } = new List<KeyValuePair<Vector3, Vector3>>();

        /// <summary>
        /// Unlike Unity, which changes the body's motion on the next physics step, this stub only
        /// adds the force and its point to forces; velocity and angularVelocity keep their values.
        /// </summary>
        public void AddForceAtPosition(Vector3 force, Vector3 position) => forces.Add(new KeyValuePair<Vector3, Vector3>(force, position));
        public void AddRelativeForce(float x, float y, float z) => AddForceAtPosition(transform.TransformDirection(new Vector3(x, y, z)), transform.position);
        public Vector3 GetRelativePointVelocity(Vector3 relativePoint) => velocity + Vector3.Cross(angularVelocity, relativePoint);
    }

    public sealed class PhysicMaterial : Object
    {
        public float staticFriction { get; set; } = 0.6f;
    }

    public class Collider : Component
    {
        public PhysicMaterial material { get; set; }
        public virtual Bounds bounds => new Bounds(transform.position, Vector3.zero);

        // The world bounds of a local box.
        internal Bounds WorldBounds(Bounds local)
        {
            Vector3[] corners = new Vector3[8];
            for (int i = 0; i < 8; i++)
                corners[i] = transform.TransformPoint(local.center + Vector3.Scale(local.extents,
                    new Vector3((i & 1) == 0 ? -1 : 1, (i & 2) == 0 ? -1 : 1, (i & 4) == 0 ? -1 : 1)));
            return Bounds.Of(corners);
        }
    }

    public sealed class BoxCollider : Collider
    {
        /// <summary>
        /// The box is always a unit cube at the local origin, the same as a new Unity BoxCollider
        /// with its default center and size; it is then turned into world bounds through the
        /// transform.
        /// </summary>
        public override Bounds bounds => WorldBounds(new Bounds(Vector3.zero, Vector3.one));
    }

    public sealed class SphereCollider : Collider
    {
        public override Bounds bounds
        {
            get
            {
                Vector3 s = transform.lossyScale;
                return new Bounds(transform.position, Vector3.one * Mathf.Max(Mathf.Abs(s.x), Mathf.Max(Mathf.Abs(s.y), Mathf.Abs(s.z))));
            }
        }
    }

    public sealed class MeshCollider : Collider
    {
        public Mesh sharedMesh { get; set; }
        public bool smoothSphereCollisions { get; set; }
        public bool convex { get; set; }
        public override Bounds bounds => sharedMesh ? WorldBounds(sharedMesh.bounds) : base.bounds;
    }

    public struct JointSpring
    {
        public float spring, damper, targetPosition;
    }

    public struct WheelFrictionCurve
    {
        public float stiffness;
    }

    public struct WheelHit
    {
        public Vector3 point;
        public Collider collider;
    }

    public struct RaycastHit
    {
        public Vector3 point, normal;
        public Collider collider;
    }

    public sealed class WheelCollider : Collider
    {
        public float radius { get; set; } = 0.5f;
        public float mass { get; set; } = 1;
        public float suspensionDistance { get; set; } = 0.1f;
        public JointSpring suspensionSpring { get; set; }
        public WheelFrictionCurve forwardFriction { get; set; }
        public WheelFrictionCurve sidewaysFriction { get; set; }
        public float motorTorque { get; set; }
        public float brakeTorque { get; set; }
        public float steerAngle { get; set; }
        public float rpm { get; set; }

        public override Bounds bounds => new Bounds(transform.position, Vector3.one * radius * 2);

        // The ground under the wheel: the line cast from its centre down radius + suspensionDistance.
        public bool GetGroundHit(out WheelHit hit)
        {
            bool grounded = Physics.Linecast(transform.position, transform.position - transform.up * (radius + suspensionDistance), out RaycastHit ray);
            hit = new WheelHit { point = ray.point, collider = ray.collider };
            return grounded;
        }
    }

    public static class Physics
    {
        // The nearest collider whose bounds the segment enters; not one that holds the start, nor a wheel.
        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            float nearest = float.MaxValue;
            Vector3 d = end - start;
            foreach (Collider c in Object.FindObjectsOfType(typeof(Collider)).Cast<Collider>())
            {
                Bounds b = c.bounds;
                if (c is WheelCollider || b.Contains(start)) continue;
                float enter = 0, exit = 1;
                int axis = -1;
                for (int i = 0; i < 3 && enter <= exit; i++)
                {
                    if (Mathf.Abs(d[i]) < 1e-9f)
                    {
                        if (start[i] < b.min[i] || start[i] > b.max[i]) exit = -1;
                        continue;
                    }
                    float t0 = (b.min[i] - start[i]) / d[i], t1 = (b.max[i] - start[i]) / d[i];
                    if (t0 > t1) { float t = t0; t0 = t1; t1 = t; }
                    if (t0 > enter) { enter = t0; axis = i; }
                    exit = Mathf.Min(exit, t1);
                }
                if (axis < 0 || enter > exit || enter >= nearest) continue;
                nearest = enter;
                Vector3 normal = Vector3.zero;
                normal[axis] = d[axis] > 0 ? -1 : 1;
                hitInfo = new RaycastHit { point = start + d * enter, normal = normal, collider = c };
            }
            return hitInfo.collider != null;
        }
    }

    public struct ContactPoint
    {
        public Vector3 point { get; internal set; }
        public Collider thisCollider { get; internal set; }
    }

    public sealed class Collision
    {
        // A contact of self with other: one point on other's bounds nearest self.
        public Collision(GameObject self, Collider other)
        {
            collider = other;
            Vector3 point = other.bounds.ClosestPoint(self.transform.position);
            contacts = new[] { new ContactPoint { point = point, thisCollider = self.collider } };
            relativeVelocity = (self.rigidbody ? self.rigidbody.velocity : Vector3.zero) - (other.rigidbody ? other.rigidbody.velocity : Vector3.zero);
        }

        public Collider collider { get; }
        public GameObject gameObject => collider.gameObject;
        public Vector3 relativeVelocity { get; }
        public ContactPoint[] contacts { get; }
    }
}
