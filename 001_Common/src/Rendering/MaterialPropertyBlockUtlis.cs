/*
 * Keeps one shared scratch MaterialPropertyBlock; it stays null until Initialize runs, and each
 * Initialize call replaces it.
 */
using UnityEngine;

namespace Rendering
{
    public static class MaterialPropertyBlockUtlis
    {
        private static MaterialPropertyBlock m_EmptyMaterialPropertyBlock;
        public static MaterialPropertyBlock emptyMaterialPropertyBlock => m_EmptyMaterialPropertyBlock;

        public static void Initialize()
        {
            m_EmptyMaterialPropertyBlock = new MaterialPropertyBlock();
        }
    }
}
