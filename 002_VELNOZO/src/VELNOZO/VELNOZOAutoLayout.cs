/*
 * Places a popup panel (self_transform) beside an item at screen position pos, on the side facing
 * the screen center, using the quadrant from GetQuadrant. It then shifts the panel vertically to
 * keep it on screen. Sizes are scaled by VELNOZOManager.Instance.CanvasScaleValue.
 * AutoLayoutByPosition keeps the panel's anchors and moves it by edge offsets from its current
 * centre. AutoLayoutByAnchor instead moves the anchors and pivot to the panel corner nearest the
 * item, so setting position places that corner directly. With IsShowLinkPanel set, right-hand
 * placements move further left.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;

namespace VELNOZO
{
    public class VELNOZOAutoLayout : MonoBehaviour
    {
        public enum eLayoutType
        {
            eAuto,
            eCenter,
            eFix
        }

        public eLayoutType layoutType;
        public RectTransform parent_transform;
        public RectTransform self_transform;
        public Vector3 fixPosition;
        /// <summary>
        /// 槽位宽度
        /// </summary>
        public float slotItemWidth = 94;
        public float slotItemHeight = 94;
        public bool IsShowLinkPanel = true;
        public float linkPanelWidth = 220 ;

        public float IconWidth = 94;
        public float IconHeight = 94;
        public float LayoutSize = 220;
        void Start()
        {
        }

        /// <summary>
        /// Moves the panel's pivot onto the parent's pivot in world space.
        /// </summary>
        public void LocateAtCenter()
        {
            self_transform.position = parent_transform.position;
        }

        /// <summary>
        /// Treats the panel's current position as its centre. Each branch computes the offset that
        /// brings one panel edge onto the opposite item edge, then applies it to the centre.
        /// Positions are compared with Screen.height, so pos is taken in screen pixels.
        /// </summary>
        public void AutoLayoutByPosition(Vector3 pos)
        {
            float rateW = VELNOZOManager.Instance.CanvasScaleValue.x;
            float rateH =  VELNOZOManager.Instance.CanvasScaleValue.y;

            float suggestPanelWidth = self_transform.sizeDelta.x * rateW;
            float suggestPanelHeight = self_transform.sizeDelta.y * rateH;

            Vector3 old = self_transform.position;
            float itemWidth = (IconWidth) * rateW;
            float itemHeight = (IconHeight) * rateW;
            //item 4个点
            float left = pos.x - itemWidth * 0.5f;
            float right = pos.x + itemHeight * 0.5f;
            float bottom = pos.y - itemWidth * 0.5f;
            float top = pos.y + itemHeight * 0.5f;


            int quadrant = GetQuadrant(pos);
            float x = 0;
            float y = 0;
            // Extra leftward shift for the linked panel, used only in quadrants 1 and 2.
            float dev = (IsShowLinkPanel ? LayoutSize : 0) * rateW;
            // Example for quadrant 0: an item right edge of 500 and a panel half width of 200 put
            // the panel's centre x at 700, so its left edge meets the item.
            if (quadrant == 0)
            {
                //左下
                float a = right;
                float b = bottom;

                float A = old.x - suggestPanelWidth / 2;
                float B = old.y - suggestPanelHeight / 2;

                float deltaX = a - A;
                float deltaY = b - B;

                x = old.x + deltaX;
                y = old.y + deltaY;

                // If the top edge passes Screen.height, the panel is pulled down by the excess:
                // height 1080, half panel 300 and y 900 give d 120 and y 780.
                if (y + suggestPanelHeight / 2 > (Screen.height))
                {
                    float d = y + suggestPanelHeight / 2 - (Screen.height);
                    y -= d;
                }
            }

            if (quadrant == 1)
            {
                //右下
                float a = left;
                float b = bottom;


                float A = old.x + suggestPanelWidth / 2;
                float B = old.y - suggestPanelHeight / 2;

                float deltaX = a - A;
                float deltaY = b - B;

                x = old.x + deltaX - dev;
                y = old.y + deltaY;

                if (y + suggestPanelHeight / 2 > (Screen.height))
                {
                    float d = (y + suggestPanelHeight / 2) - (Screen.height);
                    y -= d;
                }
            }

            if (quadrant == 2)
            {
                //右上
                float a = left;
                float b = top;


                float A = old.x + suggestPanelWidth / 2;
                float B = old.y + suggestPanelHeight / 2;

                float deltaX = a - A;
                float deltaY = b - B;

                x = old.x + deltaX - dev;
                y = old.y + deltaY;

                // In the upper quadrants the panel hangs down from the item's top, so only the
                // bottom edge is clamped, raising y to half the panel height.
                if (y < suggestPanelHeight / 2)
                {
                    float d = suggestPanelHeight / 2 - y;
                    y += d;
                }
            }

            if (quadrant == 3)
            {
                //左上
                float a = right;
                float b = top;


                float A = old.x - suggestPanelWidth / 2;
                float B = old.y + suggestPanelHeight / 2;

                float deltaX = a - A;
                float deltaY = b - B;

                x = old.x + deltaX;
                y = old.y + deltaY;

                if (y < suggestPanelHeight / 2)
                {
                    float d = suggestPanelHeight / 2 - y;
                    y += d;
                }
            }
            self_transform.position = new Vector3(x, y, old.z);
        }

        /// <summary>
        /// 槽位移动
        /// </summary>
        /// <param name="pos"></param>
        public void AutoLayoutByAnchor( Vector3 pos)
        {
            // pos is a copy, so the caller's vector is unchanged. The final position is assigned
            // to whichever corner the pivot is moved to below.
            float rateW = VELNOZOManager.Instance.CanvasScaleValue.x;
            float rateH = VELNOZOManager.Instance.CanvasScaleValue.y;

            float suggestPanelHeight = self_transform.sizeDelta.y * rateH;

            float itemWidth = (slotItemWidth) * rateW;
            float itemHeight = (slotItemHeight) * rateH;
            //item 4个点
            float left = pos.x - itemWidth * 0.5f;
            float right = pos.x + itemHeight * 0.5f;
            float bottom = pos.y - itemWidth * 0.5f;
            float top = pos.y + itemHeight * 0.5f;

            // The link panel gap uses linkPanelWidth here, while AutoLayoutByPosition uses
            // LayoutSize.
            float dev = (IsShowLinkPanel ? linkPanelWidth : 0) * rateW;
            int quadrant = GetQuadrant(pos);
            switch (quadrant)
            {
                // Bottom-left pivot placed at the item's right and bottom edges, then lowered by
                // any overflow past Screen.height.
                case 0:
                    self_transform.anchorMax = Vector2.zero;
                    self_transform.anchorMin = Vector2.zero;
                    self_transform.pivot = Vector2.zero;
                    pos.x = right;
                    pos.y = bottom;

                    if (suggestPanelHeight + pos.y > Screen.height)
                    {
                        float diff = suggestPanelHeight + pos.y - (Screen.height );
                        pos.y = pos.y - diff;
                    }
                    break;

                case 1:
                    self_transform.anchorMax = new Vector2(1, 0);
                    self_transform.anchorMin = new Vector2(1, 0);
                    self_transform.pivot = new Vector2(1, 0);

                    pos.x = left  - dev;
                    pos.y = bottom;

                    if (suggestPanelHeight + pos.y > Screen.height)
                    {
                        float diff = suggestPanelHeight + pos.y - (Screen.height );
                        pos.y = pos.y - diff;
                    }
                    break;
                case 2:
                    self_transform.anchorMax = new Vector2(1, 1);
                    self_transform.anchorMin = new Vector2(1, 1);
                    self_transform.pivot = new Vector2(1, 1);


                    // Top-right pivot at the item's left edge minus dev, 10 units below its top.
                    // If the panel's bottom would fall below 0, y is raised to exactly the panel
                    // height.
                    pos.x = left - dev;
                    pos.y = top - 10;

                    if (pos.y - suggestPanelHeight < 0)
                    {
                        float diff = suggestPanelHeight - pos.y;
                        pos.y = pos.y + diff;
                    }
                    break;
                case 3:
                    self_transform.anchorMax = new Vector2(0, 1);
                    self_transform.anchorMin = new Vector2(0, 1);
                    self_transform.pivot = new Vector2(0,1);

                    pos.x = right ;
                    pos.y = top - 10;

                    if (pos.y - suggestPanelHeight < 0)
                    {
                        float diff = suggestPanelHeight - pos.y;
                        pos.y = pos.y + diff;
                    }
                    break;

            }

            self_transform.position = pos;
        }

        /// <summary>
        /// 象限，以屏幕中心2x2划分成4个象限，分别在0，1，2，3
        /// </summary>
        /// <param name="v"></param>
        /// <returns></returns>
        private int GetQuadrant(Vector3 v)
        {
            // Integer halves: a Screen.width of 1921 gives 960.
            int half_width = (Screen.width / 2);
            int half_height = (Screen.height / 2);
            // 0 is bottom-left, 1 bottom-right, 2 top-right and 3 top-left, with y growing upward.
            // A point lying exactly on either center line matches no branch and falls through to
            // 0.
            if (v.x < half_width && v.y < half_height)
            {
                return 0;
            }
            if (v.x > half_width && v.y < half_height)
            {
                return 1;
            }
            if (v.x > half_width && v.y > half_height)
            {
                return 2;
            }
            if (v.x < half_width && v.y > half_height)
            {
                return 3;
            }
            return 0;
        }
    }
}
