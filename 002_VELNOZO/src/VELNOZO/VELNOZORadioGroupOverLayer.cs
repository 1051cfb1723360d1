/*
 * Marks the selected item by moving one shared marker under it instead of changing the item's
 * sprite, while the base class recolours the labels.
 */
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;

namespace VELNOZO
{
    /// <summary>
    /// 选中态悬浮在物体上方，不修改Item的Sprite
    /// </summary>
    public class VELNOZORadioGroupOverLayer : VELNOZORadioGroupBase
    {
        public Transform SelectTransfrom;
        /// <summary>
        /// Child position the marker takes under its new parent, which sets its draw order among
        /// the item's children.
        /// </summary>
        public int SelectTransfromSiblingIndex;
        void Start()
        {
        }

        public void OnRadioButtonClick(int index)
        {
            SetRadio(index);
        }

        /// <summary>
        /// Select为空时不显示
        /// </summary>
        /// <param name="old_select"></param>
        /// <param name="new_select"></param>
        private void SetSelectedImage(int old_select, int new_select)
        {
            if(new_select >= 0)
            {
                Transform itemTf = RadioItemList[new_select];

                // Passing false keeps the marker's local position, rotation and scale, so it sits
                // at the same offset on every item.
                SelectTransfrom.transform.SetParent(itemTf, false);

                // Toggling the marker off and then on makes its components receive OnDisable and
                // OnEnable, even when it was already visible.
                SelectTransfrom.gameObject.SetActive(false);
                SelectTransfrom.gameObject.SetActive(true);

                SelectTransfrom.SetSiblingIndex(SelectTransfromSiblingIndex);

            }
            else
            {
                // A negative selection hides the marker.
                SelectTransfrom.gameObject.SetActive(false); 
            }
        }

        public override void SetRadio(int newSelection)
        {
            if (_curSelectedIndex == newSelection)
            {
                return;
            }

            SetTextColor(_curSelectedIndex, newSelection);
            SetSelectedImage(_curSelectedIndex, newSelection);
            _curSelectedIndex = newSelection;
        }
    }
}
