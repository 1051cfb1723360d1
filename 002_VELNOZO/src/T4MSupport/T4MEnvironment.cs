/*
 * Turns on the T4M_ENVIRONMENT keyword and sets the global ambient colour and intensity while the
 * component is enabled. The colour and intensity are sent only in Awake, so later field changes do
 * not reach shaders until the object is loaded again.
 */
using UnityEngine;

namespace T4MSupport
{

    [ExecuteInEditMode]
    public class T4MEnvironment : MonoBehaviour
    {
        public Color AmbientColor = Color.white;
        [Range(0, 2)]
        public float AmbientIntensity = 1.0f;

        void Awake()
        {
            Shader.EnableKeyword("T4M_ENVIRONMENT");
            Shader.SetGlobalColor("_T4M_EnvironmentAmbientColor", AmbientColor);
            Shader.SetGlobalFloat("_T4M_EnvironmentAmbientIntensity", AmbientIntensity);
        }

        void OnEnable()
        {
            Shader.EnableKeyword("T4M_ENVIRONMENT");
        }

        void OnDisable()
        {
            Shader.DisableKeyword("T4M_ENVIRONMENT");
        }

        void OnDestroy()
        {
            Shader.DisableKeyword("T4M_ENVIRONMENT");
        }

    }

}
