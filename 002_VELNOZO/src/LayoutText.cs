/*
 * A UI Text that resizes its RectTransform to fit its text whenever the text changes: the height
 * follows the preferred height and, with isLayoutWidth, the width shrinks to the preferred text
 * width but never grows past mWidth.
 */
using UnityEngine;
using UnityEngine.UI;

public class LayoutText : Text
{
    public bool isLayoutWidth = false;
    protected RectTransform mRectTrans = null;

    /// <summary>
    /// Width limit used by UpdateHeight; it stays 0 until SetOrginWidth sets it.
    /// </summary>
    public float mWidth = 0;
    protected bool mInit = false;


    public string testTxt = "";
    public float testVal = 0;

    /// <summary>
    /// Takes mWidth from testVal when it is positive and applies it to the rect; otherwise it uses
    /// the current rect width.
    /// </summary>
    protected void SetOrginWidth()
    {
        var size = mRectTrans.sizeDelta;
        if (testVal > 0)
        {
            mWidth = testVal;
            mRectTrans.sizeDelta = new Vector2(mWidth, size.y);
        }
        else
        {
            mWidth = size.x;
        }
    }

    /// <summary>
    /// Clears m_rawText before assigning the text again, so the setter's equality check does not
    /// skip the relayout.
    /// </summary>
    public void Test()
    {
        mInit = false;
        Init();
        SetOrginWidth();

        var temp    = m_rawText;
        m_rawText   = "";
        text = temp;
    }

    private string m_rawText = "";

    public override string text
    {
        get
        {
            return base.text;
        }

        set
        {
            // Assigning the same raw text again does nothing and skips the relayout.
            if (m_rawText == value)
                return;
            rawText = value;
        }
    }

    public string rawText
    {
        get
        {
            return m_rawText;
        }
        set
        {
            m_rawText = value;
            base.text = m_rawText;
            UpdateHeight();

            this.UpdateGeometry();
        }
    }

    public void UpdateHeight()
    {
        Init();

        var height = LayoutUtility.GetPreferredHeight(mRectTrans);


        var width = mWidth;
        var textWidth = LayoutUtility.GetPreferredWidth(mRectTrans);
        // For example, with mWidth 300 and a preferred text width of 120, the width becomes 120
        // when isLayoutWidth is set and stays 300 otherwise.
        if (isLayoutWidth && mWidth > textWidth)
        {
            width = textWidth;
        }

        mRectTrans.sizeDelta = new Vector2(width, height);

        // The first height was measured at the old width, so it is measured again after the width
        // is set and applied if wrapping changed it.
        var tempHeight = LayoutUtility.GetPreferredHeight(mRectTrans);
        if (tempHeight != height)
        {
            mRectTrans.sizeDelta = new Vector2(width, tempHeight);
        }
    }

    protected override void Awake()
    {
        base.Awake();
        Init();
    }

    /// <summary>
    /// Caches the RectTransform only once; Test clears mInit to force a fresh lookup.
    /// </summary>
    protected void Init()
    {
        if (mInit)
            return;
        mRectTrans = base.gameObject.GetComponent<RectTransform>();
        mInit = true;
    }
}
