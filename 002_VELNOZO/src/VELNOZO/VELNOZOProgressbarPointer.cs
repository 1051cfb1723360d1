/*
 * Moves this element horizontally to follow a progress bar, lerping its anchored x between
 * StartPositionX and EndPositionX by Value / Max.
 */
using UnityEngine;

namespace VELNOZO
{
    public class VELNOZOProgressbarPointer : MonoBehaviour
    {
        public VELNOZOProgressbar Progressbar;
        public float StartPositionX;
        public float EndPositionX;

        private RectTransform mRectTransform;
        private RectTransform mProgressbarRectTransform;


        private void Awake()
        {
            mRectTransform = GetComponent<RectTransform>();
            mProgressbarRectTransform = Progressbar.GetComponent<RectTransform>();
        }

        private void LateUpdate()
        {
            // LateUpdate reads Value after the frame's Update calls have changed it, and Lerp
            // clamps the fraction. With start -100 and end 100, a value of 25 of 100 puts x at
            // -50.
            float progress = (float)Progressbar.Value / (float)Progressbar.Max;
            Vector2 anchoredPosition = mRectTransform.anchoredPosition;
            float x = Mathf.Lerp(StartPositionX, EndPositionX, progress);
            anchoredPosition.x = x;
            mRectTransform.anchoredPosition = anchoredPosition;
        }
    }
}
