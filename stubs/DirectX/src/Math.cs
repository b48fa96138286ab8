// Stand-in for Managed DirectX (Microsoft.DirectX): the vector, matrix and quaternion types that
// the 3D views compute their camera with. The maths is real (left-handed, row vectors), since the
// views read the results back.
using System;

namespace Microsoft.DirectX
{
    public struct Vector3
    {
        public float X, Y, Z;

        public Vector3(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public void Add(Vector3 v)
        {
            X += v.X;
            Y += v.Y;
            Z += v.Z;
        }

        public void Subtract(Vector3 v)
        {
            X -= v.X;
            Y -= v.Y;
            Z -= v.Z;
        }

        public void Scale(float s)
        {
            X *= s;
            Y *= s;
            Z *= s;
        }

        /// <summary>The point (x, y, z, 1) times the matrix.</summary>
        public static Vector4 Transform(Vector3 v, Matrix m)
        {
            return new Vector4(
                v.X * m.M11 + v.Y * m.M21 + v.Z * m.M31 + m.M41,
                v.X * m.M12 + v.Y * m.M22 + v.Z * m.M32 + m.M42,
                v.X * m.M13 + v.Y * m.M23 + v.Z * m.M33 + m.M43,
                v.X * m.M14 + v.Y * m.M24 + v.Z * m.M34 + m.M44);
        }

        internal static Vector3 Cross(Vector3 a, Vector3 b)
        {
            return new Vector3(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
        }

        internal static float Dot(Vector3 a, Vector3 b)
        {
            return a.X * b.X + a.Y * b.Y + a.Z * b.Z;
        }

        internal Vector3 Normalized()
        {
            float length = (float)Math.Sqrt(Dot(this, this));
            return length == 0 ? this : new Vector3(X / length, Y / length, Z / length);
        }
    }

    public struct Vector4
    {
        public float X, Y, Z, W;

        public Vector4(float x, float y, float z, float w)
        {
            X = x;
            Y = y;
            Z = z;
            W = w;
        }
    }

    public struct Quaternion
    {
        public float X, Y, Z, W;

        /// <summary>A turn by angle (radians) about axis.</summary>
        public static Quaternion RotationAxis(Vector3 axis, float angle)
        {
            Vector3 a = axis.Normalized();
            float s = (float)Math.Sin(angle / 2);
            return new Quaternion { X = a.X * s, Y = a.Y * s, Z = a.Z * s, W = (float)Math.Cos(angle / 2) };
        }
    }

    public struct Matrix
    {
        public float M11, M12, M13, M14;
        public float M21, M22, M23, M24;
        public float M31, M32, M33, M34;
        public float M41, M42, M43, M44;

        /// <summary>
        /// Internal in this stub, so only the stub itself can reach it, while Managed DirectX
        /// offers Matrix.Identity publicly.
        /// </summary>
        internal static Matrix Identity
        {
            get { return new Matrix { M11 = 1, M22 = 1, M33 = 1, M44 = 1 }; }
        }

        /// <summary>Left-handed view: the columns hold the camera's right, up and forward axes.</summary>
        public static Matrix LookAtLH(Vector3 eye, Vector3 target, Vector3 up)
        {
            Vector3 z = new Vector3(target.X - eye.X, target.Y - eye.Y, target.Z - eye.Z).Normalized();
            Vector3 x = Vector3.Cross(up, z).Normalized();
            Vector3 y = Vector3.Cross(z, x);
            return new Matrix
            {
                M11 = x.X, M12 = y.X, M13 = z.X,
                M21 = x.Y, M22 = y.Y, M23 = z.Y,
                M31 = x.Z, M32 = y.Z, M33 = z.Z,
                M41 = -Vector3.Dot(x, eye), M42 = -Vector3.Dot(y, eye), M43 = -Vector3.Dot(z, eye), M44 = 1
            };
        }

        /// <summary>Left-handed perspective projection; fieldOfViewY in radians.</summary>
        public static Matrix PerspectiveFovLH(float fieldOfViewY, float aspectRatio, float znearPlane, float zfarPlane)
        {
            float yScale = (float)(1 / Math.Tan(fieldOfViewY / 2));
            float depth = zfarPlane / (zfarPlane - znearPlane);
            return new Matrix
            {
                M11 = yScale / aspectRatio,
                M22 = yScale,
                M33 = depth, M34 = 1,
                M43 = -znearPlane * depth
            };
        }

        public static Matrix RotationQuaternion(Quaternion q)
        {
            float xx = q.X * q.X, yy = q.Y * q.Y, zz = q.Z * q.Z;
            float xy = q.X * q.Y, xz = q.X * q.Z, yz = q.Y * q.Z;
            float xw = q.X * q.W, yw = q.Y * q.W, zw = q.Z * q.W;
            return new Matrix
            {
                M11 = 1 - 2 * (yy + zz), M12 = 2 * (xy + zw), M13 = 2 * (xz - yw),
                M21 = 2 * (xy - zw), M22 = 1 - 2 * (xx + zz), M23 = 2 * (yz + xw),
                M31 = 2 * (xz + yw), M32 = 2 * (yz - xw), M33 = 1 - 2 * (xx + yy),
                M44 = 1
            };
        }
    }

    /// <summary>What a failing DirectX call throws; the stand-in's calls do not fail.</summary>
    public class DirectXException : Exception
    {
    }
}
