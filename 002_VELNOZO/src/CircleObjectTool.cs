/*
 * Fans the active children of ParentRoot around a shared point. Each child pivots at its bottom
 * centre and is rotated by an equal share of TotalAngle.
 */
using UnityEngine;
using UnityEngine.UI;

public class CircleObjectTool : MonoBehaviour
{

    [Range(0, 360)]
    public int TotalAngle = 360;
    public bool IsClockWise = true;
    public GameObject ParentRoot;

    public  void RunCircle()
    {
        int intTotalAngle = TotalAngle;
        int intChildCount = 0;
        // Clockwise maps to a negative z angle, because positive z rotation appears
        // counterclockwise in Unity's default 2D view.
        int intClockWise = IsClockWise ? -1 : 1;

        foreach (var obj in ParentRoot.transform)
        {
            if (((Transform) obj).gameObject.activeSelf)
            {
                ++intChildCount;
            }
        }

        if (intChildCount == 0)
        {
            return;
        }

        // Integer division: 360 over 4 children gives 0, 90, 180, 270, but 360 over 7 gives steps
        // of 51, ending at 306.
        var intAngle = intTotalAngle/intChildCount;

        var i = 0;
        foreach (Transform child in ParentRoot.transform)
        {
            if (child.gameObject.activeSelf)
            {

                // Every active child needs a RectTransform.
                child.GetComponent<RectTransform>().pivot = new Vector2(0.5f, 0f);
                child.transform.localEulerAngles = new Vector3(0, 0, i*intAngle*intClockWise);
                ++i;
            }
        }
    }


    // Start is called before the first frame update
    protected void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
