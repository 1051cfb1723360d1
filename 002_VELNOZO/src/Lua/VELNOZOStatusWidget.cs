/*
 * Instantiates status sub-widget prefabs as children of this widget, tracks each one by the
 * instance ID of its spawned GameObject, and destroys them one at a time or all together.
 * AddStatusWidget returns that ID. That ID is the key RemoveStatusWidget and GetWidget expect.
 * Lookups that miss log an error instead of throwing.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Lua
{
    public class VELNOZOStatusWidget : VELNOZO.VELNOZOWidgetBase
    {
        /// <summary>
        /// Keys are GameObject instance IDs, not prefab numbers, and each value is a child that
        /// this widget destroys on removal.
        /// </summary>
        Dictionary<int, VELNOZO.VELNOZOWidgetBase> StatusWidgets = new Dictionary<int, VELNOZO.VELNOZOWidgetBase>();

        public int AddStatusWidget(int index)
        {
            if (StatusWidgets.ContainsKey(index))
            {
                Debugger.LogError("Dup Status Widget index=" + index);
                return 0;
            }

            var go = GameObject.Instantiate(Resources.Load("GUI/UI/subitem/UI_" + index)) as GameObject;
            if (go.GetComponent<VELNOZO.VELNOZOWidgetBase>() == null)
            {
                Debugger.LogError("No VELNOZOWidgetBase" + go.name);
                return 0;
            }

            go.transform.parent = transform as Transform;
            go.transform.localScale = Vector3.one;
            go.transform.LocalPosition(0, 0);
            go.SetActive(true);
            var md = go.GetComponent<VELNOZO.VELNOZOWidgetBase>();
            // The prefab number is replaced by the spawned object's instance ID, so the returned
            // handle, not the argument, identifies the widget later.
            index = md.gameObject.GetInstanceID();
            StatusWidgets.Add(index, md);

            md.SetMasterElement(this);
            return md.gameObject.GetInstanceID();
        }

        public void RemoveStatusWidget(int index)
        {
            if (!StatusWidgets.ContainsKey(index))
            {
                Debugger.LogError("No Status Widget index=" + index);
                return;
            }

            var md = StatusWidgets[index];
            StatusWidgets.Remove(index);
            GameObject.Destroy(md.gameObject);
        }

        public void ClearStatusWidget()
        {
            // Destroying inside the loop leaves the dictionary unchanged, so the enumeration stays
            // valid; the dictionary is emptied only after the loop ends.
            var iter = StatusWidgets.GetEnumerator();
            while (iter.MoveNext())
            {
                var md = iter.Current;
                GameObject.Destroy(md.Value.gameObject);
            }
            StatusWidgets.Clear();
        }

        public VELNOZO.VELNOZOWidgetBase GetWidget(int index)
        {
            if (!StatusWidgets.ContainsKey(index))
            {
                Debugger.LogError("No Status Widget index=" + index);
                return null;
            }
            return StatusWidgets[index];
        }
    }
}
