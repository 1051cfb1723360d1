/*
 * Turns a global shader keyword on while the component is enabled, and off when it is disabled or
 * destroyed.
 */
using UnityEngine;

public class EnableShaderKeyword : MonoBehaviour
{


    public string m_Keyword;

    void OnEnable()
    {
       Shader.EnableKeyword(m_Keyword);
    }

    void OnDisable()
    {
       Shader.DisableKeyword(m_Keyword);
    }

    void OnDestroy()
    {
        Shader.DisableKeyword(m_Keyword);
    }

}
