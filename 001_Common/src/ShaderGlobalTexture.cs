/*
 * Publishes an inspector-assigned texture as a global shader texture, and optionally turns on a
 * global shader keyword, for as long as this component is enabled; disabling or destroying it
 * clears the texture and turns the keyword off.
 */
using UnityEngine;

public class ShaderGlobalTexture:MonoBehaviour
{
	public Texture2D m_GlobalTexture;
	public string m_GlobalTextureName;
	public string m_Keyword;

	protected int m_GlobalTextureNameID;

	void Awake()
	{
		// Awake runs before OnEnable, so the property ID is ready for the first OnEnable.
		m_GlobalTextureNameID = Shader.PropertyToID(m_GlobalTextureName);
	}

	void Start()
	{
		Shader.SetGlobalTexture(m_GlobalTextureNameID, m_GlobalTexture);
	}

	void OnEnable()
	{
		Shader.SetGlobalTexture(m_GlobalTextureNameID, m_GlobalTexture);
		if (!string.IsNullOrEmpty(m_Keyword))
		{
			Shader.EnableKeyword(m_Keyword);
		}
	}

	void OnDisable()
	{
		if (!string.IsNullOrEmpty(m_Keyword))
		{
			Shader.DisableKeyword(m_Keyword);
		}
		
		// The global cleared here is set again by OnEnable when the component is re-enabled.
		Shader.SetGlobalTexture(m_GlobalTextureNameID, null);
	}
	void OnDestroy()
	{
		if (!string.IsNullOrEmpty(m_Keyword))
		{
			Shader.DisableKeyword(m_Keyword);
		}

		Shader.SetGlobalTexture(m_GlobalTextureNameID, null);
	}


}
