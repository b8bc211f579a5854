// Engine stand-in (plain stand-in for Unity): axis-aligned box and ray value types.
using System;
using System.Globalization;

namespace UnityEngine
{
    public struct Bounds : IEquatable<Bounds>
    {
        Vector3 mCenter, mExtents;

        public Bounds(Vector3 center, Vector3 size) { mCenter = center; mExtents = size * 0.5f; }

        public Vector3 min => mCenter - mExtents;
        public Vector3 max => mCenter + mExtents;

        public void SetMinMax(Vector3 min, Vector3 max) { mExtents = (max - min) * 0.5f; mCenter = min + mExtents; }
        public void Encapsulate(Vector3 p)
        {
            Vector3 lo = min, hi = max;
            SetMinMax(new Vector3(Math.Min(lo.x, p.x), Math.Min(lo.y, p.y), Math.Min(lo.z, p.z)),
                      new Vector3(Math.Max(hi.x, p.x), Math.Max(hi.y, p.y), Math.Max(hi.z, p.z)));
        }

        public bool Equals(Bounds o) => mCenter.Equals(o.mCenter) && mExtents.Equals(o.mExtents);
        public override bool Equals(object o) => o is Bounds b && Equals(b);
        public override int GetHashCode() => HashCode.Combine(mCenter, mExtents);
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "Center: {0}, Extents: {1}", mCenter, mExtents);
    }

    public struct Ray
    {
        Vector3 mOrigin, mDirection;

        public Ray(Vector3 origin, Vector3 direction) { mOrigin = origin; mDirection = direction.normalized; }

        public Vector3 origin => mOrigin;
        public Vector3 direction => mDirection;
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "Origin: {0}, Dir: {1}", mOrigin, mDirection);
    }
}
