// Stand-in for UnityEngine.Rendering: the enums the game names, CommandBuffer (records its commands,
// which nothing executes on a GPU) and SortingGroup (keeps its sorting layer and order).
using System.Collections.Generic;

namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode { Off = 0, On = 1, TwoSided = 2, ShadowsOnly = 3 }

    public enum CompareFunction { Disabled = 0, Never = 1, Less = 2, Equal = 3, LessEqual = 4, Greater = 5, NotEqual = 6, GreaterEqual = 7, Always = 8 }

    public enum RenderQueue { Background = 1000, Geometry = 2000, AlphaTest = 2450, GeometryLast = 2500, Transparent = 3000, Overlay = 4000 }

    public enum CameraEvent { BeforeDepthTexture = 0, AfterDepthTexture = 1, BeforeForwardOpaque = 8, AfterForwardOpaque = 9, BeforeImageEffects = 18, AfterImageEffects = 19, AfterEverything = 20 }

    public enum GraphicsDeviceType { OpenGLES2 = 8, OpenGLES3 = 11, Metal = 16, OpenGLCore = 17, Null = 4, Vulkan = 21 }

    public partial class CommandBuffer : System.IDisposable
    {
        readonly List<string> m_Commands = new List<string>();

        public string name { get; set; } = "";

        public int sizeInBytes => m_Commands.Count;

        // What was recorded, one line a command, in order.
        internal IReadOnlyList<string> commands => m_Commands;

        public void Clear() => m_Commands.Clear();

        public void ClearRenderTarget(bool clearDepth, bool clearColor, Color backgroundColor) => ClearRenderTarget(clearDepth, clearColor, backgroundColor, 1f);

        public void ClearRenderTarget(bool clearDepth, bool clearColor, Color backgroundColor, float depth) => m_Commands.Add("ClearRenderTarget");

        public void SetRenderTarget(RenderTargetIdentifier rt) => m_Commands.Add("SetRenderTarget");

        public void SetViewProjectionMatrices(Matrix4x4 view, Matrix4x4 proj) => m_Commands.Add("SetViewProjectionMatrices");

        public void DrawMesh(Mesh mesh, Matrix4x4 matrix, Material material) => DrawMesh(mesh, matrix, material, 0, -1, null);

        public void DrawMesh(Mesh mesh, Matrix4x4 matrix, Material material, int submeshIndex, int shaderPass, MaterialPropertyBlock properties) => m_Commands.Add("DrawMesh");

        public void DrawRenderer(Renderer renderer, Material material) => m_Commands.Add("DrawRenderer");

        public void Release() => m_Commands.Clear();

        public void Dispose() => Release();
    }

    public struct RenderTargetIdentifier
    {
        public Texture texture { get; }

        public RenderTargetIdentifier(Texture tex) { texture = tex; }

        public static implicit operator RenderTargetIdentifier(Texture tex) => new RenderTargetIdentifier(tex);
        public static implicit operator RenderTargetIdentifier(RenderTexture tex) => new RenderTargetIdentifier(tex);
    }

    public sealed partial class SortingGroup : Behaviour
    {
        public int sortingLayerID { get; set; }

        public string sortingLayerName
        {
            get => SortingLayer.IDToName(sortingLayerID);
            set => sortingLayerID = SortingLayer.NameToID(value);
        }

        public int sortingOrder { get; set; }
    }
}
