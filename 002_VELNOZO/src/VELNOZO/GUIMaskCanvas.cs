/*
 * Masks each Canvas under this object by moving its GameObject onto outUILayer and turning off any
 * GraphicRaycaster on that same object, so the canvas takes no pointer input. Unmask puts layers
 * back by list index and restores raycaster flags by instance ID, then drops all saved state.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace VELNOZO
{
    public class GUIMaskCanvas : GUIMaskBase
    {
        protected const int uiLayer = 5;
        protected const int outUILayer = 21;

        public Canvas[] currentMaskCanvas;
        
        List<int> orgLayerList;
        /// <summary>
        /// Saved raycaster enabled flags are keyed by GetInstanceID, because not every canvas has a
        /// raycaster and a plain list would lose alignment with the canvases.
        /// </summary>
        Dictionary<int, bool> casterDic;
        public override int MaskWindow(int typeVal)
        {
            int maskVal = 0;
            if (IsContainCurrentType(typeVal) && CheckState(true))
            {
                orgLayerList = new List<int>();
                casterDic = new Dictionary<int, bool>();
                currentMaskCanvas = gameObject.GetComponentsInChildren<Canvas>();
                if (currentMaskCanvas != null)
                {
                    for (int i = 0; i < currentMaskCanvas.Length; i++)
                    {
                        // orgLayerList[i] matches currentMaskCanvas[i]. Only the canvas's own
                        // GameObject changes layer; its children keep theirs.
                        orgLayerList.Add(currentMaskCanvas[i].gameObject.layer);
                        currentMaskCanvas[i].gameObject.layer = outUILayer;
                        var graphicRaycaster = currentMaskCanvas[i].gameObject.GetComponent<GraphicRaycaster>();
                        if (graphicRaycaster != null)
                        {
                            casterDic[graphicRaycaster.GetInstanceID()] = graphicRaycaster.enabled;
                            graphicRaycaster.enabled = false;
                        }                        
                    }
                }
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
                        if (currentMaskCanvas[i] != null)
                        {
                            currentMaskCanvas[i].gameObject.layer = orgLayerList[i];

                            var graphicRaycaster = currentMaskCanvas[i].gameObject.GetComponent<GraphicRaycaster>();
                            if (graphicRaycaster != null)
                            {                                
                                var id = graphicRaycaster.GetInstanceID();
                                // A raycaster missing from the saved flags, such as one added
                                // after masking, is turned on.
                                bool enable = true;
                                if (casterDic.ContainsKey(id))
                                {                
                                    enable = casterDic[graphicRaycaster.GetInstanceID()];
                                }
                                graphicRaycaster.enabled = enable;
                            }
                        }
                    }
                }
                // All saved state is dropped so that the next mask captures fresh values.
                orgLayerList = null;
                casterDic = null;

                currentMaskCanvas = null;
            }
        }
    }
}
