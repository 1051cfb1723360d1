/*
 * Masks by disabling the Canvas components under this object and keeps their earlier enabled flags
 * in a parallel list, so unmask can restore them.
 */
using System.Collections.Generic;
using UnityEngine;

namespace VELNOZO
{
    public class GUIMaskByCanvasActive : GUIMaskBase
    {
        public Canvas[] currentMaskCanvas;
        protected List<bool> stateList;
        public override int MaskWindow(int typeVal)
        {
            int maskVal = 0;
            if (IsContainCurrentType(typeVal) && CheckState(true))
            {
                stateList = new List<bool>();
                // A fresh search runs on each mask; stateList index i holds the flag of
                // currentMaskCanvas[i].
                currentMaskCanvas = gameObject.GetComponentsInChildren<Canvas>();
                if (currentMaskCanvas != null)
                {
                    for (int i = 0; i < currentMaskCanvas.Length; i++)
                    {
                        stateList.Add(currentMaskCanvas[i].enabled);
                        currentMaskCanvas[i].enabled = false;
                    }
                }
                // Returned to the manager so it can record which bits were masked.
                maskVal = windowType;
            }
            return maskVal;
        }

        public override void UnMaskWindow(int typeVal)
        {
            if (IsContainCurrentType(typeVal) && CheckState(false))
            {
                if (currentMaskCanvas != null)
                {
                    for (int i = 0; i < currentMaskCanvas.Length; i++)
                    {
                        // A canvas destroyed while masked is skipped, and both lists are cleared
                        // afterward either way.
                        if (currentMaskCanvas[i] != null)
                        {
                            currentMaskCanvas[i].enabled = stateList[i];
                        }
                    }
                }
                stateList = null;
                currentMaskCanvas = null;
            }
        }
    }
}
