/*
 * Names the predefined spawn pools and the calls an attachment asset takes while pooled: renderer
 * layer, visibility, restoring renderers, keyword toggles and despawn.
 */
using UnityEngine;

namespace PoolSystem
{
    public static class PreDefinedSpawnPools
    {
        /// <summary>
        /// Const strings are copied into callers at compile time, so changing one needs every
        /// referencing assembly rebuilt.
        /// </summary>
        public const string ClientDropObject = "[Pool]ClientDropObject";
        public const string ShadowNode = "[Pool]ShadowNode";
        public const string HUDText = "[Pool]HUDText";
        public const string HUDHeadOver = "[Pool]HUDHeadOver";
        public const string Effects = "[Pool]GameEffect";
        public const string Attachments = "[Pool]Attachments";
        public const string FlowObjects = "[Pool]FlowObjects";
    }

    public interface IAttachmentPooledAsset
    {
        void SetRendererLayer(int layer);
        void SetRendererEnable(bool flag);
        void RestoreRenderers(bool resetMaterialBlock);
        void Despawn();
        void SetMaterialKeyword(string keyword, bool flag);
    }
}
