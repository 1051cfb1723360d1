/*
 * A RawImage that can draw through a soft mask sprite. When m_MaskSprite is set, Awake swaps in a
 * material looked up from GUIConfig by the mask texture's name, and UpdateMaterial binds the mask
 * texture to it. OnPopulateMesh builds one quad that carries the image UVs in the first channel
 * and the mask sprite's UVs in the second. With no mask sprite the component draws as a plain
 * RawImage.
 */
using UnityEngine;
using UnityEngine.UI;
using CustomShaders;
using VELNOZO;

[AddComponentMenu("UI/UIEffect/MaskRawImage", 200)]
public class VELNOZOMaskRawImage : RawImage
{

    [SerializeField] public Sprite m_MaskSprite;
    protected void Awake()
    {
        // Without m_MaskSprite there is no soft-mask material to look up, so the default
        // material is kept.
        if (m_MaskSprite == null)
        {
            return;
        }
        SoftMaskMat softMat = GUIConfig.Instance.GetSoftMaskMat(m_MaskSprite.texture.name);
        if (softMat != null)
        {
            m_Material = softMat.uiMaskMat;
        }
    }
    protected override void UpdateMaterial()
    {
        base.UpdateMaterial();

        // m_Material can still be null when Awake found no soft-mask material, so both values are
        // checked.
        if (m_MaskSprite != null && m_Material != null)
        {
            m_Material.SetTexture(ShaderHelper.propID_SoftMask, m_MaskSprite.texture);
        }
    }

    private static readonly Vector4 s_DefaultTangent = new Vector4(1f, 0f, 0f, -1f);
    private static readonly Vector3 s_DefaultNormal = Vector3.back;

    protected override void OnPopulateMesh(VertexHelper toFill)
    {
        if (m_MaskSprite != null)
        {
            Texture tex = mainTexture;
            // The mesh is cleared before the texture check, so a mask with no main texture draws
            // nothing.
            toFill.Clear();
            if (tex != null)
            {
                var v = GetPixelAdjustedRect();

                var outer = new Vector4(v.x, v.y, v.x + v.width, v.y + v.height);

                // texelSize is one over the texture size, so tw is normally 1 (256 × 1/256), and
                // the UVs equal the uvRect corners.
                float tw = tex.width * tex.texelSize.x;
                float th = tex.height * tex.texelSize.y;
                var r = uvRect;
                var umin = r.xMin * tw;
                var vmin = r.yMin * th;
                var umax = r.xMax * tw;
                var vmax = r.yMax * th;

                var maskUVs = m_MaskSprite.uv;

                // Vertices go bottom-left, top-left, top-right, bottom-right. Each vertex takes a
                // fixed entry of the sprite's uv array, and the two triangles below index the
                // vertices in this order.
                toFill.AddVert(new Vector3(outer.x, outer.y), color, new Vector2(umin, vmin), maskUVs[2], s_DefaultNormal, s_DefaultTangent);
                toFill.AddVert(new Vector3(outer.x, outer.w), color, new Vector2(umin, vmax), maskUVs[0], s_DefaultNormal, s_DefaultTangent);
                toFill.AddVert(new Vector3(outer.z, outer.w), color, new Vector2(umax, vmax), maskUVs[1], s_DefaultNormal, s_DefaultTangent);
                toFill.AddVert(new Vector3(outer.z, outer.y), color, new Vector2(umax, vmin), maskUVs[3], s_DefaultNormal, s_DefaultTangent);

                toFill.AddTriangle(0, 1, 2);
                toFill.AddTriangle(2, 3, 0);
            }
        }
        else
        {
            base.OnPopulateMesh(toFill);
        }
    }
}
