/*
 * Moves the object once at Start so its local position scales with the screen in the same
 * proportion it has within orgSize.
 */
using UnityEngine;

public class UILocation : MonoBehaviour
{
    public Vector2 orgSize = new Vector2(1280, 720);

    RectTransform mRectTransform;
    Vector2 rateXY;
    Vector3 orgPosition;


    // Use this for initialization
    void Awake()
    {
        mRectTransform = this.gameObject.GetComponent<RectTransform>();
        // Stores orgSize divided by the position, and Location divides the screen size by that
        // ratio. For example, x 320 on a 1280 width becomes 480 on a 1920 screen, and a zero
        // coordinate gives an infinite ratio and stays 0.
        rateXY = new Vector2(this.orgSize.x / this.mRectTransform.localPosition.x, this.orgSize.y / this.mRectTransform.localPosition.y);
        orgPosition = mRectTransform.localPosition;
    }

    void Start()
    {
        Location();
    }

    private void Location()
    {
        mRectTransform.localPosition = new Vector2(Screen.width / this.rateXY.x, Screen.height / this.rateXY.y);
    }
}
