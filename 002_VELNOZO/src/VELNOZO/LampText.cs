/*
 * Wraps one scrolling line of UI text for the marquee classes. Create instantiates the prefab
 * under the strip and initialises it, and Reinit lets a pooled instance take new text. Position is
 * driven only through the left offset of its RectTransform. IsTailEnterMask checks the right
 * offset against zero, and IsLeave checks it against the parent's width.
 */
using UnityEngine;
using UnityEngine.UI;

namespace VELNOZO
{
    public class LampText : MonoBehaviour
    {
        public Text _msg;
        public RectTransform _parentRoot;

        private RectTransform _rectTransform;
        /*====================================================================*/
        public static LampText Create(RectTransform parent, GameObject msgTextPrefab, string strMsg)
        {
            GameObject lampText = GameObject.Instantiate(msgTextPrefab);
            // worldPositionStays false keeps the prefab's local layout under the new parent.
            lampText.transform.SetParent(parent,false);
            LampText text = lampText.GetComponent<LampText>();
            text.Init(parent, strMsg);
            return text;
        }
        public void Init(RectTransform parent, string strMsg)
        {
            _rectTransform = gameObject.GetComponent<RectTransform>();
            _parentRoot = parent;
            Reinit(strMsg);
        }
        public void Reinit(string strMsg)
        {
            // Two spaces are appended as a gap. The horizontal layout input is recomputed at once
            // so the text's preferred width matches the new content.
            _msg = gameObject.GetComponent<Text>();
            System.Text.StringBuilder sb = new System.Text.StringBuilder(strMsg);
            sb.Append("  ");
            _msg.text = sb.ToString();
            _msg.CalculateLayoutInputHorizontal();
        }
        //更新偏移量
        public void UpdateOffset(float moveDelta)
        {
            // Only offsetMin.x moves; negative deltas scroll left.
            Vector2 min = _rectTransform.offsetMin;
            min.x += moveDelta;
            _rectTransform.offsetMin = min;
        }
        public void SetOffset(float offset)
        {
            Vector2 min = _rectTransform.offsetMin;
            min.x = offset;
            _rectTransform.offsetMin = min;
        }
        public float GetTailOffset()
        {
            return _rectTransform.offsetMin.x + _rectTransform.rect.width;
        }
        //末端离开遮罩 
        public bool IsLeave()
        {
            // True once offsetMax.x is more than the parent's width below zero, e.g. below -800 in
            // an 800-wide strip.
            return _rectTransform.offsetMax.x + _parentRoot.rect.width < 0;
        }
        public bool IsTailEnterMask()
        {
            return _rectTransform.offsetMax.x < 0;
        }
    }
}
