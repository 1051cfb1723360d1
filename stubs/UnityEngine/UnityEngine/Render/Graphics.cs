// Stand-in for UnityEngine.Graphics, GL, Gizmos, QualitySettings, RenderSettings and GeometryUtility.
// Nothing is drawn: blits and gizmos do nothing; texture copies between Texture2Ds copy their texels;
// quality and render settings are kept; frustum planes are computed.
using UnityEngine.Rendering;

namespace UnityEngine
{
    public enum AnisotropicFiltering { Disable = 0, Enable = 1, ForceEnable = 2 }

    public enum SkinWeights { OneBone = 1, TwoBones = 2, Unlimited = 255 }

    public enum FogMode { Linear = 1, ExponentialSquared = 3 }

    public static partial class Graphics
    {
        /// <summary>
        /// The Blit overloads leave dest untouched, unlike Unity, which draws source into dest,
        /// through mat when it is given.
        /// </summary>
        public static void Blit(Texture source, RenderTexture dest) { }
        public static void Blit(Texture source, RenderTexture dest, Material mat) { }
        public static void Blit(Texture source, RenderTexture dest, Material mat, int pass) { }
        public static void BlitMultiTap(Texture source, RenderTexture dest, Material mat, params Vector2[] offsets) { }

        /// <summary>
        /// This stub copies only when both textures are Texture2D and otherwise does nothing, while
        /// Unity's CopyTexture also copies render textures and other texture kinds.
        /// </summary>
        public static void CopyTexture(Texture src, Texture dst)
        {
            if (src is Texture2D s && dst is Texture2D d)
                s.CopyBlock(0, 0, System.Math.Min(s.width, d.width), System.Math.Min(s.height, d.height), d, 0, 0);
        }

        /// <summary>
        /// The element and mip arguments are ignored here, unlike Unity, which copies from and to
        /// the given slice and mip level.
        /// </summary>
        public static void CopyTexture(Texture src, int srcElement, int srcMip, int srcX, int srcY, int srcWidth, int srcHeight, Texture dst, int dstElement, int dstMip, int dstX, int dstY)
        {
            if (src is Texture2D s && dst is Texture2D d)
                s.CopyBlock(srcX, srcY, srcWidth, srcHeight, d, dstX, dstY);
        }

        /// <summary>
        /// The buffer's commands are not run here, unlike Unity, which executes them at once.
        /// </summary>
        public static void ExecuteCommandBuffer(CommandBuffer buffer) { }
    }

    public static partial class GL
    {
        public static bool invertCulling { get; set; }

        // The projection as a GPU takes it: OpenGL conventions here, so unchanged.
        public static Matrix4x4 GetGPUProjectionMatrix(Matrix4x4 proj, bool renderIntoTexture) => proj;
    }

    public static partial class Gizmos
    {
        public static Color color { get; set; } = Color.white;

        /// <summary>
        /// The Gizmos draw calls do nothing here; Unity draws them in the Scene view.
        /// </summary>
        public static void DrawLine(Vector3 from, Vector3 to) { }
        public static void DrawRay(Vector3 from, Vector3 direction) { }
        public static void DrawCube(Vector3 center, Vector3 size) { }
        public static void DrawWireCube(Vector3 center, Vector3 size) { }
        public static void DrawSphere(Vector3 center, float radius) { }
        public static void DrawWireSphere(Vector3 center, float radius) { }
        public static void DrawIcon(Vector3 center, string name, bool allowScaling) { }
    }

    public static partial class QualitySettings
    {
        static int s_Level = 2;

        // Quality levels are project settings; these are Unity's default names.
        public static string[] names { get; } = { "Very Low", "Low", "Medium", "High", "Very High", "Ultra" };

        public static int GetQualityLevel() => s_Level;

        public static void SetQualityLevel(int index) => SetQualityLevel(index, true);

        /// <summary>
        /// Only the level index changes here; Unity also switches settings such as antiAliasing and
        /// vSyncCount to those of the new level.
        /// </summary>
        public static void SetQualityLevel(int index, bool applyExpensiveChanges)
        {
            if (index >= 0 && index < names.Length)
                s_Level = index;
        }

        public static AnisotropicFiltering anisotropicFiltering { get; set; } = AnisotropicFiltering.Enable;
        public static int antiAliasing { get; set; }
        public static bool billboardsFaceCameraPosition { get; set; }
        public static float lodBias { get; set; } = 1f;
        public static int masterTextureLimit { get; set; }
        public static SkinWeights skinWeights { get; set; } = SkinWeights.TwoBones;
        public static bool softParticles { get; set; }
        public static int vSyncCount { get; set; } = 1;
    }

    public static partial class RenderSettings
    {
        public static Color ambientLight { get; set; } = new Color(0.2f, 0.2f, 0.2f, 1f);
        public static bool fog { get; set; }
        public static Color fogColor { get; set; } = Color.gray;
        public static FogMode fogMode { get; set; } = FogMode.ExponentialSquared;
        public static float fogStartDistance { get; set; }
        public static float fogEndDistance { get; set; } = 300f;
        public static Material skybox { get; set; }
    }

    public static partial class GeometryUtility
    {
        // The six planes (left, right, bottom, top, near, far) of the camera's view, facing inwards.
        public static void CalculateFrustumPlanes(Camera camera, Plane[] planes)
        {
            var c = new Vector3[8];
            int k = 0;
            foreach (var z in new[] { camera.nearClipPlane, camera.farClipPlane })
                foreach (var y in new[] { 0f, 1f })
                    foreach (var x in new[] { 0f, 1f })
                        c[k++] = camera.ViewportToWorldPoint(new Vector3(x, y, z));
            // c: 0 near-bl, 1 near-br, 2 near-tl, 3 near-tr, 4..7 the same on the far plane
            planes[0] = new Plane(c[0], c[2], c[6]);
            planes[1] = new Plane(c[1], c[5], c[7]);
            planes[2] = new Plane(c[0], c[4], c[5]);
            planes[3] = new Plane(c[2], c[3], c[7]);
            planes[4] = new Plane(c[0], c[1], c[3]);
            planes[5] = new Plane(c[4], c[6], c[7]);
        }
    }
}
