/*
 * Masks by moving this object and all its descendants onto maskLayer, saving each object's
 * previous layer so unmask can put it back.
 */
using System.Collections.Generic;
using UnityEngine;

namespace VELNOZO
{
    public class GUIMaskByLayer : GUIMaskBase
    {
        /// <summary>
        /// Layer number applied while masked; it can be set per instance.
        /// </summary>
        public int maskLayer = 21;
        protected List<GameObject> maskGoList;
        protected List<int> maskGoLayerList;
        public override int MaskWindow(int typeVal)
        {
            int maskVal = 0;
            if (IsContainCurrentType(typeVal) && CheckState(true))
            {
                maskGoList = new List<GameObject>();
                maskGoLayerList = new List<int>();
                // Includes this object's own Transform. Objects added below it after masking are
                // not recorded and keep their own layer on unmask.
                Transform[] maskTransforms = gameObject.GetComponentsInChildren<Transform>();
                if (maskTransforms != null)
                {
                    for (int i = 0; i < maskTransforms.Length; i++)
                    {
                        maskGoList.Add(maskTransforms[i].gameObject);
                        // maskGoLayerList[i] holds the original layer of maskGoList[i], because
                        // both lists are filled in the same step.
                        maskGoLayerList.Add(maskTransforms[i].gameObject.layer);
                        maskTransforms[i].gameObject.layer = maskLayer;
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
                if (maskGoList != null)
                {
                    for (int i = 0; i < maskGoList.Count; i++)
                    {
                        // Destroyed objects are skipped; the rest are restored through the shared
                        // index.
                        if (maskGoList[i] != null)
                        {
                            maskGoList[i].layer = maskGoLayerList[i];
                        }
                    }
                }
                maskGoList = null;
                maskGoLayerList = null;
            }
        }
    }
}
