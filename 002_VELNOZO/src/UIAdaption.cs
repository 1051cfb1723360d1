/*
 * Scales the object uniformly by how the screen compares with a reference resolution, once at
 * Start, relative to the scale it had in Awake.
 */
using UnityEngine;

public class UIAdaption : MonoBehaviour
{
    public Vector2 orgSize = new Vector2(1280, 720);
    public float minValue = 0.4f;
    public bool isCaculateMin;
    public bool isCaculaterUpdate;

    RectTransform mRectTransform;
    Vector2 mPixel;
    Vector2 mSize;

    // Use this for initialization
    void Awake()
    {
        mRectTransform = this.gameObject.GetComponent<RectTransform>();
        mPixel = mRectTransform.sizeDelta;
        mSize = new Vector2(this.transform.localScale.x, this.transform.localScale.y);
    }

    void Start()
    {
        Adaption();
    }

    private void Adaption()
    {

        float scale = 1;
        // A 1920-wide screen over an orgSize.x of 1280 gives 1.5.
        float ratioX = Screen.width / orgSize.x;
        float ratioY = Screen.height / orgSize.y;
        // Min fits the reference inside the screen and max fills it. For a 1024x768 screen that
        // gives 0.8 or about 1.07, and minValue keeps the result at 0.4 or more by default.
        if (isCaculateMin)
        {
            scale = Mathf.Min(ratioX, ratioY);
        }
        else
        {
            scale = Mathf.Max(ratioX, ratioY);
        }
        scale = Mathf.Max(minValue, scale);
        this.transform.localScale = mSize * scale;
    }

}
