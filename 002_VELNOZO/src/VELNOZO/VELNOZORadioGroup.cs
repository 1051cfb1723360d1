/*
 * Keeps one item of RadioItemList selected by giving it selecteSprite as an override sprite,
 * restoring the previous item's sprite and recolouring both labels through the base class. Click
 * handlers pass the item index to OnRadioButtonClick.
 */
using UnityEngine;
using UnityEngine.UI;

namespace VELNOZO
{
    public class VELNOZORadioGroup : VELNOZORadioGroupBase
    {
        public Sprite selecteSprite;

        void Start()
        {
        }

        public void OnRadioButtonClick(int index)
        {
            SetRadio(index);
        }

        /// <summary>
        /// 用图片显示选中项
        /// </summary>
        /// <param name="oldSelected"></param>
        /// <param name="newSelected"></param>
        public void ChangeSprite(int oldSelected, int newSelected)
        {
            if (oldSelected >= 0)
            {
                // Clearing overrideSprite shows the item's own sprite again.
                RadioItemList[oldSelected].GetComponent<Image>().overrideSprite = null;
            }
            if (newSelected >= 0)
            {
                RadioItemList[newSelected].GetComponent<Image>().overrideSprite = selecteSprite;
            }
        }

        public override void SetRadio(int newSelection)
        {
            // Re-selecting the current item changes nothing.
            if (_curSelectedIndex == newSelection)
            {
                return;
            }
            ChangeSprite(_curSelectedIndex, newSelection);
            SetTextColor(_curSelectedIndex, newSelection);
            _curSelectedIndex = newSelection;
        }
    }
}
