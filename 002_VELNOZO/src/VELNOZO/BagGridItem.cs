/*
 * Drives one bag grid cell's extra UI pieces: a pair of lock and unlock panels, an up icon, a bind
 * icon, a lock caption, a name label and a new flag. ClearItem empties the cell through the
 * base-class setters and these. OnPointerUp passes a click to the inherited ePointerUpDelegate,
 * but holds it back while the owning scroll view reports that it is scrolling.
 */
using UnityEngine;
using UnityEngine.UI;

namespace VELNOZO
{
    public class BagGridItem : VELNOZOSlotItemBase
    {
        /// <summary>
        /// Set at runtime, not serialized. When it is null, pointer-up goes to the delegate with no
        /// scrolling check.
        /// </summary>
        [System.NonSerialized]
        public BagScrollView scrollView;
        public GameObject lockPanel;
        public GameObject unlockPanel;
        public GameObject upIcon;
        public GameObject bindIcon;
        public Text lockText;
        public Text nameText;
        public GameObject newFlag;
        /// <summary>
        /// Starts true, and SetIsLock keeps it in step with which of the two panels is shown.
        /// </summary>
        public bool isLock = true;

        /// <summary>
        /// Shows exactly one of the two panels. True shows lockPanel and hides unlockPanel; false
        /// does the reverse. Either panel may be unassigned.
        /// </summary>
        public void SetIsLock(bool b)
        {
            isLock = b;
            if (lockPanel != null)
            {
                lockPanel.SetActive(b);
            }
            if (unlockPanel != null)
            {
                unlockPanel.SetActive(!b);
            }
        }

        public void SetUpIconActive(bool b)
        {
            if (upIcon != null)
            {
                upIcon.SetActive(b);
            }
        }

        public void SetBindIconActive(bool b)
        {
            if (bindIcon != null)
            {
                bindIcon.SetActive(b);
            }
        }

        /// <summary>
        /// Uses -1 and null for the data fields, hides the name label through SetItemName(null) and
        /// turns both icons off. The lock state and newFlag are not touched.
        /// </summary>
        public override void ClearItem()
        {
            SetSeries(-1);
            SetItemCount(-1);
            SetItemID(-1);
            SetIcon(null);
            SetItemName(null);
            SetIconQuality(-1);
            SetUpIconActive(false);
            SetBindIconActive(false);
        }

        /// <summary>
        /// Always makes the caption visible. A null text keeps the previous caption rather than
        /// clearing it.
        /// </summary>
        public void SetLockText(string text)
        {
            if (!lockText.gameObject.activeSelf)
            {
                lockText.gameObject.SetActive(true);
            }
            if (text != null)
            {
                lockText.text = text;
            }
        }

        /// <summary>
        /// Null hides the label. Any non-null string, including an empty one, shows it.
        /// </summary>
        public void SetItemName(string text)
        {
            if (nameText == null)
                return;
            if (text == null)
            {
                nameText.gameObject.SetActive(false);
                return;
            }
            nameText.gameObject.SetActive(true);
            nameText.text = text;
        }

        public void SetNewFlag(bool flag)
        {
            if (newFlag != null)
            {
                newFlag.SetActive(flag);
            }
        }

        /// <summary>
        /// Both branches send the same arguments. The only difference is that a click is dropped
        /// while scrollView.isScrolling is true.
        /// </summary>
        public override void OnPointerUp(UnityEngine.EventSystems.PointerEventData eventData)
        {
            if (scrollView != null)
            {
                if (!scrollView.isScrolling && ePointerUpDelegate != null)
                {
                    ePointerUpDelegate(eventData.clickCount, itemId, this);
                }
            }
            else
            {
                if (ePointerUpDelegate != null)
                {
                    ePointerUpDelegate(eventData.clickCount, itemId, this);
                }
            }
        }
    }
}
