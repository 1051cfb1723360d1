/*
 * Shows or hides an arrow object from the ScrollRect's vertical normalized position and from how
 * far the content has moved. Awake caches the ScrollRect, its content and its height, hides the
 * arrow and subscribes to onValueChanged. Each scroll event then decides visibility through
 * ActiveArrow, which only touches the GameObject when the state changes.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(ScrollRect))]
public class UIScorllRectArrow : MonoBehaviour
{
    protected ScrollRect m_ScrollRect;
    public float offset = 10;
    public GameObject m_Arrow;
    protected RectTransform m_content;//滑动组件的Content  
    protected float m_ScrollRectHieght;//滑动组件的长度  
    protected bool m_IsActive;

    void Awake()
    {
        m_ScrollRect = GetComponent<ScrollRect>();
        m_ScrollRect.onValueChanged.AddListener(OnValueChanged);
        m_content = m_ScrollRect.content;
        // The height is read once here, so later size changes of the scroll view are not taken
        // into account.
        m_ScrollRectHieght = m_ScrollRect.GetComponent<RectTransform>().sizeDelta.y;
        m_Arrow.SetActive(false);//  开始时隐藏滑动箭头  
    }

    //滚动改变监听  
    private void OnValueChanged(Vector2 pos)
    {
        //没有承载内容  
        if (null == m_content)
        {
            return;
        }

        //滑动内容的长度  
        float contentLength = m_content.sizeDelta.y;
        // In a ScrollRect, y is 1 at the top and 0 at the bottom; it leaves the 0–1 range while
        // the content is over-scrolled.
        float posY = pos.y;
        //滑动范围在结尾和开头之间  
        if (posY <= 1 && posY >= 0)
        {
            //滑动内容小于活动区域  
            if (contentLength <= m_ScrollRectHieght)
            {
                ActiveArrow(false);
                return;
            }
            //已经往下滑动的长度  
            float downLength = m_content.localPosition.y;
            //剩余长度  
            float overLength = contentLength - m_ScrollRectHieght;
            //然剩余内容向上移动一点的时候就可以显示向上滑动的箭头  
            //OFFSET是根据实际美术效果设定，每移动多少的时候显示箭头  
            if (downLength > 0 && Mathf.Abs(overLength - downLength) > offset)
            {
                // The arrow shows once the content has moved up and more than offset remains
                // before the end. For example, content 500 with view 300 gives overLength 200: at
                // downLength 150 the gap of 50 exceeds an offset of 10, but at 195 the gap of 5
                // hides it.
                ActiveArrow(true);
            }
            else
            {
                ActiveArrow(false);
            }
        }
        else
        {
            // 当滑动条滑过头的时候,不需要显示箭头  
            if (posY < 0)
            {
                // A negative y means the content has been dragged past its bottom end.
                ActiveArrow(false);
                return;
            }

            //滑动内容小于活动区域  
            if (contentLength <= m_ScrollRectHieght)
            {
                ActiveArrow(false);
                return;
            }
            else
            {
                // Past the top (y above 1), the arrow shows whenever the content is longer than
                // the view.
                ActiveArrow(true);
                return;
            }
        }
    }

    protected void ActiveArrow(bool flag)
    {
        // m_IsActive starts false, which matches the arrow being hidden in Awake.
        if (m_IsActive == flag)
        {
            return;
        }

        m_IsActive = flag;
        m_Arrow.SetActive(flag);
    }
}
