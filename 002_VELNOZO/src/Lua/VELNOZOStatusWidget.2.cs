/*
 * Keeps a registry of status widget objects instantiated from a preloaded prefab table under one
 * container transform. Each one gets an increasing integer id, which callers use later to fetch,
 * destroy or clear it. Awake makes sure the container exists before any widget is added, and
 * failed adds use the same id counter as successful ones.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Lua
{
    /// <summary>
    /// 可以给物体动态添加各种自定义状态的组件
    /// </summary>
    public class VELNOZOStatusWidget : VELNOZO.VELNOZOWidgetBase
    {
        public Transform widgetContainer;
        /// <summary>
        /// Pre-incremented counter starting at zero, so the first id handed out is 1; ids are not
        /// reused after a widget is removed.
        /// </summary>
        private int m_HUDID;
        public int GetID()
        {
            return ++m_HUDID;
        }
        protected override void Awake()
        {
            base.Awake();
            // When no container was assigned in the inspector, an empty child named root is
            // created at this object's local origin with unit scale, so instantiated widgets sit
            // exactly on this object.
            if (widgetContainer == null)
            {
                GameObject container = new GameObject("root");
                widgetContainer = container.transform;
                widgetContainer.parent = transform;
                widgetContainer.localPosition = Vector3.zero;
                widgetContainer.localScale = Vector3.one;
            }
        }

        private readonly Dictionary<int, Transform> m_StatusWidgets = new Dictionary<int, Transform>();
        /// <summary>
        /// 添加新的Widget
        /// </summary>
        public int AddStatusWidget(int type)
        {
            // A missing prefab still consumes and returns a fresh id, but nothing is stored under
            // it, so GetWidget with that id returns null and RemoveStatusWidget with it does
            // nothing.
            if(PreloadResource.Instance.statusWidget[type] == null)
            {
                Debug.LogErrorFormat("AddStatusWidget {0} {1} prefabArray[type] is Null {2}", name, type, GetHashCode());
                return GetID();
            }
            var uiObject = Instantiate(PreloadResource.Instance.statusWidget[type], widgetContainer);
            int widgetHUDGuid = GetID();
            m_StatusWidgets.Add(widgetHUDGuid, uiObject);
            return widgetHUDGuid;
        }
        /// <summary>
        /// 移除Widget
        /// </summary>
        public void RemoveStatusWidget(int guid)
        {
            if (m_StatusWidgets.TryGetValue(guid, out var value))
            {
                Destroy(value.gameObject);
            }
            m_StatusWidgets.Remove(guid);
        }
        public void ClearStatusWidget()
        {
            // Each stored widget object is destroyed before the map is emptied, so ids handed out
            // earlier simply stop resolving.
            foreach (var widgetHUD in m_StatusWidgets.Values)
            {
                Destroy(widgetHUD.gameObject);
            }
            m_StatusWidgets.Clear();
        }
        
        /// <summary>
        /// 获取Widget接口类
        /// </summary>
        public VELNOZO.VELNOZOWidgetBase GetWidget(int guid)
        {
            if (m_StatusWidgets.TryGetValue(guid, out var value))
            {
                return value.GetComponent<VELNOZO.VELNOZOWidgetBase>();
            }
            return null;
        }
    }
}
