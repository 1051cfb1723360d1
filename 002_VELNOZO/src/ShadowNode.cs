/*
 * Shadow quad for an entity. Init sets its sorting layer and order, scales DefaultSize and offsets
 * it locally. SetAlpha fades it through one static MaterialPropertyBlock shared by all instances,
 * which the first Init creates. OnValidate and SetRenderQueue write to the shared material, so
 * they change every renderer that uses it.
 */
using UnityEngine;
using UnityEngine.Rendering;

public class ShadowNode : MonoBehaviour
{
	public bool EnableShadow { get { return gameObject.activeSelf; } set{ gameObject.SetActive(value); } }
	public SortingGroup sortingGroup;
	public MeshRenderer meshRenderer;

	protected static MaterialPropertyBlock s_MaterialPropertyBlock;
	protected static int s_ColorNameId;

	public Vector3 DefaultSize = new Vector3(0.5f, 1.0f, 0.2f);
	public Color DefaultColor = Color.white;

	protected float m_Alpha = 1.0f;

	void OnValidate()
	{
		meshRenderer.sharedMaterial.SetColor("_Color", DefaultColor);
	}

	public void Init(int sortingLayerID, int orderInLayer, float scaleX, float scaleY, float offsetX, float offsetY)
	{
		sortingGroup.sortingLayerID = sortingLayerID;
		sortingGroup.sortingOrder = orderInLayer;

		// scaleY scales the z axis. Example: DefaultSize (0.5, 1, 0.2) with scales 2 and 3 gives
		// (1, 1, 0.6).
		Vector3 localScale = DefaultSize;
		localScale.x *= scaleX;
		localScale.z *= scaleY;
		transform.localScale = localScale;

		Vector3 localPos = transform.localPosition;
		localPos.x = offsetX;
		// Only x and y are replaced, and the existing local z is kept.
		localPos.y = offsetY;
		transform.localPosition = localPos;

		if(s_MaterialPropertyBlock == null)
		{
			s_MaterialPropertyBlock = new MaterialPropertyBlock();
			s_ColorNameId = Shader.PropertyToID("_Color");
		}
	}

	public void SetAlpha(float alpha)
	{
		m_Alpha = alpha;
		// Alpha 0 hides the renderer, alpha 1 clears the block so the material colour shows, and
		// any other value fades every channel. For example, white at 0.5 becomes (0.5, 0.5, 0.5,
		// 0.5).
		if(Mathf.Approximately(alpha, 0.0f))
		{
			meshRenderer.enabled = false;
		}
		else
		{
			meshRenderer.enabled = true;
			if (Mathf.Approximately(alpha, 1.0f))
			{
				meshRenderer.SetPropertyBlock(null);
			}
			else
			{
				// The static block is filled and applied at once, so reusing it for the next
				// instance does not change this renderer. It is null until some ShadowNode has run
				// Init.
				s_MaterialPropertyBlock.SetColor(s_ColorNameId, DefaultColor * m_Alpha);
				meshRenderer.SetPropertyBlock(s_MaterialPropertyBlock);
			}
		}
	}

	public void SetRenderQueue(int renderQueue, int zTest)
	{
		if (meshRenderer != null)
		{
			meshRenderer.sharedMaterial.renderQueue = renderQueue;
			meshRenderer.sharedMaterial.SetFloat(CustomShaders.ShaderHelper.propID_ZTest, zTest);
		}
	}
}
