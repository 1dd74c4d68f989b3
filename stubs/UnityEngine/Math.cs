// Stand-in for the Unity engine's maths types, not the engine: only the members that src/ and the
// example call. Rotations follow Unity's order: z first, then x, then y.
using System;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 one => new Vector3(1, 1, 1);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public static float Distance(Vector3 a, Vector3 b)
        {
            var d = a - b;
            return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
        }

        public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
    }

    public struct Quaternion
    {
        readonly float x, y, z, w;

        Quaternion(double x, double y, double z, double w)
        {
            this.x = (float)x;
            this.y = (float)y;
            this.z = (float)z;
            this.w = (float)w;
        }

        /// <summary>
        /// Internal here, while Unity's Quaternion.identity is public, so code outside this
        /// assembly cannot read it from this stub.
        /// </summary>
        internal static Quaternion identity => new Quaternion(0, 0, 0, 1);

        internal Quaternion Inverse() => new Quaternion(-x, -y, -z, w);

        public static Quaternion AngleAxis(float angle, Vector3 axis)
        {
            double half = angle * Math.PI / 360, s = Math.Sin(half) / Vector3.Distance(axis, Vector3.zero);
            return new Quaternion(axis.x * s, axis.y * s, axis.z * s, Math.Cos(half));
        }

        public static Quaternion Euler(float x, float y, float z) =>
            AngleAxis(y, new Vector3(0, 1, 0)) * AngleAxis(x, new Vector3(1, 0, 0)) * AngleAxis(z, new Vector3(0, 0, 1));

        public static Quaternion Euler(Vector3 euler) => Euler(euler.x, euler.y, euler.z);

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            (double)a.w * b.x + (double)a.x * b.w + (double)a.y * b.z - (double)a.z * b.y,
            (double)a.w * b.y - (double)a.x * b.z + (double)a.y * b.w + (double)a.z * b.x,
            (double)a.w * b.z + (double)a.x * b.y - (double)a.y * b.x + (double)a.z * b.w,
            (double)a.w * b.w - (double)a.x * b.x - (double)a.y * b.y - (double)a.z * b.z);

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            var u = new Vector3(q.x, q.y, q.z);
            var t = Cross(u, v) * 2;
            return v + t * q.w + Cross(u, t);
        }

        static Vector3 Cross(Vector3 a, Vector3 b) =>
            new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);

        /// <summary>The angles that Euler would take to give this rotation, each 0..360.</summary>
        public Vector3 eulerAngles
        {
            get
            {
                double sinX = Math.Clamp(2.0 * ((double)w * x - (double)y * z), -1, 1);
                return new Vector3(
                    Degrees(Math.Asin(sinX)),
                    Degrees(Math.Atan2(2.0 * ((double)x * z + (double)w * y), 1 - 2.0 * ((double)x * x + (double)y * y))),
                    Degrees(Math.Atan2(2.0 * ((double)x * y + (double)w * z), 1 - 2.0 * ((double)x * x + (double)z * z))));
            }
        }

        /// <summary>Rounded to 1e-4 degree, the most that a rotation held in floats can tell.</summary>
        static float Degrees(double radians)
        {
            // Unity does not round its Euler angles; this stub rounds to four decimals and maps
            // 360 to 0.
            float degrees = (float)Math.Round((radians * 180 / Math.PI + 360) % 360, 4);
            return degrees >= 360 ? 0 : degrees;
        }
    }

    public static class Mathf
    {
        public const float Infinity = float.PositiveInfinity;

        public static float Floor(float f) => (float)Math.Floor(f);

        /// <summary>Smooth value noise in 0..1: lattice values from a hash, eased between.</summary>
        public static float PerlinNoise(float x, float y)
        {
            // Unity's PerlinNoise is gradient noise; this stub hashes the lattice corners into
            // values and eases between them, so the same x and y give other numbers than in Unity.
            int x0 = (int)Math.Floor(x), y0 = (int)Math.Floor(y);
            float u = Ease(x - x0), v = Ease(y - y0);
            float bottom = Lerp(Lattice(x0, y0), Lattice(x0 + 1, y0), u);
            float top = Lerp(Lattice(x0, y0 + 1), Lattice(x0 + 1, y0 + 1), u);
            return Lerp(bottom, top, v);
        }

        static float Ease(float t) => t * t * (3 - 2 * t);

        static float Lerp(float a, float b, float t) => a + (b - a) * t;

        static float Lattice(int x, int y)
        {
            uint h = (uint)(x * 374761393 + y * 668265263 + 1013904223);
            h = (h ^ (h >> 13)) * 1274126177;
            return (h ^ (h >> 16)) / (float)uint.MaxValue;
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white => new Color(1, 1, 1, 1);
        public static Color blue => new Color(0, 0, 1, 1);

        public override string ToString() => FormattableString.Invariant($"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})");
    }
}
