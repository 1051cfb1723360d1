/*
 * Masks by shrinking this object's local scale to zero and restores the cached scale on unmask.
 */
using UnityEngine;

namespace VELNOZO
{
    public class GUIMaskByScale : GUIMaskBase
    {
        protected Vector3 cacheScale;
        public override int MaskWindow(int typeVal)
        {
            int maskVal = 0;
            if (IsContainCurrentType(typeVal) && CheckState(true))
            {
                cacheScale = transform.localScale;
                transform.localScale = Vector3.zero;
                maskVal = windowType;
            }
            return maskVal;
        }

        public override void UnMaskWindow(int typeVal)
        {
            if (IsContainCurrentType(typeVal))
            {
                if (CheckState(false))
                {
                    // Only a real change back to unmasked restores the scale, and cacheScale holds
                    // the value saved by the most recent mask.
                    transform.localScale = cacheScale;
                }
            }
        }
    }
}
