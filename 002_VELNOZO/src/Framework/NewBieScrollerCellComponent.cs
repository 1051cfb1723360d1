/*
 * A guide target for reused list cells, whose window and id are assigned by SetID instead of being
 * found at Awake. SetID moves the visibility listener to the new window, unregisters under the old
 * id, and re-registers under the new id if the cell is showing. Window visibility, OnEnable and
 * OnDisable keep registration in step; every add requires a window and CanAddNewBie, and every
 * removal requires a window.
 */
using UnityEngine;
using Lua;
using VELNOZO;
using Common;

namespace Framework
{
    public class NewBieScrollerCellComponent : NewBieComponent
    {
        /// <summary>
        /// Example: a cell reused from id "a" to "b" calls OnVisible(false) while id is still "a",
        /// removing "a", then sets "b" and adds it if it is showing.
        /// </summary>
        public void SetID(VELNOZOWindowLua _win, string s)
        {
            if (m_Window != null && m_Window != _win && m_Window.m_OnVisible != null)
            {
                m_Window.m_OnVisible.RemoveListener(OnVisible);
            }
            m_Window = _win;
            if (m_Window == null)
            {
                return;
            }
            if (this.id != s)
            {
                // Must run before the id changes, because the manager removes by cmp.id.
                OnVisible(false);
            }
            this.id = s;
            // Init keeps a single OnVisible listener on the window across repeated calls.
            Init();
            if (CanAddNewBie())
            {
                AddNewBieComponent();
            }
        }

        public void Init()
        {
            if (m_Window == null)
                return;
            if (m_Window.m_OnVisible == null)
            {
                m_Window.m_OnVisible = new VELNOZOWindowBase.VisibleEvent();
            }
            m_Window.m_OnVisible.RemoveListener(OnVisible);
            m_Window.m_OnVisible.AddListener(OnVisible);
        }

        void OnDestroy()
        {
            if (m_Window != null && m_Window.m_OnVisible != null)
            {
                m_Window.m_OnVisible.RemoveListener(OnVisible);
            }
        }

        public void Awake()
        {
            Init();
        }
        
        public void OnVisible(bool flag)
        {
            if (flag && CanAddNewBie())
            {
                AddNewBieComponent();
            }
            else
            {
                RemoveNewBieComponent();
            }
        }

        void OnEnable()
        {
            if (CanAddNewBie())
            {
                AddNewBieComponent();
            }
        }

        void OnDisable()
        {
            RemoveNewBieComponent();
        }

        public void AddNewBieComponent()
        {
            // Unity's bool conversion is false for a null or destroyed window.
            if (m_Window && CanAddNewBie())
                NewBieManager.Instance.AddNewBieComponent(this);
        }

        public void RemoveNewBieComponent()
        {
            if (m_Window)
                NewBieManager.Instance.RemoveNewBieComponent(this);
        }
    }
}
