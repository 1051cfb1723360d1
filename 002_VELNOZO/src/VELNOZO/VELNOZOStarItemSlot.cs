/*
 * Adds a star rating to a bag grid slot. It finds an IStarLabel on starLabelObj and forwards the
 * total and lit star counts to it. Both methods make the label visible before setting the counts.
 */
using UnityEngine;
using UnityEngine.EventSystems;
namespace VELNOZO
{
    public class VELNOZOStarItemSlot : BagGridItem {
        public GameObject starLabelObj;

        private IStarLabel _starlabel;
        /// <summary>
        /// Looked up on first access and cached. While no label is found, each access searches
        /// again and the methods skip the stars.
        /// </summary>
        public IStarLabel starLabel {
            get { 
                if(_starlabel == null) {
                    _starlabel = starLabelObj.GetComponent<IStarLabel>();
                }
                return _starlabel;
            }
        }
        /// <summary>
        /// 设置星级
        /// </summary>
        /// <param name="totalNum">总星数</param>
        /// <param name="solidNum">点亮星数</param>
        public void SetStarlabel(int totalNum, int solidNum) {
            if(starLabel != null) {
                starLabel.SetStarActive(true);
                starLabel.SetStarLabel(totalNum, solidNum);
            }       
        }

        public void InitStarItem(int totalNum, int solidNum,string icon) {
            if (starLabel != null) {
                starLabel.SetStarActive(true);
                starLabel.InitStar(totalNum, solidNum);
            }
            // The icon is set whether or not a star label exists.
            SetIcon(icon);
        }
    }
}
