/*
 * Shows a progress value as the fill amount of an image, and lets callers swap its sprite,
 * including a sprite for the full state.
 */
using UnityEngine;
using UnityEngine.UI;

namespace VELNOZO
{
    /// <summary>
    /// UGUI进度条组件
    /// </summary>
    public class VELNOZOProgressbar : VELNOZOProgressbarBase
    {

        [SerializeField]
        private Image progressImage;

        [SerializeField]
        public Sprite progressSprite;

        [SerializeField]
        public Sprite fullSprite;

        protected override void Awake()
        {
            base.Awake();
        }

        protected void Start()
        {
            // Draws the value once at start, so the fill is correct before any later update.
            UpdateProgressbar();
        }

        public override void UpdateProgressbar()
        {
            //更新百分比
            float newValue = (float)_value / (float)Max;
            // Fill is _value divided by Max, so 30 of 120 gives 0.25; the same ratio is passed to
            // OnValueChanged together with the text fields from the base class.
            progressImage.fillAmount = (float)_value / (float)Max;
            if (OnValueChanged != null)
            {
                OnValueChanged.Invoke(progressText, newValue, ProgressTextValue);
            }
        }

        public void SetFullMode(bool b)
        {
            // Full mode switches only when both sprites are assigned.
            if (fullSprite == null || progressSprite == null)
            {
                return;
            }

            if (b)
            {
                progressImage.overrideSprite = fullSprite;
            }
            else
            {
                progressImage.overrideSprite = progressSprite;
            }
        }

        public void SetProgressImage(Sprite sp)
        {
            progressImage.overrideSprite = sp;
        }
    }
}
