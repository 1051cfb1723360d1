/*
 * Lets a UI element be dragged inside a scrolling scene, and sets its sorting order and scale from
 * its local y position. The drag callbacks only record the pointer and raise flags. Update then
 * applies those values once per frame, scrolls the parent scene when the element nears the
 * viewport edge, clamps the element to a move area, and tints a model while the element is outside
 * a check area. Awake caches the parent as the scene content and the grandparent as the ScrollRect
 * root; both must be RectTransforms. SetCheckArea must run before area checking starts.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using VELNOZO;

public class VELNOZODragAndCountDepth : MonoBehaviour, CSGUIIDragEvent
{
    public float yToOrderRatio = 0.5f;

    public float scaleRatio = 0.001f;
    public float baseScale = 1.0f;

    public float dragScrollSpeed = 10.0f;
    public float checkBorderOffest = 150f;

    /// <summary>
    /// Divisor in ChangeDepth, so it must be nonzero.
    /// </summary>
    public float baseYValue;
    public int baseOrder;

    public float depth;

    public Camera uiCamera;
    
    private Canvas m_Canvas;
    private RectTransform myRT;

    private Vector3 dragOffset;
    private Vector3 dragPos;
    private bool bDraging;
    /// <summary>
    /// Set by OnDrag, and by AutoScroll when the scene moved under the pointer; cleared once
    /// SetTopDragPos has run.
    /// </summary>
    private bool bUpdatePos;

    private RectTransform sceneRT;
    private RectTransform sceneRootRT;
    private ScrollRect scrollRect;
    private float bottomBorder;
    private float topBorder;
    private float leftBorder;
    private float rightBorder;
    private float sceneRootHalfWidth;
    private float sceneRootHalfHeight;
    private float sceneHalfWidth;
    private float sceneHalfHeight;

    private bool bCheckArea;
    /// <summary>
    /// checkArea and moveArea hold local xMin, yMin, xMax, yMax in x, y, z, w; screenBorder holds
    /// the same layout in screen pixels.
    /// </summary>
    private Vector4 checkArea;
    private Vector4 moveArea;
    private Vector4 screenBorder;
    private bool bWarning;
    private Color warningColor;

    private UIModelShow model;
    private VELNOZOSimulate3D owner;

    private void Awake()
    {
        owner = GetComponent<VELNOZOSimulate3D>();

        myRT= base.transform as RectTransform;
        m_Canvas = GetComponent<Canvas>();
        
        sceneRT = base.transform.parent as RectTransform;
        sceneRootRT = base.transform.parent.parent as RectTransform;

        scrollRect = sceneRootRT.GetComponent<ScrollRect>();
        sceneRootHalfWidth = sceneRootRT.rect.width * 0.5f;
        sceneRootHalfHeight = sceneRootRT.rect.height * 0.5f;
        sceneHalfWidth = sceneRT.rect.width * 0.5f;
        sceneHalfHeight = sceneRT.rect.height * 0.5f;
        // Limits for the scene's localPosition. For example, a root 800 high and a scene 1200 high
        // give bottomBorder -200 and topBorder 200.
        bottomBorder = sceneRootHalfHeight - sceneHalfHeight;
        topBorder = -bottomBorder;
        leftBorder = sceneRootHalfWidth - sceneHalfWidth;
        rightBorder = -leftBorder;
        
        if (uiCamera == null)
        {
            uiCamera = VELNOZOManager.Instance.UICamera;
        }
    }

    private void Update()
    {
        // Runs every frame, whether or not a drag is active.
        ChangeDepth();

        if (bDraging)
        {
            AutoScroll();

            // Applied after AutoScroll so that a scroll this frame is followed by a reposition at
            // the stored pointer plus offset.
            if (bUpdatePos)
            {
                SetTopDragPos();
                bUpdatePos = false;
            }

            if (bCheckArea)
            {
                CheckDragArea();
            }
        }
        
        // Runs even when no drag is active, so the element stays inside screenBorder.
        if (bCheckArea)
        {
            CheckAndAutoDrag();
        }
    }

    void ChangeDepth()
    {
        // With baseYValue 500, y -500 and axle ratio 1, depth is 2. With the default ratios the
        // order is then baseOrder minus (int)1, and the scale is 0.998 times baseScale.
        depth = (1.0f - myRT.localPosition.y / baseYValue) / owner.axleScaleRatio.y;
        int order = baseOrder - (int)(depth * yToOrderRatio);
        m_Canvas.sortingOrder = order;

        float scale = 1.0f - depth * scaleRatio;
        scale = baseScale * scale;
        transform.localScale = new Vector3(scale, scale, 1.0f);
    }

    /// <summary>
    /// areaData needs at least 12 entries. The last four inset the root's screen rectangle. Uses
    /// sceneRootRT and uiCamera, so it must be called after Awake.
    /// </summary>
    public void SetCheckArea(bool bCheck, Color wcolor, float[] areaData)//xMin, yMin, xMax, yMax, xDMin, yDMin, xDMax, yDMax, xsMin, ysMin, xsMax, ysMax
    {
        bCheckArea = bCheck;
        checkArea = new Vector4(areaData[0], areaData[1], areaData[2], areaData[3]);
        moveArea = new Vector4(areaData[4], areaData[5], areaData[6], areaData[7]);
        
        Vector3[] corners = new Vector3[4];
	    sceneRootRT.GetWorldCorners(corners);
        // GetWorldCorners returns bottom-left first and top-right at index 2.
        Vector3 min = uiCamera.WorldToScreenPoint(corners[0]);
        Vector3 max = uiCamera.WorldToScreenPoint(corners[2]);
        screenBorder = new Vector4(min.x + areaData[8], 
                                    min.y + areaData[9],
                                    max.x - areaData[10], 
                                    max.y - areaData[11]);

        warningColor = wcolor;
        model = GetComponent<UIModelShow>();
    }
    
    void CheckDragArea()
    {
        Vector3 lp = transform.localPosition;
        if (lp.x >= checkArea.x && lp.x <= checkArea.z && lp.y >= checkArea.y && lp.y <= checkArea.w)
        {
            // bWarning makes SetColor run only when the element crosses the area boundary, not
            // every frame.
            if (bWarning)
            {
                bWarning = false;
                model.SetColor(owner.GetCurrentColor());
            }
        }
        else
        {
            if (bWarning == false)
            {
                bWarning = true;
                model.SetColor(warningColor);
            }
        }
    }

    void AutoScroll()
    {
        Vector3 gp = transform.position;
        // Expressed in the root's local space so it can be compared against the half-size margins.
        Vector3 lp = sceneRootRT.InverseTransformPoint(gp);
        Vector3 scenePos = sceneRT.localPosition;
        bool bUpdate = false;
        float yValue = scenePos.y;

        if (scrollRect.vertical)//上下滑
        {
            if (sceneRT.rect.height > sceneRootRT.rect.height)
            {
                float topBorderEnd = sceneRootHalfHeight - checkBorderOffest;
                float bottomBorderEnd = -sceneRootHalfHeight + checkBorderOffest;

                // With a root half height of 400 and an offset of 150, the edge is 250. At y 300
                // the scene shifts 10 units per frame; the step is not scaled by frame time.
                if (lp.y > topBorderEnd)
                {
                    yValue -= dragScrollSpeed;
                    bUpdate = true;
                }
                else if (lp.y < bottomBorderEnd)
                {
                    yValue += dragScrollSpeed;
                    bUpdate = true;
                }

                // Clamping clears bUpdate, so the position is not reapplied at a limit. The
                // horizontal block below can set or clear the same flag again.
                if (yValue > topBorder)
                {
                    yValue = topBorder;
                    bUpdate = false;
                }
                else if (yValue < bottomBorder)
                {
                    yValue = bottomBorder;
                    bUpdate = false;
                }
            }
        }

        float xValue = scenePos.x;
        if (scrollRect.horizontal)//左右滑
        {
            if (sceneRT.rect.width > sceneRootRT.rect.width)
            {
                float leftBorderEnd = -sceneRootHalfWidth + checkBorderOffest;
                float rightBorderEnd = sceneRootHalfWidth - checkBorderOffest;
                
                if (lp.x > rightBorderEnd)
                {
                    xValue -= dragScrollSpeed;
                    bUpdate = true;
                }
                else if (lp.x < leftBorderEnd)
                {
                    xValue += dragScrollSpeed;
                    bUpdate = true;
                }

                if (xValue < leftBorder)
                {
                    xValue = leftBorder;
                    bUpdate = false;
                }
                else if (xValue > rightBorder)
                {
                    xValue = rightBorder;
                    bUpdate = false;
                }
            }
        }

        // Written on every call; the Vector2 conversion sets z to 0.
        sceneRT.localPosition = new Vector2(xValue, yValue);

        if (bUpdate)//要更新触摸位置
        {
            bUpdatePos = true;
        }
    }

    Vector3 GetHandlePos(PointerEventData eventData)
    {
        Vector3 globalMousePos;
        // Projects the pointer onto the element's plane in world space.
        RectTransformUtility.ScreenPointToWorldPointInRectangle(myRT, eventData.position, uiCamera, out globalMousePos);
        return globalMousePos;
    }
    
    void CheckAndAutoDrag()
    {
        Vector3 gp = transform.position;

        Vector3 screenP = uiCamera.WorldToScreenPoint(gp);
        // Clamped in screen space and converted back; the z from WorldToScreenPoint keeps the
        // original camera distance.
        screenP.x = Mathf.Clamp(screenP.x, screenBorder.x, screenBorder.z);
        screenP.y = Mathf.Clamp(screenP.y, screenBorder.y, screenBorder.w);
        transform.position = uiCamera.ScreenToWorldPoint(screenP);
    }

    void SetTopDragPos()
    {
        // The element is placed at the pointer plus the grab offset, then clamped to moveArea in
        // local space.
        transform.position = dragPos + dragOffset;

        Vector3 lp = transform.localPosition;
        lp.x = Mathf.Clamp(lp.x, moveArea.x, moveArea.z);
        lp.y = Mathf.Clamp(lp.y, moveArea.y, moveArea.w);
        transform.localPosition = lp;
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        // Keeps the grabbed point under the pointer, so the element does not jump to it.
        dragOffset = transform.position - GetHandlePos(eventData);
        bDraging = true;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        bDraging = false;
    }

    public void OnDrag(PointerEventData eventData)
    {
        // Only records the pointer; Update applies it.
        dragPos = GetHandlePos(eventData);
        bUpdatePos = true;
    }
}
