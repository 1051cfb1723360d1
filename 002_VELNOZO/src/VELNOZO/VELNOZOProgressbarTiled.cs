/*
 * Shows progress by setting a mask's width in proportion to _value / Max while keeping its height.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace VELNOZO
{
    public class VELNOZOProgressbarTiled : VELNOZOProgressbarBase
    {

        public RawImage progressImage;

        public RectTransform progressMask;

        public Vector2 MaskSize;

        protected override void Awake()
        {
            base.Awake();
            // The mask's starting width is taken as the full-bar width.
            MaskSize = progressMask.sizeDelta;
        }

        public void Start()
        {
            UpdateProgressbar();
        }

        public  override void UpdateProgressbar()
        {
            float t = (float)_value /(float)Max;

            Vector2 sizeDelta = progressMask.sizeDelta;
            // Example: Max 100, value 40 and a 300-wide mask give a width of 120.
            sizeDelta.x = (float)_value /(float)Max * MaskSize.x;
            progressMask.sizeDelta = sizeDelta;

            if (OnValueChanged != null)
            {
                // Listeners receive the text element, the fraction and ProgressTextValue.
                OnValueChanged(progressText, t, ProgressTextValue);
            }
        }
    }
}
