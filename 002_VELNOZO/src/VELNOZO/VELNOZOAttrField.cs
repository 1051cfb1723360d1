/*
 * Shows a numeric attribute in value and a change badge (difTransform with difImg and difValue).
 * It remembers the last shown number in CurrentValue, so each new value is compared with it. With
 * eDiff, the new value is written at once and the badge shows the signed difference with an up,
 * down or equal sprite. With eChange, the old number stays, the badge shows the new one, and after
 * DifShowDelay the new number pops in. SetCompareFloatValue sets a base silently, then animates to
 * the target; InitCompareFloatValue shows the same comparison without tweens.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.EventSystems;
using Sirenix.OdinInspector;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine.Events;

namespace VELNOZO
{
    public class VELNOZOAttrField : VELNOZOAttrFieldBase
    {
        public enum Style
        {
            eDiff,
            eChange
        }


        public Text difValue;
        public RectTransform difTransform;
        public Image difImg;
        public Sprite upSprite;
        public Sprite downSprite;
        public Sprite eqSprite;
        public Image AttrIcon;

        public float CurrentValue = 0;

        public string ValueFormat = "{0}";
        public string DifFormatEQ = "{0}";
        public string DifFormatGT = "{0}";
        public string DifFormatLS = "{0}";
        public float RepositionGapX;
        public bool Reposition = true;
        
        public Style AnimationStyle;
        public float DifShowDelay = 1f;

        private bool isRegistedCallBack;

        /// <summary>
        /// A null name hides the icon; an empty name clears the override sprite before the load
        /// call.
        /// </summary>
        public void SetAttrIcon(string iconname)
        {
            if (AttrIcon == null)
            {
                return;
            }
            if (iconname == null)
            {
                AttrIcon.gameObject.SetActive(false);
                return;
            }
            else
            {
                AttrIcon.gameObject.SetActive(true);
            }
            if (iconname == "")
            {
                AttrIcon.overrideSprite = null;
            }
            spriteLoader.LoadIconAsset(AttrIcon, iconname, false, false, true);
        }


        public void SetFloatValue(float fValue, bool animation)
        {
            switch (AnimationStyle)
            {
                case Style.eDiff:
                    SetDiffFloatValue(fValue, animation);
                    break;
                case Style.eChange:
                    SetChangeFloatValue(fValue, animation);
                    break;
                // Reached only when AnimationStyle holds neither named value; the number is then
                // written with no badge.
                default:
                    value.text = string.Format(ValueFormat, fValue);
                    break;
            }

        }

        /// <summary>
        /// The silent first call stores fBase in CurrentValue, so the animated second call compares
        /// fTarget against it. Other styles leave everything unchanged.
        /// </summary>
        public void SetCompareFloatValue(float fBase, float fTarget)
        {
            switch (AnimationStyle)
            {
                case Style.eDiff:
                    SetDiffFloatValue(fBase, false);
                    SetDiffFloatValue(fTarget, true);
                    break;
                case Style.eChange:
                    SetChangeFloatValue(fBase, false);
                    SetChangeFloatValue(fTarget, true);
                    break;
            }
        }
        public void InitCompareFloatValue(float fBase, float fTarget)
        {
            switch (AnimationStyle)
            {
                case Style.eDiff:
                    {
                        // Example: base 10 and target 15 show "10" with the up sprite and 5 in
                        // DifFormatGT. The badge stays hidden when nothing changed, or whenever
                        // eqSprite is null, even for a real change. Alpha is reset to 1 in case an
                        // earlier fade left it invisible.
                        float fValue = fTarget - fBase;
                        CurrentValue = fBase;
                        value.text = string.Format(ValueFormat, fBase);
                        if (fValue == 0 || eqSprite == null)
                        {
                            difTransform.gameObject.SetActive(false);
                            return;
                        }
                        if (fValue > 0)
                        {
                            difImg.overrideSprite = upSprite;
                            difValue.text = string.Format(DifFormatGT, Mathf.Abs(fValue));
                        }
                        else
                        {
                            difImg.overrideSprite = downSprite;
                            difValue.text = string.Format(DifFormatLS, Mathf.Abs(fValue));
                        }

                        difTransform.gameObject.SetActive(true);
                        difTransform.GetComponent<CanvasGroup>().alpha = 1;
                    }
                    break;
                // Unlike eDiff, this shows the target itself rather than the difference. It picks
                // the format by direction but always uses eqSprite.
                case Style.eChange:
                    CurrentValue = fBase;
                    value.text = string.Format(ValueFormat, CurrentValue);
                    string dif = DifFormatEQ;
                    if (fTarget - CurrentValue > 0)
                    {
                        dif = DifFormatGT;
                    }
                    else if (fTarget - CurrentValue < 0)
                    {
                        dif = DifFormatLS;
                    }
                    difImg.overrideSprite = eqSprite;
                    difValue.text = string.Format(dif, fTarget);
                    difTransform.gameObject.SetActive(true);

                    difTransform.GetComponent<CanvasGroup>().alpha = 1;
                    break;
            }
        }

        /// <summary>
        /// Example: CurrentValue 10 and fValue 15 keep "10" on screen, put 15 in the badge with
        /// DifFormatGT, and store 15; DelaySetText later writes "15". Without animation, the number
        /// is written and the badge hidden at once.
        /// </summary>
        public void SetChangeFloatValue(float fValue, bool animation)
        {
            if (!animation)
            {
                CurrentValue = fValue;
                value.text = string.Format(ValueFormat, fValue);
                difTransform.gameObject.SetActive(false);
                return;
            }

            value.text = string.Format(ValueFormat, CurrentValue);

            string dif = DifFormatEQ;
            if (fValue - CurrentValue > 0)
            {
                dif = DifFormatGT;
            }
            else if (fValue - CurrentValue < 0)
            {

                dif = DifFormatLS;
            }
            CurrentValue = fValue;
            difImg.overrideSprite = eqSprite;

            difValue.text = string.Format(dif, fValue);
            // Places the badge just right of the number, at the value text's preferred width plus
            // RepositionGapX.
            if (Reposition)
            {
                var anchor = difTransform.anchoredPosition;
                float textSize = value.preferredWidth;
                anchor.x = textSize + RepositionGapX;
                difTransform.anchoredPosition = anchor;
            }
            difTransform.gameObject.SetActive(true);
            // The badge grows horizontally from zero width. DOKill runs first so repeated calls
            // restart the tween rather than stack it.
            difTransform.localScale = new Vector3(0, 1, 1);
            difTransform.DOKill();
            difTransform.DOScale(Vector3.one, 0.25f).SetEase(Ease.OutBack);
            if (DifShowDelay > 0)
            {
                CanvasGroup cg = difTransform.GetComponent<CanvasGroup>();
                cg.alpha = 1;
                cg.DOKill();
                // The badge stays fully visible for DifShowDelay seconds, then fades out over 0.25
                // s.
                cg.DOFade(0, 0.25f).SetDelay(DifShowDelay);
                // Cancels an earlier DelaySetText so only the latest change triggers the swap; the
                // coroutine reads CurrentValue only when it fires.
                StopAllCoroutines();
                StartCoroutine(DelaySetText());
            }
        }

        /// <summary>
        /// Runs once the badge has been shown for DifShowDelay: writes the stored value and pops
        /// the value text open vertically.
        /// </summary>
        System.Collections.IEnumerator DelaySetText()
        {
            yield return new WaitForSeconds(DifShowDelay);
            value.text = string.Format(ValueFormat, CurrentValue);

            RectTransform rt = value.GetComponent<RectTransform>();
            rt.localScale = new Vector3(1, 0, 1);
            rt.DOKill();
            rt.DOScale(Vector3.one, 0.25f).SetEase(Ease.OutBack);
        }

        public void SetDiffFloatValue(float fValue, bool animation)
        {
            // The difference is taken before CurrentValue is overwritten: going from 20 to 12
            // gives -8, shown with downSprite as 8 in DifFormatLS.
            float dif = fValue - CurrentValue;
            CurrentValue = fValue;
            value.text = string.Format(ValueFormat, fValue);
            if (!animation)
            {
                difTransform.gameObject.SetActive(false);
                return;
            }
            // An unchanged value shows eqSprite only when one is assigned; otherwise the badge is
            // hidden.
            if (dif == 0 && eqSprite == null)
            {
                difTransform.gameObject.SetActive(false);
            }
            else
            {
                if (dif == 0)
                {
                    difImg.overrideSprite = eqSprite;
                    difValue.text = string.Format(DifFormatEQ, Mathf.Abs(dif));
                }
                else if (dif > 0)
                {
                    difImg.overrideSprite = upSprite;
                    difValue.text = string.Format(DifFormatGT, Mathf.Abs(dif));
                }
                else
                {
                    difImg.overrideSprite = downSprite;
                    difValue.text = string.Format(DifFormatLS, Mathf.Abs(dif));
                }
                if (Reposition)
                {
                    var anchor = difTransform.anchoredPosition;
                    float textSize = value.preferredWidth;
                    anchor.x = textSize + RepositionGapX;
                    difTransform.anchoredPosition = anchor;
                }
                difTransform.gameObject.SetActive(true);
                // Here the badge pops vertically, and its fade-out starts only when DifShowDelay
                // is positive. The value text was already written above.
                difTransform.localScale = new Vector3(1, 0, 1);
                difTransform.DOKill();
                difTransform.DOScale(Vector3.one, 0.25f).SetEase(Ease.OutBack);
                if (DifShowDelay > 0)
                {
                    CanvasGroup cg = difTransform.GetComponent<CanvasGroup>();
                    cg.alpha = 1;
                    cg.DOKill();
                    cg.DOFade(0, 0.25f).SetDelay(DifShowDelay);
                }

            }
        }
    }
}
