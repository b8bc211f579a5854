// Engine stand-in (plain stand-in for Unity): axis-aligned box and ray value types (used by Mesh and Physics).
using System;
using System.Globalization;

namespace UnityEngine
{
    public struct Bounds : IEquatable<Bounds>
    {
        Vector3 mCenter, mExtents;

        public Bounds(Vector3 center, Vector3 size) { mCenter = center; mExtents = size * 0.5f; }

        public Vector3 center { get { return mCenter; } set { mCenter = value; } }
        public Vector3 extents { get { return mExtents; } set { mExtents = value; } }
        public Vector3 size { get { return mExtents * 2f; } set { mExtents = value * 0.5f; } }
        public Vector3 min => mCenter - mExtents;
        public Vector3 max => mCenter + mExtents;

        public void SetMinMax(Vector3 min, Vector3 max) { mExtents = (max - min) * 0.5f; mCenter = min + mExtents; }
        public void Encapsulate(Vector3 p)
        {
            Vector3 lo = min, hi = max;
            SetMinMax(new Vector3(Math.Min(lo.x, p.x), Math.Min(lo.y, p.y), Math.Min(lo.z, p.z)),
                      new Vector3(Math.Max(hi.x, p.x), Math.Max(hi.y, p.y), Math.Max(hi.z, p.z)));
        }
        public bool Contains(Vector3 p)
        {
            Vector3 lo = min, hi = max;
            return p.x >= lo.x && p.x <= hi.x && p.y >= lo.y && p.y <= hi.y && p.z >= lo.z && p.z <= hi.z;
        }

        // Slab test; distance is 0 when the ray starts inside.
        public bool IntersectRay(Ray ray, out float distance)
        {
            distance = 0f;
            float tMin = 0f, tMax = float.MaxValue;
            Vector3 lo = min, hi = max, o = ray.origin, d = ray.direction;
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1e-12f)
                {
                    if (o[i] < lo[i] || o[i] > hi[i]) return false;
                    continue;
                }
                float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
                tMin = Math.Max(tMin, Math.Min(t1, t2));
                tMax = Math.Min(tMax, Math.Max(t1, t2));
                if (tMin > tMax) return false;
            }
            distance = tMin;
            return true;
        }

        public static bool operator ==(Bounds a, Bounds b) => a.mCenter == b.mCenter && a.mExtents == b.mExtents;
        public static bool operator !=(Bounds a, Bounds b) => !(a == b);
        public bool Equals(Bounds o) => mCenter.Equals(o.mCenter) && mExtents.Equals(o.mExtents);
        public override bool Equals(object o) => o is Bounds b && Equals(b);
        public override int GetHashCode() => HashCode.Combine(mCenter, mExtents);
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "Center: {0}, Extents: {1}", mCenter, mExtents);
    }

    public struct Ray
    {
        Vector3 mOrigin, mDirection;

        public Ray(Vector3 origin, Vector3 direction) { mOrigin = origin; mDirection = direction.normalized; }

        public Vector3 origin { get { return mOrigin; } set { mOrigin = value; } }
        public Vector3 direction { get { return mDirection; } set { mDirection = value.normalized; } }
        public Vector3 GetPoint(float distance) => mOrigin + mDirection * distance;
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "Origin: {0}, Dir: {1}", mOrigin, mDirection);
    }
}
