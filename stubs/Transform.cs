// Stand-in for the Unity engine, not the engine itself: Transform, Vector3 and Quaternion with only
// the members that the scripts in src/ and the host call. Euler angles use Unity's order: Z, then X,
// then Y, in degrees from 0 to 360.
using System;

namespace UnityEngine
{
    public class Transform : Component
    {
        public Vector3 position;
        Quaternion Rotation = new Quaternion(0, 0, 0, 1);

        public Quaternion rotation
        {
            get { return Rotation; }
            set { Rotation = value.Normalized(); }
        }

        /// <summary>
        /// Same as rotation in this stub, since nothing has a parent; in Unity it is relative to
        /// the parent.
        /// </summary>
        public Quaternion localRotation
        {
            get { return rotation; }
            set { rotation = value; }
        }

        /// <summary>
        /// Read-only here, unlike Unity's localEulerAngles, which can be set.
        /// </summary>
        public Vector3 localEulerAngles { get { return Rotation.EulerAngles(); } }

        public Vector3 eulerAngles
        {
            get { return localEulerAngles; }
            set { Rotation = Quaternion.Euler(value); }
        }

        /// <summary>
        /// Read-only here, unlike Unity's Transform.forward, which can also be set.
        /// </summary>
        public Vector3 forward { get { return Rotation.Rotate(Vector3.forward); } }

        public void LookAt(Transform target)
        {
            LookAt(target.position);
        }

        /// <summary>Turns the forward towards the point, world up kept; a zero direction changes nothing.</summary>
        public void LookAt(Vector3 worldPosition)
        {
            Vector3 Direction = new Vector3(worldPosition.x - position.x, worldPosition.y - position.y, worldPosition.z - position.z);
            float Length = Direction.magnitude;
            if (Length > 0)
            {
                double Pitch = -Math.Asin(Direction.y / Length) * 180 / Math.PI;
                double Yaw = Math.Atan2(Direction.x, Direction.z) * 180 / Math.PI;
                Rotation = Quaternion.Euler(new Vector3((float)Pitch, (float)Yaw, 0));
            }
        }

        public void Translate(Vector3 translation)
        {
            position = position + Rotation.Rotate(translation);
        }

        public void Rotate(Vector3 eulers)
        {
            Rotation = Rotation.Multiply(Quaternion.Euler(eulers));
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
        public static Vector3 up { get { return new Vector3(0, 1, 0); } }

        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

        public static float Distance(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z).magnitude;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }
    }

    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        /// <summary>Rotates by z about Z, then x about X, then y about Y.</summary>
        internal static Quaternion Euler(Vector3 degrees)
        {
            return Axis(0, 1, 0, degrees.y).Multiply(Axis(1, 0, 0, degrees.x)).Multiply(Axis(0, 0, 1, degrees.z));
        }

        static Quaternion Axis(float ax, float ay, float az, float degrees)
        {
            double Half = degrees * Math.PI / 360;
            float Sin = (float)Math.Sin(Half);
            return new Quaternion(ax * Sin, ay * Sin, az * Sin, (float)Math.Cos(Half));
        }

        /// <summary>Unit length; an all-zero quaternion gives the identity.</summary>
        internal Quaternion Normalized()
        {
            double Length = Math.Sqrt(x * x + y * y + z * z + w * w);
            if (Length == 0)
            {
                return new Quaternion(0, 0, 0, 1);
            }
            return new Quaternion((float)(x / Length), (float)(y / Length), (float)(z / Length), (float)(w / Length));
        }

        internal Quaternion Multiply(Quaternion b)
        {
            return new Quaternion(
                w * b.x + x * b.w + y * b.z - z * b.y,
                w * b.y - x * b.z + y * b.w + z * b.x,
                w * b.z + x * b.y - y * b.x + z * b.w,
                w * b.w - x * b.x - y * b.y - z * b.z);
        }

        internal Vector3 Rotate(Vector3 v)
        {
            Quaternion Turned = Multiply(new Quaternion(v.x, v.y, v.z, 0)).Multiply(new Quaternion(-x, -y, -z, w));
            return new Vector3(Turned.x, Turned.y, Turned.z);
        }

        internal Vector3 EulerAngles()
        {
            double X = x, Y = y, Z = z, W = w;
            double Sin = -2 * (Y * Z - W * X);
            double Pitch, Yaw, Roll;
            if (Math.Abs(Sin) < 0.999999)
            {
                Pitch = Math.Asin(Sin);
                Yaw = Math.Atan2(2 * (X * Z + W * Y), 1 - 2 * (X * X + Y * Y));
                Roll = Math.Atan2(2 * (X * Y + W * Z), 1 - 2 * (X * X + Z * Z));
            }
            else
            {
                // Gimbal lock: the turn about Z folds into the one about Y.
                Pitch = Math.Sign(Sin) * Math.PI / 2;
                Yaw = Math.Atan2(2 * (W * Y - X * Z), 1 - 2 * (Y * Y + Z * Z));
                Roll = 0;
            }
            return new Vector3(Degrees(Pitch), Degrees(Yaw), Degrees(Roll));
        }

        static float Degrees(double radians)
        {
            double Angle = radians * 180 / Math.PI % 360;
            return (float)(Angle < 0 ? Angle + 360 : Angle);
        }
    }
}
