/*
 * Blinks every Renderer on this object and its children, keeping them visible for enableTime
 * seconds and hidden for disableTime seconds in turn.
 */
using UnityEngine;

namespace Common
{
    public class RendererEnableToggle : MonoBehaviour
    {
        public bool isRendererEnabled;

        public float enableTime = 1;

        public float disableTime = 1;

        private Renderer[] m_Renderers;

        private float m_PassTime;

        /// <summary>
        /// Renderers are gathered once here, so ones added later are not toggled; the starting
        /// state comes from isRendererEnabled.
        /// </summary>
        private void Awake()
        {
            m_Renderers = GetComponentsInChildren<Renderer>();
            ToggleEnable();
        }

        private void ToggleEnable()
        {
            if(m_Renderers != null)
            {
                for(var i = 0; i < m_Renderers.Length; ++i)
                {
                    m_Renderers[i].enabled = isRendererEnabled;
                }
            }
        }

        private void Update()
        {
            // The timer resets to zero on each switch, dropping the overshoot. With enableTime 1
            // and 20 ms frames, the renderers turn off on the first frame after 1 s has passed.
            if (isRendererEnabled)
            {
                m_PassTime += Time.deltaTime;
                if(m_PassTime > enableTime)
                {
                    isRendererEnabled = false;
                    m_PassTime = 0;
                    ToggleEnable();
                }
            }
            else
            {
                m_PassTime += Time.deltaTime;
                if (m_PassTime > disableTime)
                {
                    isRendererEnabled = true;
                    m_PassTime = 0;
                    ToggleEnable();
                }
            }
        }
    }
}
