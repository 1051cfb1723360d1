/*
 * Sizes a background rectangle to fit a Text component's content. SetText stores the string,
 * writes it to the Text and marks the area dirty. LateUpdate then recomputes the background size
 * from the text's preferred width and height plus gaps. Width fitting and height fitting can each
 * be turned off, and GetContentSize reads back the current background size.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
namespace VELNOZO
{
    public class VELNOZOTextArea : MonoBehaviour
    {
        public Text mTextComp;
        private string mText;

        public float mGapX = 1.0f;
        public float mGapY = 1.0f;
        public bool mFitHorizontal = true;
        public bool mFitVertical = true;
        public float x_offset =25.0f;
        public VELNOZOWidgetBase m_WidgetBase;
        //背景的矩形
        public RectTransform mBackgroundRect;
        protected bool m_Dirty;

        private int m_chatBGID = -1;

        void Awake()
        {
            m_chatBGID = -1;
            m_WidgetBase = GetComponent<VELNOZOWidgetBase>();
        }

        void Test()
        {
            SetText(mTextComp.text);
        }
        

        public string Content
        {
            set { SetText(value); }
            get { return mText; }
        }
        public Color color
        {
            set { mTextComp.color = value; }
            get { return mTextComp.color; }
        }
        /// <summary>
        /// Only records the id; nothing in this class reads it.
        /// </summary>
        public virtual void SetDialogueBG(int chatBGID)
        {
            if (m_chatBGID != chatBGID)
            {
                m_chatBGID = chatBGID;
            }
        }

        /// <summary>
        /// The new gaps take effect at the next resize, which happens only after SetText receives a
        /// changed string.
        /// </summary>
        public virtual void SetDialogueBGParam(float gapX, float gapY, float offsetX)
        {
            mGapX = gapX;
            mGapY = gapY;
            x_offset = offsetX;
        }

        /// <summary>
        /// An unchanged string, or a missing Text component, changes nothing and schedules no
        /// resize.
        /// </summary>
        public virtual void SetText(string str)
        {
            if (mText == str || mTextComp == null)
                return;
            mText = str;
            mTextComp.text = str;
            m_Dirty = true;
        }

        public void GetContentSize(out float x, out float y)
        {
            Vector2 r = mBackgroundRect.sizeDelta;
            x = r.x;y = r.y;
        }

        protected void LateUpdate()
        {
            // The dirty flag is cleared before resizing, so several SetText calls within one frame
            // produce a single resize.
            if (!m_Dirty) return;
            m_Dirty = false;
            Vector2 s = mBackgroundRect.sizeDelta;
            if (mFitHorizontal)
            {
                var title_size = mTextComp.rectTransform.sizeDelta;

                //if  title width is smaller than discribe, keep title width.
                if (title_size.x < mTextComp.preferredWidth)
                {
                    s.x = title_size.x + x_offset;
                }
                else {
                    s.x = mTextComp.preferredWidth + mGapX;
                }
            }
            
            if (mFitVertical)
            {
                s.y = mTextComp.preferredHeight + mGapY;
            }
            mBackgroundRect.sizeDelta = s;
        }
    }
}
