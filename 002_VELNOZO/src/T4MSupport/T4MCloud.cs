/*
 * Pushes the cloud texture and parameters to global shader values and switches the T4M_CLOUD
 * keyword, also in edit mode. Values are sent only on Awake and OnEnable, so changing a field
 * later takes effect only after the component is re-enabled.
 */
using UnityEngine;

namespace T4MSupport
{

    [ExecuteInEditMode]
    public class T4MCloud : MonoBehaviour
    {
        public Texture2D m_CloudTex;
        public Vector4 m_CloudParam = new Vector4(.1f, 0.1f, 0.1f, 0.1f);
        public float m_CloudWeight = 0.5f;

        void Awake()
        {
            Shader.EnableKeyword("T4M_CLOUD");
            SetParams();
        }

        void OnEnable()
        {
            Shader.EnableKeyword("T4M_CLOUD");
            SetParams();
        }

        void OnDisable()
        {
            Shader.DisableKeyword("T4M_CLOUD");
        }

        void OnDestroy()
        {
            Shader.DisableKeyword("T4M_CLOUD");
        }

        void SetParams()
        {
            Shader.SetGlobalVector("_T4M_CloudParam", m_CloudParam);
            Shader.SetGlobalFloat("_T4M_CloudWeight", m_CloudWeight);
            Shader.SetGlobalTexture("_T4M_CloudTex", m_CloudTex);
        }

    }

}
