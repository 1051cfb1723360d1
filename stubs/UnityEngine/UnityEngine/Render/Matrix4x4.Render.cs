// Stand-in for UnityEngine.Matrix4x4 (the maths part's type): Perspective, which Camera's projection
// needs (OpenGL convention, as Unity's).
namespace UnityEngine
{
    public partial struct Matrix4x4
    {
        public static Matrix4x4 Perspective(float fov, float aspect, float zNear, float zFar)
        {
            float f = 1f / Mathf.Tan(fov * Mathf.Deg2Rad * 0.5f);
            var m = zero;
            m.m00 = f / aspect;
            m.m11 = f;
            m.m22 = (zFar + zNear) / (zNear - zFar);
            m.m23 = 2f * zFar * zNear / (zNear - zFar);
            m.m32 = -1f;
            return m;
        }
    }
}
