/*
 * A MaskableGraphic that clears its mesh on every rebuild, so it draws nothing while keeping a
 * Graphic's rect and masking.
 */
using UnityEngine;
using UnityEngine.UI;

namespace VELNOZO
{

    /// <summary>
    /// 矩形
    /// </summary>
    [RequireComponent(typeof(CanvasRenderer))]
    public class VELNOZORect : MaskableGraphic
    {
        protected VELNOZORect()
        {
            useLegacyMeshGeneration = false;
        }

        protected override void OnPopulateMesh(VertexHelper toFill)
        {
            toFill.Clear();
        }
    }
}
