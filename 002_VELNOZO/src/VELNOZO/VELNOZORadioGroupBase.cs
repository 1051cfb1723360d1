/*
 * Holds the item list, label colours and selected index shared by radio groups, leaving SetRadio
 * to subclasses. SetTextColor restyles the first label found under the previous and the new item
 * according to textMode. eText styles a UI Text and its Outline, eTMP a TextMeshPro text, and
 * eNone leaves the labels as they are.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace VELNOZO
{
    public abstract class VELNOZORadioGroupBase : MonoBehaviour
    {
        public Transform[] RadioItemList;
        public eTextColorMode textMode;
        public Color SelectedTextColor = Color.white;
        public Color NormalTextColor = Color.white;
        public Color SelectedTextOutlineColor = Color.white;
        public Color NormalTextOutlineColor = Color.white;
        public enum eTextColorMode
        {
            eNone,
            eText,
            eTMP
        }
        /// <summary>
        /// -1 means nothing is selected; the helpers skip negative indices, so the first selection
        /// only styles the new item.
        /// </summary>
        protected int _curSelectedIndex = -1;
        public abstract void SetRadio(int newSelection);

        public void SetTextColor(int oldSelected, int newSelected)
        {
            switch (textMode)
            {
                case eTextColorMode.eText:
                    _ChangeTextColor(oldSelected, newSelected);
                    break;
                case eTextColorMode.eTMP:
                    _ChangeTMPColor(oldSelected, newSelected);
                    break;
            }
        }

        private void _ChangeTextColor(int oldSelected, int newSelected)
        {
            if (oldSelected >= 0)
            {
                // GetComponentInChildren also checks the item itself and returns the first match
                // in its hierarchy.
                Text text = RadioItemList[oldSelected].GetComponentInChildren<Text>();
                if (text)
                {
                    text.color = NormalTextColor;
                    // The outline colour follows the text colour.
                    text.GetComponent<Outline>().effectColor = NormalTextOutlineColor;
                }
            }

            if (newSelected >= 0)
            {
                Text text = RadioItemList[newSelected].GetComponentInChildren<Text>();
                if (text)
                {
                    text.color = SelectedTextColor;
                    text.GetComponent<Outline>().effectColor = SelectedTextOutlineColor;
                }
            }
        }

        private void _ChangeTMPColor(int oldSelected, int newSelected)
        {
            if (oldSelected >= 0)
            {
                TMP_Text text = RadioItemList[oldSelected].GetComponentInChildren<TMP_Text>();
                if (text)
                {
                    // For TextMeshPro only the colour changes; the outline colours are not
                    // applied.
                    text.color = NormalTextColor;
                }
            }

            if (newSelected >= 0)
            {
                TMP_Text text = RadioItemList[newSelected].GetComponentInChildren<TMP_Text>();
                if (text)
                {
                    text.color = SelectedTextColor;
                }
            }
        }

    }
}
