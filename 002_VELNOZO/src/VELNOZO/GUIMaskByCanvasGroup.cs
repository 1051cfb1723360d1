/*
 * Hides a window by setting all its CanvasGroups to alpha 0 with raycast blocking off, and later
 * restores them. MaskWindow records each group's alpha and blocksRaycasts by instance ID before
 * changing them. UnMaskWindow writes the recorded values back and drops the cache. The two calls
 * must be paired, because unmasking relies on the array and dictionary filled by masking; the type
 * and state checks come from GUIMaskBase.
 */
using System.Collections.Generic;
using UnityEngine;

namespace VELNOZO
{
    /// <summary>
    /// 通过CanvasGroup透明控制的遮罩
    /// </summary>
    public class GUIMaskByCanvasGroup : GUIMaskBase
    {
        /// <summary>
        /// Per-group values saved before masking, stored in the dictionary under the group's
        /// instance ID.
        /// </summary>
        protected struct CanvasGroupCacheInfo
        {
            public float alpha;
            public bool blocksRaycasts;
        }

        protected CanvasGroup[]     m_MaskCanvasGroup;

        protected Dictionary<int, CanvasGroupCacheInfo> m_CanvasGroupStateCacheDict;

        public override int MaskWindow(int typeVal)
        {
            int returnVal = 0;

            // Returns windowType only when masking happened, and otherwise returns 0.
            if (IsContainCurrentType(typeVal) && CheckState (true))
            {
                
                m_CanvasGroupStateCacheDict = new Dictionary<int, CanvasGroupCacheInfo>();
                
                // GetComponentsInChildren includes this object and, by default, only active
                // children, and it returns an empty array rather than null when none are found.
                m_MaskCanvasGroup = gameObject.GetComponentsInChildren<CanvasGroup>();

                if (null != m_MaskCanvasGroup )
                {
                    for (int index = 0; index < m_MaskCanvasGroup.Length; ++index)
                    {
                        m_CanvasGroupStateCacheDict[m_MaskCanvasGroup[index].GetInstanceID()] = new CanvasGroupCacheInfo()
                            { alpha = m_MaskCanvasGroup[index].alpha, blocksRaycasts = m_MaskCanvasGroup[index].blocksRaycasts };
                        m_MaskCanvasGroup[index].alpha = 0;
                        m_MaskCanvasGroup[index].blocksRaycasts = false;
                    }
                }

                returnVal = windowType;
            }

            return returnVal;
        }

        public override void UnMaskWindow(int typeVal)
        {
            
            if (IsContainCurrentType(typeVal) && CheckState (false))
            {
                if (null != m_MaskCanvasGroup)
                {
                    for (int index = 0; index < m_MaskCanvasGroup.Length; ++index)
                    {
                        // Groups destroyed while the window was masked are skipped; Unity's
                        // overloaded null check finds them.
                        if (m_MaskCanvasGroup[index] == null)
                            continue;
                        CanvasGroupCacheInfo cacheInfo = m_CanvasGroupStateCacheDict[m_MaskCanvasGroup[index].GetInstanceID()];
                        m_MaskCanvasGroup[index].alpha = cacheInfo.alpha;
                        m_MaskCanvasGroup[index].blocksRaycasts = cacheInfo.blocksRaycasts;
                    }
                }

                // Clearing both lets the next MaskWindow capture fresh state, including any groups
                // added since.
                m_CanvasGroupStateCacheDict = null;
                m_MaskCanvasGroup = null;
            }
        }
    }
}
