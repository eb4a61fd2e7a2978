// Engine stand-in: colliders, Rigidbody and Physics.Raycast. Nothing is simulated: a Rigidbody is
// plain state (AddForce changes its velocity), trigger and collision messages come from the host
// as Unity's physics would send them, and Raycast tests the bounds of active, enabled colliders
// (BoxCollider center/size, SphereCollider radius, any other collider a unit box), nearest first;
// as in Unity, a collider the ray starts inside is not hit.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Raycasts gather every active Collider through Object.FindObjectsOfType, drop disabled
    /// colliders and those whose layer is outside the mask, and ask each collider's Intersect for a
    /// distance and normal. Rigidbody and CharacterController only change stored values.
    /// </summary>
    public enum ForceMode { Force = 0, Impulse = 1, VelocityChange = 2, Acceleration = 5 }

    public class Collider : Component
    {
        bool m_Enabled = true;

        public bool enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }

        public bool isTrigger { get; set; }

        public Rigidbody attachedRigidbody
        {
            get { return GetComponentInParent<Rigidbody>(); }
        }

        /// <summary>Entry and exit distances of the ray through this collider's local box.</summary>
        internal virtual bool Intersect(Ray ray, out float distance, out Vector3 normal)
        {
            return IntersectBox(ray, Vector3.zero, Vector3.one, out distance, out normal);
        }

        protected bool IntersectBox(Ray ray, Vector3 center, Vector3 size, out float distance, out Vector3 normal)
        {
            distance = 0f;
            normal = Vector3.zero;
            Vector3 o = transform.InverseTransformPoint(ray.origin);
            Vector3 d = transform.InverseTransformPoint(ray.origin + ray.direction) - o;
            Vector3 min = center - size * 0.5f, max = center + size * 0.5f;
            float tMin = float.NegativeInfinity, tMax = float.PositiveInfinity;
            int axisHit = 0;
            for (int axis = 0; axis < 3; axis++)
            {
                if (Math.Abs(d[axis]) < 1e-8f)
                {
                    if (o[axis] < min[axis] || o[axis] > max[axis])
                        return false;
                    continue;
                }
                float t1 = (min[axis] - o[axis]) / d[axis], t2 = (max[axis] - o[axis]) / d[axis];
                if (t1 > t2)
                {
                    float tmp = t1;
                    t1 = t2;
                    t2 = tmp;
                }
                if (t1 > tMin)
                {
                    tMin = t1;
                    axisHit = axis;
                }
                tMax = Math.Min(tMax, t2);
            }
            // A ray that starts inside a collider does not hit it, as in Unity.
            if (tMin < 0f || tMin > tMax)
                return false;
            Vector3 hitWorld = transform.TransformPoint(o + d * tMin);
            distance = Vector3.Distance(ray.origin, hitWorld);
            Vector3 n = Vector3.zero;
            n[axisHit] = -Math.Sign(d[axisHit]);
            normal = transform.TransformDirection(n).normalized;
            return true;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public Vector3 size = Vector3.one;

        internal override bool Intersect(Ray ray, out float distance, out Vector3 normal)
        {
            return IntersectBox(ray, center, size, out distance, out normal);
        }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public float radius = 0.5f;

        internal override bool Intersect(Ray ray, out float distance, out Vector3 normal)
        {
            distance = 0f;
            normal = Vector3.zero;
            Vector3 s = transform.lossyScale;
            float r = radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
            Vector3 c = transform.TransformPoint(center);
            Vector3 oc = ray.origin - c;
            float b = Vector3.Dot(oc, ray.direction);
            float disc = b * b - (oc.sqrMagnitude - r * r);
            if (disc < 0f)
                return false;
            float t = -b - (float)Math.Sqrt(disc);
            if (t < 0f)
                return false;
            distance = t;
            normal = (ray.GetPoint(distance) - c).normalized;
            return true;
        }
    }

    public class CapsuleCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public float radius = 0.5f;
        public float height = 2f;
    }

    public class MeshCollider : Collider
    {
    }

    public class CharacterController : Collider
    {
        public float radius = 0.5f;
        public float height = 2f;
        public Vector3 center = Vector3.zero;
        /// <summary>
        /// In this stub isGrounded can be set, starts true, and Move never changes it, unlike
        /// Unity, where it is read-only and comes from the last Move.
        /// </summary>
        public bool isGrounded { get; set; } = true;
        public Vector3 velocity { get; private set; }

        /// <summary>Moves the object by the motion; nothing blocks it.</summary>
        public CollisionFlags Move(Vector3 motion)
        {
            transform.position += motion;
            velocity = Time.deltaTime > 0f ? motion / Time.deltaTime : Vector3.zero;
            // In this stub Move always reports no collision, whatever lies in the path.
            return CollisionFlags.None;
        }

    }

    public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 angularVelocity;
        public bool isKinematic;
        public bool useGravity = true;
        public float mass = 1f;

        public void AddForce(Vector3 force)
        {
            AddForce(force, ForceMode.Force);
        }

        /// <summary>Changes the velocity as one physics step of the force would.</summary>
        public void AddForce(Vector3 force, ForceMode mode)
        {
            if (isKinematic)
                return;
            float m = mass > 0f ? mass : 1f;
            if (mode == ForceMode.Force)
                velocity += force * (Time.fixedDeltaTime / m);
            else if (mode == ForceMode.Acceleration)
                velocity += force * Time.fixedDeltaTime;
            else if (mode == ForceMode.Impulse)
                velocity += force / m;
            else
                velocity += force;
        }

        public void AddForce(float x, float y, float z)
        {
            AddForce(new Vector3(x, y, z), ForceMode.Force);
        }

        public void AddTorque(Vector3 torque)
        {
            AddTorque(torque, ForceMode.Force);
        }

        public void AddTorque(Vector3 torque, ForceMode mode)
        {
            if (isKinematic)
                return;
            float m = mass > 0f ? mass : 1f;
            // In this stub Acceleration falls to the same branch as Force and is divided by mass,
            // and torque is scaled by mass instead of Unity's inertia tensor.
            angularVelocity += mode == ForceMode.Impulse ? torque / m : mode == ForceMode.VelocityChange ? torque : torque * (Time.fixedDeltaTime / m);
        }

        public void AddTorque(float x, float y, float z)
        {
            AddTorque(new Vector3(x, y, z), ForceMode.Force);
        }

        public Vector3 position
        {
            get { return transform.position; }
            set { transform.position = value; }
        }

        public Quaternion rotation
        {
            get { return transform.rotation; }
            set { transform.rotation = value; }
        }

    }

    public struct ContactPoint
    {
        public Vector3 point;
        public Vector3 normal;
        public Collider otherCollider;
    }

    /// <summary>What OnCollisionEnter receives; the host creates it as Unity's physics would.</summary>
    public class Collision
    {
        public Collider collider;
        public ContactPoint[] contacts = new ContactPoint[0];
        public Vector3 relativeVelocity;

        public Collision()
        {
        }

        public Collision(Collider collider, Vector3 relativeVelocity)
        {
            this.collider = collider;
            this.relativeVelocity = relativeVelocity;
            contacts = new[] { new ContactPoint { point = collider.transform.position, otherCollider = collider } };
        }

        public GameObject gameObject { get { return collider != null ? collider.gameObject : null; } }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
        public Rigidbody rigidbody { get { return collider != null ? collider.attachedRigidbody : null; } }
    }

    public struct RaycastHit
    {
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Collider collider { get; set; }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
        public Rigidbody rigidbody { get { return collider != null ? collider.attachedRigidbody : null; } }
    }

    public static class Physics
    {
        public const int DefaultRaycastLayers = ~(1 << 2);

        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            List<RaycastHit> hits = new List<RaycastHit>();
            foreach (Collider c in Object.FindObjectsOfType<Collider>())
            {
                if (!c.enabled || (layerMask & (1 << c.gameObject.layer)) == 0)
                    continue;
                if (c.Intersect(ray, out float d, out Vector3 n) && d <= maxDistance)
                    hits.Add(new RaycastHit { point = ray.GetPoint(d), normal = n, distance = d, collider = c });
            }
            hits.Sort((a, b) => a.distance.CompareTo(b.distance));
            return hits.ToArray();
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            RaycastHit[] hits = RaycastAll(ray, maxDistance, layerMask);
            hitInfo = hits.Length > 0 ? hits[0] : default(RaycastHit);
            return hits.Length > 0;
        }

        public static bool Raycast(Ray ray, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            return RaycastAll(ray, maxDistance, layerMask).Length > 0;
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            return Raycast(new Ray(origin, direction), out hitInfo, maxDistance, layerMask);
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            return Raycast(new Ray(origin, direction), maxDistance, layerMask);
        }
    }
}
