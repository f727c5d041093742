// Stand-in for XNA Framework 3.1, written from the game's callers: the math types it uses.
// Matrix work is handed to System.Numerics, which uses the same row-vector, right-handed layout.
using System;

namespace Microsoft.Xna.Framework
{
    public static class MathHelper
    {
        public const float PiOver2 = (float)(Math.PI / 2.0);
    }

    public struct Vector2
    {
        public float X;
        public float Y;

        public Vector2(float x, float y)
        {
            X = x;
            Y = y;
        }
    }

    /// <summary>
    /// Public fields X, Y and Z, so XmlSerializer writes them in the save file.
    /// </summary>
    public struct Vector3
    {
        public float X;
        public float Y;
        public float Z;

        public static Vector3 Zero
        {
            get { return new Vector3(0, 0, 0); }
        }

        public static Vector3 Up
        {
            get { return new Vector3(0, 1, 0); }
        }

        public Vector3(float value)
        {
            X = value;
            Y = value;
            Z = value;
        }

        public Vector3(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        internal System.Numerics.Vector3 ToNumerics()
        {
            return new System.Numerics.Vector3(X, Y, Z);
        }
    }

    public struct Vector4
    {
        public float X;
        public float Y;
        public float Z;
        public float W;

        public Vector4(float x, float y, float z, float w)
        {
            X = x;
            Y = y;
            Z = z;
            W = w;
        }
    }

    public struct Rectangle
    {
        public int X;
        public int Y;
        public int Width;
        public int Height;

        public Rectangle(int x, int y, int width, int height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }
    }

    public struct Matrix
    {
        /// <summary>
        /// The elements are private in this stub, whereas XNA's Matrix has public fields M11 to
        /// M44. Callers here can only build and multiply matrices.
        /// </summary>
        private System.Numerics.Matrix4x4 value;

        private Matrix(System.Numerics.Matrix4x4 value)
        {
            this.value = value;
        }

        public static Matrix Identity
        {
            get { return new Matrix(System.Numerics.Matrix4x4.Identity); }
        }

        public static Matrix CreateLookAt(Vector3 cameraPosition, Vector3 cameraTarget, Vector3 cameraUpVector)
        {
            return new Matrix(System.Numerics.Matrix4x4.CreateLookAt(
                cameraPosition.ToNumerics(), cameraTarget.ToNumerics(), cameraUpVector.ToNumerics()));
        }

        public static Matrix CreatePerspectiveFieldOfView(float fieldOfView, float aspectRatio,
                                                          float nearPlaneDistance, float farPlaneDistance)
        {
            return new Matrix(System.Numerics.Matrix4x4.CreatePerspectiveFieldOfView(
                fieldOfView, aspectRatio, nearPlaneDistance, farPlaneDistance));
        }

        public static Matrix CreateTranslation(Vector3 position)
        {
            return new Matrix(System.Numerics.Matrix4x4.CreateTranslation(position.ToNumerics()));
        }

        public static Matrix CreateTranslation(float xPosition, float yPosition, float zPosition)
        {
            return new Matrix(System.Numerics.Matrix4x4.CreateTranslation(xPosition, yPosition, zPosition));
        }

        public static Matrix CreateRotationX(float radians)
        {
            return new Matrix(System.Numerics.Matrix4x4.CreateRotationX(radians));
        }

        public static Matrix CreateRotationY(float radians)
        {
            return new Matrix(System.Numerics.Matrix4x4.CreateRotationY(radians));
        }

        public static Matrix CreateRotationZ(float radians)
        {
            return new Matrix(System.Numerics.Matrix4x4.CreateRotationZ(radians));
        }

        public static Matrix CreateScale(float scale)
        {
            return new Matrix(System.Numerics.Matrix4x4.CreateScale(scale));
        }

        public static Matrix operator *(Matrix matrix1, Matrix matrix2)
        {
            return new Matrix(matrix1.value * matrix2.value);
        }
    }
}
