/*
 * Cycles a global shader texture through the m_GlobalTexture frames, one frame every m_FrameTime
 * seconds, and toggles an optional keyword with the component's enabled state. Disabling or
 * destroying the component also clears the global texture.
 */
using UnityEngine;

public class GlobalTextureSequenceAnimation : MonoBehaviour
{
    public Texture2D[] m_GlobalTexture;
    public string m_GlobalTextureName;
    public string m_Keyword;
    public float m_FrameTime;
    protected float   m_TimePassed;

    protected int m_GlobalTextureNameID;

    protected int m_FrameIndex;

    void Awake()
    {
        // The property ID is cached once here, so changing m_GlobalTextureName later has no
        // effect.
        m_GlobalTextureNameID = Shader.PropertyToID(m_GlobalTextureName);
    }

    void OnEnable()
    {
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

    void Update()
    {
        m_TimePassed += Time.deltaTime;
        if (m_TimePassed < m_FrameTime)
        {
            return;
        }

        // Leftover time past m_FrameTime is dropped, and wrapping happens before indexing, so with
        // three frames the sequence is 0, 1, 2, 0.
        m_TimePassed = 0;
        if (m_FrameIndex >= m_GlobalTexture.Length)
        {
            m_FrameIndex = 0;
        }
        Shader.SetGlobalTexture(m_GlobalTextureNameID, m_GlobalTexture[m_FrameIndex ++]);

    }


    
}
