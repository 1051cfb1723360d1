/*
 * Slides a toast in from an offset of its content's height, holds it for delay seconds, slides it
 * back out, then destroys its GameObject.
 */
using UnityEngine;
using DG.Tweening;

namespace VELNOZO
{
    public class VELNOZOToast : MonoBehaviour
    {
        public float speed = 1f;
        public float delay = 1f;

        public float direction = 1f;

        public RectTransform contentRectTransform;
        public RectTransform thisRectTransform;

        public float offset;

        void Start()
        {
            thisRectTransform = GetComponent<RectTransform>();

            Vector2 t = thisRectTransform.anchoredPosition;
            // direction picks the side: 1 starts the toast one content height above its rest
            // position, and -1 one height below.
            offset = contentRectTransform.sizeDelta.y * direction;
            t.y = offset;
            thisRectTransform.anchoredPosition = t;

            // 上移，然后还原
            thisRectTransform.DOAnchorPosY(0, speed).SetSpeedBased().OnComplete(OnShowComplete);
        }

        // 最开始上移动画完成后，等待一会
        private void OnShowComplete()
        {
            // SetSpeedBased makes speed a rate in anchored units per second, so a taller toast
            // travels longer; the exit waits delay seconds before moving.
            thisRectTransform.DOAnchorPosY(offset, speed).SetDelay(delay).SetSpeedBased().OnComplete(OnHideComplete);
        }


        // 下移动画完成后，销毁游戏物体
        private void OnHideComplete()
        {
            GameObject.DestroyImmediate(gameObject);
        }
    }
}
