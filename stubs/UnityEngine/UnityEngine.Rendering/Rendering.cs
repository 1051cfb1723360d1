// Stand-in for UnityEngine.Rendering: the enums the game names, CommandBuffer (records its commands,
// which nothing executes on a GPU) and SortingGroup (keeps its sorting layer and order).
using System.Collections.Generic;

namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode { On = 1 }

    public enum CompareFunction { LessEqual = 4, Always = 8 }

    public enum RenderQueue { Transparent = 3000 }

    public partial class CommandBuffer : System.IDisposable
    {
        /// <summary>
        /// Only each command's name is kept and its arguments are dropped; in Unity the recorded
        /// commands run when the buffer is executed.
        /// </summary>
        readonly List<string> m_Commands = new List<string>();

        public string name { get; set; } = "";

        public void Clear() => m_Commands.Clear();

        public void ClearRenderTarget(bool clearDepth, bool clearColor, Color backgroundColor, float depth) => m_Commands.Add("ClearRenderTarget");

        public void SetRenderTarget(RenderTargetIdentifier rt) => m_Commands.Add("SetRenderTarget");

        public void SetViewProjectionMatrices(Matrix4x4 view, Matrix4x4 proj) => m_Commands.Add("SetViewProjectionMatrices");

        public void DrawMesh(Mesh mesh, Matrix4x4 matrix, Material material) => DrawMesh(mesh, matrix, material, 0, -1, null);

        public void DrawMesh(Mesh mesh, Matrix4x4 matrix, Material material, int submeshIndex, int shaderPass, MaterialPropertyBlock properties) => m_Commands.Add("DrawMesh");

        public void DrawRenderer(Renderer renderer, Material material) => m_Commands.Add("DrawRenderer");

        /// <summary>
        /// Unity's Release also frees the buffer itself; here it only empties the command list.
        /// </summary>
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
