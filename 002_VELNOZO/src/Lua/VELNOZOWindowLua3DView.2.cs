/*
 * A Lua window for 3D scene views. When it has no UI transitions and at least one camera, showing
 * and hiding toggle the listed cameras and raycasters directly. Otherwise it falls back to the
 * base window's visibility and active handling.
 */
using System.Collections.Generic;
using UnityEngine;
using VELNOZO;
using Common;

namespace Lua
{
    public class VELNOZOWindowLua3DView: VELNOZOWindowLua, I3DGUIWidget
    {
        public List<VELNOZOWindowLua> m_Layers = new List<VELNOZOWindowLua>();

        public List<Camera> m_Cameras = new List<Camera>();
        public List<UnityEngine.UI.GraphicRaycaster> m_Raycasters = new List<UnityEngine.UI.GraphicRaycaster>();

        protected override void Awake()
        {
            base.Awake();
        }

        public override void SetVisible(bool val)
        {
            // On this path the base window state (mIsVisible, close state, pending kill) is not
            // updated. SetVisible toggles camera components, while SetActive toggles the camera
            // GameObjects.
            if (TweenUITransitionList.Count == 0 && m_Cameras.Count > 0)
            {
                //No Animation Scene Open/Close
                for (int i = 0; i < m_Cameras.Count; ++i)
                {
                    m_Cameras[i].enabled = val;
                }
                for (int i = 0; i < m_Raycasters.Count; ++i)
                {
                    m_Raycasters[i].enabled = val;
                }
            }
            else
            {
                base.SetVisible(val);
            }
        }

        public override void SetActive(bool val)
        {
            if (TweenUITransitionList.Count == 0 && m_Cameras.Count > 0)
            {
                //No Animation Scene Open/Close
                for (int i = 0; i < m_Cameras.Count; ++i)
                {
                    m_Cameras[i].gameObject.SetActive(val);
                }
                for (int i = 0; i < m_Raycasters.Count; ++i)
                {
                    m_Raycasters[i].enabled = val;
                }
            }
            else
            {
                base.SetActive(val);
            }
        }
    }
}
