// ゲームエンジン（UnityEngine）の代役：ベクトル、回転、数学関数。
using System;

namespace UnityEngine {

    /// <summary>
    /// 3次元ベクトル
    /// </summary>
    public struct Vector3 {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z) {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        /// <summary>(0, 0, 0)</summary>
        public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }

        /// <summary>(1, 1, 1)</summary>
        public static Vector3 one { get { return new Vector3(1f, 1f, 1f); } }

        /// <summary>
        /// Only addition and float-times-vector are defined. Unity's Vector3 also has subtraction,
        /// division and an == that tolerates tiny differences, so equality here is the exact
        /// field-by-field struct Equals.
        /// </summary>
        public static Vector3 operator +(Vector3 a, Vector3 b) {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator *(float d, Vector3 a) {
            return new Vector3(d * a.x, d * a.y, d * a.z);
        }

        public override string ToString() {
            return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z);
        }
    }

    /// <summary>
    /// 回転
    /// </summary>
    public struct Quaternion {
        public float x;
        public float y;
        public float z;
        public float w;

        public Quaternion(float x, float y, float z, float w) {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        /// <summary>回転なし</summary>
        public static Quaternion identity { get { return new Quaternion(0f, 0f, 0f, 1f); } }

        /// <summary>
        /// Z軸、X軸、Y軸の順に度で回す回転
        /// </summary>
        public static Quaternion Euler(float x, float y, float z) {
            float halfRadian = Mathf.PI / 360f;
            float cx = MathF.Cos(x * halfRadian), sx = MathF.Sin(x * halfRadian);
            float cy = MathF.Cos(y * halfRadian), sy = MathF.Sin(y * halfRadian);
            float cz = MathF.Cos(z * halfRadian), sz = MathF.Sin(z * halfRadian);
            return new Quaternion(
                cy * sx * cz + sy * cx * sz,
                sy * cx * cz - cy * sx * sz,
                cy * cx * sz - sy * sx * cz,
                cy * cx * cz + sy * sx * sz);
        }
    }

    /// <summary>
    /// 数学関数
    /// </summary>
    public static class Mathf {
        /// <summary>円周率</summary>
        public const float PI = MathF.PI;

        public static float Sin(float f) {
            return MathF.Sin(f);
        }
    }
}
