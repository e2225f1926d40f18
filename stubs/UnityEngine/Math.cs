// Stand-in of the Unity engine (not Unity itself): vectors, rotations, colours, time, random numbers
// and input. System.Numerics does the arithmetic.
using System;
using System.Globalization;
using N = System.Numerics;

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

        public static Vector3 up => new Vector3(0, 1, 0);

        public static Vector3 forward => new Vector3(0, 0, 1);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
    }

    public struct Quaternion
    {
        private const float Radians = MathF.PI / 180;
        public float x, y, z, w;

        private Quaternion(N.Quaternion q)
        {
            x = q.X;
            y = q.Y;
            z = q.Z;
            w = q.W;
        }

        private N.Quaternion Numeric => new N.Quaternion(x, y, z, w);

        public static Quaternion identity => new Quaternion(N.Quaternion.Identity);

        /// <summary>Rotates about z, then x, then y, as Unity does.</summary>
        public static Quaternion Euler(float x, float y, float z)
        {
            return new Quaternion(N.Quaternion.CreateFromYawPitchRoll(y * Radians, x * Radians, z * Radians));
        }

        public static Quaternion Lerp(Quaternion a, Quaternion b, float t)
        {
            return new Quaternion(N.Quaternion.Lerp(a.Numeric, b.Numeric, Mathf.Clamp(t, 0, 1)));
        }

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(a.Numeric * b.Numeric);

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            var r = N.Vector3.Transform(new N.Vector3(v.x, v.y, v.z), q.Numeric);
            return new Vector3(r.X, r.Y, r.Z);
        }

        /// <summary>The angles that Euler turns back into this rotation, each in [0, 360).</summary>
        public Vector3 eulerAngles
        {
            get
            {
                double x = this.x, y = this.y, z = this.z, w = this.w, m12 = 2 * (y * z - w * x), ay, az = 0;
                var ax = Math.Asin(Math.Clamp(-m12, -1, 1));
                if (Math.Abs(m12) < 0.999999)
                {
                    ay = Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
                    az = Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
                }
                else
                {
                    ay = Math.Atan2(-2 * (x * z - w * y), 1 - 2 * (y * y + z * z));
                }
                return new Vector3(Degrees(ax), Degrees(ay), Degrees(az));
            }
        }

        private static float Degrees(double radians)
        {
            var degrees = radians * 180 / Math.PI % 360;
            return (float)(degrees < 0 ? degrees + 360 : degrees) % 360;
        }

        public override string ToString() => eulerAngles.ToString();
    }

    public static class Mathf
    {
        /// <summary>
        /// Math.Clamp throws when min is greater than max, whereas Unity's Mathf.Clamp does not
        /// throw.
        /// </summary>
        public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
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
    }

    public struct Color32
    {
        public byte r, g, b, a;

        public Color32(byte r, byte g, byte b, byte a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);

        public static implicit operator Color32(Color c)
        {
            return new Color32(Byte(c.r), Byte(c.g), Byte(c.b), Byte(c.a));
        }

        private static byte Byte(float f) => (byte)MathF.Round(Mathf.Clamp(f, 0, 1) * 255);

        /// <summary>
        /// Prints three bytes without alpha, whereas Unity's Color32 prints RGBA with all four.
        /// </summary>
        public override string ToString() => $"({r}, {g}, {b})";
    }

    public static class Time
    {
        public static float timeScale = 1;

        /// <summary>The scaled length of this frame; inside FixedUpdate, the fixed step.</summary>
        public static float deltaTime => Engine.inFixedUpdate ? Engine.Step : Engine.frameDelta;

        public static float time => (float)Engine.time;
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        /// <summary>An int from min up to max, max excluded.</summary>
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Input
    {
        /// <summary>The accelerometer; the host sets it.</summary>
        public static Vector3 acceleration;
    }
}
