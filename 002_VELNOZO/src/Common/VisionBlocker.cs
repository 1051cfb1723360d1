/*
 * Fades a set of renderer properties toward their target values on Block and back toward their
 * defaults on UnBlock. Awake gathers the float and colour properties into one list, initialises
 * each one, and announces this blocker through a static event. Block and UnBlock start a fade and
 * enable the component. Update then advances the fade each frame and, once the duration has
 * passed, runs the end hooks and disables itself again.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Common
{
    public class VisionBlocker : MonoBehaviour,IVisionBlocker
    {
        public delegate void OnVisionBlockerEvent(IVisionBlocker obj);
        
        /// <summary>
        /// These events are static, so each listener sees every blocker; VisionBlockerDetector uses
        /// them to keep its count of blockers.
        /// </summary>
        public static OnVisionBlockerEvent sOnDestroyVisionBlocker;
        public static OnVisionBlockerEvent sOnAwakeVisionBlocker;
        
        public enum eState{
            None,
            Fadeout,
            Fadein
        }

        public float      m_timePass;
        public eState        m_state;
        public float m_duration = 0.5f;
        
        protected List<RendererRuntimeProperty> m_rendererRuntimeProperty;
        public List<RendererRuntimeFloat> m_rendererRuntimePropertyFloat;
        public List<RendererRuntimeColor>     m_rendererRuntimePropertyColor;


        private void Auto()
        {
            
        }

        public void Block(int hittedLayer)
        {
            // Repeated calls during a fade-out are ignored. A call during a fade-in restarts the
            // timer from zero, and with Material as the value source, the start value is read from
            // the current material.
            if(m_state == eState.Fadeout)
                return;
            m_state                    = eState.Fadeout;
            m_timePass                 = 0;
            enabled                    = true;
            for (int i = 0; i < m_rendererRuntimeProperty.Count; ++i)
            {
                m_rendererRuntimeProperty[i].OnBeforeFade(true);
            }
        }

        public void UnBlock()
        {
            if(m_state == eState.Fadein)
                return;
            m_state                    = eState.Fadein;
            m_timePass                 = 0;
            enabled                    = true;

            for (int i = 0; i < m_rendererRuntimeProperty.Count; ++i)
            {
                m_rendererRuntimeProperty[i].OnBeforeFade(false);
            }
        }

        public void Intialize()
        {
            // Floats are added before colours, so each frame the hooks run in that order.
            m_rendererRuntimeProperty = new List<RendererRuntimeProperty>();
            for (int i = 0; i < m_rendererRuntimePropertyFloat.Count; ++i)
            {
                RendererRuntimeFloat prop = m_rendererRuntimePropertyFloat[i];
                prop.DOIntialize();

                m_rendererRuntimeProperty.Add(prop);
            }

            for (int i = 0; i < m_rendererRuntimePropertyColor.Count; ++i)
            {
                RendererRuntimeColor prop = m_rendererRuntimePropertyColor[i];
                prop.DOIntialize();

                m_rendererRuntimeProperty.Add(prop);
            }
            
        }

        void Awake() {
            Intialize();
            if(sOnAwakeVisionBlocker!=null)
                sOnAwakeVisionBlocker(this);
        }

        void OnDestroy()
        {
            if(sOnDestroyVisionBlocker!=null)
                sOnDestroyVisionBlocker(this);
        }

        void Update() {
            
            if (m_rendererRuntimeProperty == null || m_state == eState.None)
            {
                enabled = false;
                return;
            }

            // Example with duration 0.5 and steady 0.2 s frames: ChangeValue gets 0, 0.4 and 0.8,
            // then m_timePass reaches 0.6 and the end hooks run, so the last interpolated value
            // can be below 1.
            if (m_timePass > m_duration)
            {
                if (m_state == eState.Fadein)
                {
                    for (int i = 0; i < m_rendererRuntimeProperty.Count; ++i)
                    {
                        m_rendererRuntimeProperty[i].OnAfterFadeIn();
                    }

                }
                else
                {
                    for (int i = 0; i < m_rendererRuntimeProperty.Count; ++i)
                    {
                        m_rendererRuntimeProperty[i].OnAfterFadeOut();
                    }
                }
                m_state = eState.None;
                enabled = false;
                
                return;
            }
            
            
            float lerp = m_timePass / m_duration;

            for (int i = 0; i < m_rendererRuntimeProperty.Count; ++i)
            {
                
                m_rendererRuntimeProperty[i].ChangeValue(lerp);
            }

            // The time step is added after the values are set, so the first frame of a fade
            // applies t = 0.
            m_timePass += Time.deltaTime;
        }
    }
}
