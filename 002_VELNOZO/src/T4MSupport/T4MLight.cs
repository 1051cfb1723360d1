/*
 * Controls the global _SCENE_DISABLE_SPEC keyword: it is turned on when this component is disabled
 * or destroyed, or by the static call, and turned off when the component wakes or is enabled.
 */
using UnityEngine;

namespace T4MSupport
{
    public class T4MLight : MonoBehaviour
    {
        const string s_Keyword = "_SCENE_DISABLE_SPEC";


        /// <summary>
        /// This can be called without MonoBehavior's instance. 
        /// </summary>
        public static void DisableLight()
        {
            Shader.EnableKeyword(s_Keyword);
        }

        void Enable_Impl()
        {
            // When this check returns true for the keyword, the keyword is left as it is rather
            // than being cleared.
            if (CustomShaders.ShaderHelper.GetEnabledKeywordOfCurrentQuality(s_Keyword))
                return;
            Shader.DisableKeyword(s_Keyword);
        }
        void Awake()
        {
            Enable_Impl();
        }

        void OnEnable()
        {
            Enable_Impl();
        }

        void OnDisable()
        {
            Shader.EnableKeyword(s_Keyword);
        }

        void OnDestroy()
        {
            Shader.EnableKeyword(s_Keyword);
        }

    }

}
