/*
 * Switches between tab pages. Selecting a tab first notifies the registered callback with its
 * index, then swaps the previous tab's sprite and page out and the new ones in. Buttons and pages
 * are matched by index, so both lists need the same order and length.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
namespace VELNOZO
{
    public class VELNOZOTabView : MonoBehaviour
    {
        public Sprite selecteSprite;
        public Sprite UnSelecteSprite;
        private int _curSelectedIndex = -1;
        public List<Button> tabBtnList;
        public List<GameObject> tabBtnPageList;
        public delegate void OnTabBtnClickDelegate(int index);
        private OnTabBtnClickDelegate _onTabBtnClick;

        /// <summary>
        /// Selects tab 0 and calls any callback that was registered before Start.
        /// </summary>
        void Start()
        {
            OnTabBtnClick(0);
        }

        public void OnTabBtnClick(int index)
        {
            if (_onTabBtnClick != null)
            {
                _onTabBtnClick(index);
            }
            SetOnSelected(index);
        }
        public void SetOnClickEvent(OnTabBtnClickDelegate onTabBtnClick)
        {
            _onTabBtnClick = onTabBtnClick;
        }

        /// <summary>
        /// -1 means nothing has been selected yet. Selecting the current tab again hides its page
        /// and then shows it again. Sprites are swapped only when they are assigned.
        /// </summary>
        void SetOnSelected(int curSelectedIndex)
        {
            int lastIndex = _curSelectedIndex;
            if (lastIndex != -1)
            {
                if (UnSelecteSprite != null)
                {
                    tabBtnList[lastIndex].GetComponent<Image>().overrideSprite = UnSelecteSprite;
                }
                tabBtnPageList[lastIndex].SetActive(false);
            }
            if (selecteSprite != null)
            {
                tabBtnList[curSelectedIndex].GetComponent<Image>().overrideSprite = selecteSprite;
            }
            tabBtnPageList[curSelectedIndex].SetActive(true);
            _curSelectedIndex = curSelectedIndex;
        }

    }
}
