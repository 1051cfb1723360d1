/*
 * Holds one renderer's color property id and a start and end color, and writes a color into that
 * renderer through the caller's MaterialPropertyBlock while keeping the block's other values.
 * SetLerpColor picks a color between start and end by t, clamped to 0..1.
 */
using UnityEngine;


namespace Rendering
{
    public class MaterialPropertyBlockColor
    {
        public int nameId;

        public Color startColor;
        public Color endColor;
        public Renderer renderer;

        public void SetColor(MaterialPropertyBlock mpb, Color color)
        {
            // Unity's bool check is also false for a destroyed renderer, so the write is skipped
            // then.
            if (!renderer)
                return;
            renderer.GetPropertyBlock(mpb);
            mpb.SetColor(nameId, color);
            renderer.SetPropertyBlock(mpb);
        }

        public void SetLerpColor(MaterialPropertyBlock mpb, float t)
        {
            SetColor(mpb,Color.Lerp(startColor,endColor,t));
        }
    }
}
