// Stand-in for Unity's physics types in UnityEngine (Physics, Collider and kin, Rigidbody, RaycastHit, Collision, LayerMask) (not the engine): nothing is simulated; ray, line, sphere-cast and overlap queries test the enabled colliders of the loaded scenes.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public enum ForceMode { Force = 0, Impulse = 1, VelocityChange = 2, Acceleration = 5 }

    [Serializable]
    public struct LayerMask
    {
        int m_Mask;
        public static implicit operator int(LayerMask mask) => mask.m_Mask;
        public static implicit operator LayerMask(int intVal) => new LayerMask { m_Mask = intVal };
        static readonly string[] s_Names = new string[32];
        internal static void SetName(int layer, string name) => s_Names[layer] = name;
        static LayerMask() { s_Names[0] = "Default"; s_Names[1] = "TransparentFX"; s_Names[2] = "Ignore Raycast"; s_Names[4] = "Water"; s_Names[5] = "UI"; }
        public static string LayerToName(int layer) => layer >= 0 && layer < 32 ? s_Names[layer] ?? "" : "";
        public static int NameToLayer(string layerName) { for (int i = 0; i < 32; i++) if (s_Names[i] == layerName) return i; return -1; }
        public static int GetMask(params string[] layerNames) { int m = 0; foreach (var n in layerNames) { var l = NameToLayer(n); if (l >= 0) m |= 1 << l; } return m; }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public Rigidbody attachedRigidbody => GetComponentInParent<Rigidbody>();
        public virtual Bounds bounds => new Bounds(transform.position, transform.lossyScale);
    }
    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
        /// <summary>
        /// Only the lossy scale sizes the box, so rotation is ignored, and a negative scale gives a
        /// negative size; Unity's bounds is the world-axis box around the rotated collider.
        /// </summary>
        public override Bounds bounds => new Bounds(transform.TransformPoint(center), Vector3.Scale(size, transform.lossyScale));
    }
    public class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public override Bounds bounds { get { var s = transform.lossyScale; var r = radius * Mathf.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z))) * 2f; return new Bounds(transform.TransformPoint(center), new Vector3(r, r, r)); } }
    }
    /// <summary>
    /// No bounds override exists here, so the base form applies: the transform's position with the
    /// lossy scale as size, not the capsule's own extent as in Unity.
    /// </summary>
    public class CapsuleCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        /// <summary>The axis of the capsule's length: 0 x, 1 y, 2 z.</summary>
        public int direction { get; set; } = 1;
    }
    public class MeshCollider : Collider
    {
        public Mesh sharedMesh { get; set; }
        /// <summary>
        /// Rotation is ignored here in the same way as for a box collider.
        /// </summary>
        public override Bounds bounds => sharedMesh != null ? new Bounds(transform.TransformPoint(sharedMesh.bounds.center), Vector3.Scale(sharedMesh.bounds.size, transform.lossyScale)) : base.bounds;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public float mass { get; set; } = 1f;
        public bool isKinematic { get; set; }
        public Vector3 position { get => transform.position; set => transform.position = value; }
        /// <summary>
        /// Force and Acceleration leave velocity unchanged here, whereas Unity applies them over
        /// the next physics step; nothing is simulated, so velocity never moves the body.
        /// </summary>
        public void AddForce(Vector3 force, ForceMode mode) { if (!isKinematic && (mode == ForceMode.Impulse || mode == ForceMode.VelocityChange)) velocity += mode == ForceMode.Impulse ? force / Math.Max(1e-6f, mass) : force; }
        /// <summary>
        /// The position is ignored, so no torque results, unlike Unity, where a force off the
        /// center of mass also turns the body.
        /// </summary>
        public void AddForceAtPosition(Vector3 force, Vector3 position, ForceMode mode = ForceMode.Force) => AddForce(force, mode);
        /// <summary>
        /// The default ForceMode.Force reaches AddForce, which leaves velocity unchanged here,
        /// whereas Unity applies the explosion force.
        /// </summary>
        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius) => AddExplosionForce(explosionForce, explosionPosition, explosionRadius, 0f, ForceMode.Force);
        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier, ForceMode mode)
        {
            var d = position - explosionPosition;
            if (explosionRadius > 0 && d.magnitude > explosionRadius) return;
            var f = explosionRadius > 0 ? 1f - d.magnitude / explosionRadius : 1f;
            AddForce((d.normalized + Vector3.up * upwardsModifier).normalized * explosionForce * f, mode);
        }
    }

    public struct ContactPoint
    {
        public Collider otherCollider { get; internal set; }
    }

    public class Collision
    {
        public ContactPoint[] contacts { get; internal set; } = new ContactPoint[0];
    }

    public struct RaycastHit
    {
        internal Collider m_Collider;
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Collider collider => m_Collider;
        public Rigidbody rigidbody => m_Collider != null ? m_Collider.attachedRigidbody : null;
        public Transform transform => m_Collider != null ? m_Collider.transform : null;
    }

    /// <summary>
    /// Queries against the enabled colliders of active objects in the loaded scenes, on the layers of the mask, with the
    /// transform's position, rotation and scale: a box collider and a mesh collider (by its mesh's bounds) as boxes, a sphere
    /// and a capsule collider as capsules (a sphere's two ends meet). A sphere cast sweeps against the shape grown by the
    /// radius (a box grown as a box). A ray starting inside a collider does not hit it; a sphere cast reports it at distance 0.
    /// Raycast and Linecast give the nearest hit; RaycastAll, SphereCastAll and the NonAlloc forms give one hit per collider,
    /// unsorted.
    /// </summary>
    public static class Physics
    {
        public const int DefaultRaycastLayers = ~(1 << 2);

        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance, int layerMask) => Raycast(origin, direction, out _, maxDistance, layerMask);
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask) => Raycast(ray.origin, ray.direction, out hitInfo, maxDistance, layerMask);
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default;
            foreach (var h in Cast(new Ray(origin, direction), 0f, maxDistance, layerMask)) if (hitInfo.collider == null || h.distance < hitInfo.distance) hitInfo = h;
            return hitInfo.collider != null;
        }
        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo, int layerMask) => Raycast(start, end - start, out hitInfo, (end - start).magnitude, layerMask);
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance) => RaycastAll(ray, maxDistance, DefaultRaycastLayers);
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance, int layerMask) => Cast(ray, 0f, maxDistance, layerMask).ToArray();
        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance) => RaycastAll(new Ray(origin, direction), maxDistance);
        public static int RaycastNonAlloc(Ray ray, RaycastHit[] results, float maxDistance, int layerMask) => Fill(Cast(ray, 0f, maxDistance, layerMask), results);
        public static int RaycastNonAlloc(Vector3 origin, Vector3 direction, RaycastHit[] results, float maxDistance) => RaycastNonAlloc(new Ray(origin, direction), results, maxDistance, DefaultRaycastLayers);
        public static int RaycastNonAlloc(Vector3 origin, Vector3 direction, RaycastHit[] results, float maxDistance, int layerMask) => RaycastNonAlloc(new Ray(origin, direction), results, maxDistance, layerMask);
        public static RaycastHit[] SphereCastAll(Ray ray, float radius, float maxDistance, int layerMask) => Cast(ray, radius, maxDistance, layerMask).ToArray();
        public static int SphereCastNonAlloc(Ray ray, float radius, RaycastHit[] results, float maxDistance, int layerMask) => Fill(Cast(ray, radius, maxDistance, layerMask), results);
        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask) => Colliders(layerMask).Where(c => Distance(c, position) <= radius).ToArray();

        static IEnumerable<Collider> Colliders(int layerMask)
        {
            foreach (Collider c in Runtime.FindAll(typeof(Collider), false))
                if (c.enabled && ((1 << c.gameObject.layer) & layerMask) != 0) yield return c;
        }
        static int Fill(IEnumerable<RaycastHit> hits, RaycastHit[] results)
        {
            int n = 0;
            foreach (var h in hits) { if (n == results.Length) break; results[n++] = h; }
            return n;
        }

        static IEnumerable<RaycastHit> Cast(Ray ray, float radius, float maxDistance, int layerMask)
        {
            var d = ray.direction;
            if (d.sqrMagnitude < 0.5f) yield break;
            foreach (var c in Colliders(layerMask))
            {
                if (!Sweep(c, ray.origin, d, radius, out float t, out Vector3 n) || t > maxDistance) continue;
                if (t >= 0) yield return new RaycastHit { m_Collider = c, point = ray.origin + d * t - n * radius, normal = n, distance = t };
                else if (radius > 0) yield return new RaycastHit { m_Collider = c, normal = -d };
            }
        }

        // A capsule from a to b of radius r, in world space.
        static bool Capsule(Collider c, out Vector3 a, out Vector3 b, out float r)
        {
            var tr = c.transform; var s = tr.lossyScale; s = new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z));
            a = b = default; r = 0;
            if (c is SphereCollider sphere) { a = b = tr.TransformPoint(sphere.center); r = sphere.radius * Math.Max(s.x, Math.Max(s.y, s.z)); return true; }
            if (!(c is CapsuleCollider capsule)) return false;
            var axis = capsule.direction == 0 ? Vector3.right : capsule.direction == 2 ? Vector3.forward : Vector3.up;
            float length = capsule.direction == 0 ? s.x : capsule.direction == 2 ? s.z : s.y;
            r = capsule.radius * (capsule.direction == 0 ? Math.Max(s.y, s.z) : capsule.direction == 2 ? Math.Max(s.x, s.y) : Math.Max(s.x, s.z));
            var half = tr.rotation * axis * Math.Max(capsule.height * length * 0.5f - r, 0f);
            var p = tr.TransformPoint(capsule.center);
            a = p - half; b = p + half;
            return true;
        }
        // A box in the collider's own frame.
        static bool Box(Collider c, out Vector3 center, out Vector3 half)
        {
            center = half = default;
            if (c is BoxCollider box) { center = box.center; half = box.size * 0.5f; }
            else if (c is MeshCollider mesh && mesh.sharedMesh != null) { center = mesh.sharedMesh.bounds.center; half = mesh.sharedMesh.bounds.extents; }
            else return false;
            half = new Vector3(Math.Abs(half.x), Math.Abs(half.y), Math.Abs(half.z));
            return true;
        }
        static Vector3 Closest(Vector3 p, Vector3 a, Vector3 b)
        {
            var ab = b - a; var l2 = Vector3.Dot(ab, ab);
            return l2 > 0 ? a + ab * Mathf.Clamp01(Vector3.Dot(p - a, ab) / l2) : a;
        }

        static float Distance(Collider c, Vector3 p)
        {
            if (Capsule(c, out var a, out var b, out var r)) return Math.Max(0f, (p - Closest(p, a, b)).magnitude - r);
            if (!Box(c, out var center, out var half)) return float.PositiveInfinity;
            var l = c.transform.InverseTransformPoint(p) - center;
            var q = Vector3.Min(Vector3.Max(l, -half), half);
            return (c.transform.TransformPoint(q + center) - p).magnitude;
        }

        /// <summary>Where a ray (d of length 1) first enters the collider grown by radius: t, or -1 if it starts inside.</summary>
        static bool Sweep(Collider c, Vector3 o, Vector3 d, float radius, out float t, out Vector3 n)
        {
            t = -1; n = default;
            if (Capsule(c, out var a, out var b, out var r))
            {
                r += radius;
                if ((o - Closest(o, a, b)).magnitude <= r) return true;
                t = float.PositiveInfinity;
                // the side, between the ends
                Vector3 ba = b - a, oa = o - a;
                float baba = Vector3.Dot(ba, ba), bard = Vector3.Dot(ba, d), baoa = Vector3.Dot(ba, oa);
                float k2 = baba - bard * bard, k1 = baba * Vector3.Dot(d, oa) - baoa * bard, k0 = baba * Vector3.Dot(oa, oa) - baoa * baoa - r * r * baba;
                float h = k1 * k1 - k2 * k0;
                if (k2 > 1e-9f && h >= 0)
                {
                    float ts = (-k1 - (float)Math.Sqrt(h)) / k2, y = baoa + ts * bard;
                    if (ts >= 0 && y > 0 && y < baba) t = ts;
                }
                // the two round ends
                foreach (var e in new[] { a, b })
                {
                    float m = Vector3.Dot(d, o - e), he = m * m - ((o - e).sqrMagnitude - r * r);
                    if (he >= 0 && -m - (float)Math.Sqrt(he) >= 0) t = Math.Min(t, -m - (float)Math.Sqrt(he));
                }
                if (float.IsPositiveInfinity(t)) return false;
                var p = o + d * t;
                n = (p - Closest(p, a, b)).normalized;
                return true;
            }
            if (!Box(c, out var center, out var half)) return false;
            // slabs in the collider's frame, where the ray keeps its parameter t
            var tr = c.transform; var s = tr.lossyScale;
            Vector3 lo = tr.InverseTransformPoint(o) - center, ld = tr.InverseTransformVector(d);
            float[] O = { lo.x, lo.y, lo.z }, D = { ld.x, ld.y, ld.z }, S = { s.x, s.y, s.z };
            float[] E = { half.x, half.y, half.z };
            float tmin = float.NegativeInfinity, tmax = float.PositiveInfinity; int axis = -1;
            for (int i = 0; i < 3; i++)
            {
                // Growing each half-extent by the radius squares off the edges and corners. A
                // sphere cast that passes near a box corner can therefore hit here where Unity's
                // rounded sweep would miss.
                if (S[i] != 0) E[i] += radius / Math.Abs(S[i]);
                if (Math.Abs(D[i]) < 1e-9f) { if (Math.Abs(O[i]) > E[i]) return false; continue; }
                float t1 = (-E[i] - O[i]) / D[i], t2 = (E[i] - O[i]) / D[i];
                if (t1 > t2) (t1, t2) = (t2, t1);
                if (t1 > tmin) { tmin = t1; axis = i; }
                tmax = Math.Min(tmax, t2);
            }
            if (tmin > tmax || tmax < 0) return false;
            if (tmin < 0) return true;
            t = tmin;
            var ln = new float[3];
            ln[axis] = -Math.Sign(D[axis]) / (S[axis] != 0 ? S[axis] : 1f);
            n = (tr.rotation * new Vector3(ln[0], ln[1], ln[2])).normalized;
            return true;
        }
    }
}
