/*
 * Serializable per-platform anchor override. When the running package type matches
 * platformPackageType, it turns pixel offsets into normalized anchors. It writes them either to
 * its own roots or to the RectTransform it is given. VELNOZOWindowBase.SafeAreaApply calls Apply
 * for each entry in its list.
 */
using System.Collections.Generic;
using UnityEngine;
using ApplicationSystem;

namespace VELNOZO
{
    [System.Serializable]
    public class SpecialPlatformScreenFit
    {
        /// <summary>
        /// 平台类型
        /// </summary>
        public PlatformPackageType platformPackageType;

        /// <summary>
        /// 适配节点
        /// </summary>
        public List<RectTransform> adaptationRoots;

        /// <summary>
        /// 偏移大小值
        /// </summary>
        public Vector2 anchorMinOffset;
        /// <summary>
        /// Pixel offset added to an anchorMax of 1 on each axis; negative values pull the far edge
        /// inward.
        /// </summary>
        public Vector2 anchorMaxOffset;

        /// <summary>
        /// 根据平台设置偏移
        /// </summary>
        /// <param name="rectTransform"></param>
        public void Apply(RectTransform rectTransform)
        {
            // Entries for other package types do nothing.
            if (ApplicationDefines.platformPackageType == platformPackageType)
            {
                ApplySafeAreaImp(rectTransform);
            }
        }

        internal void ApplySafeAreaImp(RectTransform rectTransform)
        {
            var offsetMin = Vector2.zero;
            // Divides by the current resolution. For example, anchorMinOffset.x 60 on a 1920-wide
            // screen gives anchorMin.x 0.03125, and anchorMaxOffset.x -60 gives anchorMax.x
            // 0.96875.
            offsetMin.x = anchorMinOffset.x / Screen.currentResolution.width;
            offsetMin.y = anchorMinOffset.y / Screen.currentResolution.height;

            var offsetMax = Vector2.one;
            offsetMax.x = offsetMax.x + anchorMaxOffset.x / Screen.currentResolution.width;
            offsetMax.y = offsetMax.y + anchorMaxOffset.y / Screen.currentResolution.height;
            if (adaptationRoots != null && adaptationRoots.Count > 0)
            {
                for (int i = 0; i < adaptationRoots.Count; i++)
                {
                    RectTransform root = adaptationRoots[i];
                    if (root != null)
                    {
                        root.anchorMin = offsetMin;
                        root.anchorMax = offsetMax;
                    }
                    else
                    {
                        // The log reads rectTransform.name, so a non-null rectTransform is needed
                        // whenever the roots contain gaps.
                        Debug.LogError($"{rectTransform.name} 窗口适配节点 {i} 为空");
                    }
                }
            }
            else if (rectTransform != null)
            {
                // Used only when no roots are listed; both axes of both anchors are replaced.
                rectTransform.anchorMin = offsetMin;
                rectTransform.anchorMax = offsetMax;
            }
        }
    }
}
