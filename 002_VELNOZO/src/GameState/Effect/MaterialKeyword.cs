/*
 * Turns a shader keyword on or off according to m_flag. It acts either on the renderer's shared
 * material, which changes every renderer using that material, or globally through Shader. The
 * renderer is cached in Awake, so Awake must run before any keyword is applied.
 */
using UnityEngine;

namespace GameState.Effect
{
    public class MaterialKeyword : MonoBehaviour
    {
        protected Renderer m_renderer;

        public string m_keyword;
        public bool m_flag = false;

        void Awake()
        {
            m_renderer = GetComponent<Renderer>();
        }

        void ApplyKeyword()
        {
            if (m_flag)
            {
                m_renderer.sharedMaterial.EnableKeyword(m_keyword);
            }
            else
            {
                m_renderer.sharedMaterial.DisableKeyword(m_keyword);
            }
        }

        void ApplyGlobalKeyword()
        {
            if(m_flag)
            {
                Shader.EnableKeyword(m_keyword);
            }
            else
            {
                Shader.DisableKeyword(m_keyword);
            }
        }
    } 
}
