/*
 * Fakes depth for a UI element. Awake creates a sibling RectTransform named STF whose local
 * position holds the logical position, with z as depth. SetSimulateValue reads STF and derives
 * this object's canvas sorting order, scale, on-screen x and y, and optionally a tint. Update
 * reapplies it while activeUpdate is on or after Init or CloseDragMode sets bDirty, and pauses
 * while drag mode hands control to VELNOZODragAndCountDepth. The object needs a Canvas, and a
 * UIModelShow when tinting.
 */
using UnityEngine;
//模拟深度3D
public class VELNOZOSimulate3D : MonoBehaviour
{
    public float orderRatio = 0.2f;
    public float scaleRatio = 0.005f;
    public float baseScale = 1;
    public float detphOffset;
    public int baseOrder;
    
    public Vector2 axleScaleRatio;
    public Transform axleCenter;

    public bool activeUpdate;

    public bool coverColor;
    public float colorRatio = 0.002f;
    public Color formColor = Color.white;
    public Color toColor = Color.black;
    private Color currColor = Color.white;
    

    bool bDirty;
    UIModelShow model;

    private Canvas m_Canvas;

    private Vector3 scaleValue = new Vector3(1,1,1);
    private Vector3 axleScaleValue = new Vector3(0,0,0);


    private bool customCenter;
    private Transform simulateTF;

    void Awake()
    {
        m_Canvas = GetComponent<Canvas>();

        // STF sits under the same parent, so both objects share one local space. OnDestroy removes
        // STF because it is not a child of this object.
        var go = new GameObject("STF");
        go.transform.SetParent(transform.parent);
        simulateTF = go.AddComponent<RectTransform>();
        simulateTF.localPosition = Vector3.zero;
        simulateTF.localScale = Vector3.one;
        var com = go.AddComponent<VELNOZO.VELNOZOWidgetBase>();

        if(coverColor)
        {
            model = GetComponent<UIModelShow>();
        }
    }

    void Update()
    {
        if(isInDragMode)
            return;
            
        if (activeUpdate || bDirty)
        {
            bDirty = false;
            SetSimulateValue();
        }
    }

    public void Init(float offset, float scale, int order, float orderR, float scaleR, Vector2 axleR, Transform center)
    {
        detphOffset = offset;
        baseScale = scale;
        baseOrder = order;
        orderRatio = orderR;
        scaleRatio = scaleR;
        axleScaleRatio = axleR;
        axleCenter = center;
        customCenter = center != null;
        bDirty = true;
        
        SetSimulateValue();
    }

    private void SetSimulateValue()
    {
        var ltPos = ((RectTransform)simulateTF).localPosition;
        // Example with detphOffset 0, z 100, baseOrder 50, orderRatio 0.2 and scaleRatio 0.005:
        // order becomes 50 - 20 = 30 and scale becomes baseScale × 0.5.
        var deltaDepth = ltPos.z - detphOffset;

        m_Canvas.sortingOrder = (int)(baseOrder - orderRatio * deltaDepth);
        var deltaScale = 1 - deltaDepth * scaleRatio;
        deltaScale = baseScale * deltaScale;
        scaleValue.x = deltaScale;
        scaleValue.y = deltaScale;
        transform.localScale = scaleValue;

        var deltaScaleX = 1 - deltaDepth * axleScaleRatio.x;
        var deltaScaleY = 1 - deltaDepth * axleScaleRatio.y;
        // x and y are pulled toward axleCenter, taken into the parent's space, or toward the
        // origin. An x offset of 200 with axleScaleRatio.x 0.002 at depth 100 becomes 160.
        if (customCenter)
        {
            var lp = transform.parent.InverseTransformPoint(axleCenter.position);
            var d = ltPos - lp;
            axleScaleValue.x = d.x * deltaScaleX;
            axleScaleValue.y = d.y * deltaScaleY;
            transform.localPosition = lp + axleScaleValue;
        }
        else
        {
            axleScaleValue.x = ltPos.x * deltaScaleX;
            axleScaleValue.y = ltPos.y * deltaScaleY;
            transform.localPosition = axleScaleValue;
        }
            
        if(coverColor)
        {
            // Color.Lerp clamps t, so any depth beyond 1/colorRatio (500 at 0.002) stays at
            // toColor.
            currColor = Color.Lerp(formColor, toColor, deltaDepth * colorRatio);
            model.SetColor(currColor);
        }
    }

    public Color GetCurrentColor()
    {
        return currColor;
    }

    //开启变色
    public void ActiveCoverColor(bool active, float ration, Color fcolor, Color tcolor)
    {
        coverColor = active;
        if (active)
        {
            if(model == null)
            {
                model = GetComponent<UIModelShow>();
            }
            colorRatio = ration;
            formColor = fcolor;
            toColor = tcolor;
        }
    }

    //返回模拟目标的组件
    public Component GetSimulateTargetComponent(string name)
    {
        // Looks up a component by type name on STF, such as the VELNOZOWidgetBase added in Awake.
        return simulateTF.GetComponent(name);
    }
    
    private bool isInDragMode;
    
    /// <summary>
    /// While dragging, VELNOZODragAndCountDepth takes over and Update stops driving the transform.
    /// </summary>
    public void OpenDragMode(float dragSpeed = 10.0f, float borderOffset = 150, Camera camera = null)
    {
        if(isInDragMode)
            return;
        isInDragMode = true;
        // The drag component takes its baseline y from STF and copies this object's order and
        // scale settings. A second call while drag mode is on does nothing.
        var com = gameObject.AddComponent<VELNOZODragAndCountDepth>();
        com.baseYValue = simulateTF.localPosition.y;
        com.baseOrder = baseOrder;
        com.yToOrderRatio = orderRatio;
        com.scaleRatio = scaleRatio;
        com.baseScale = baseScale;
        com.dragScrollSpeed = dragSpeed;
        com.checkBorderOffest = borderOffset;
        
        if (camera != null)
            com.uiCamera = camera;
    }

    public void CloseDragMode()
    {
        if(!isInDragMode)
            return;
        isInDragMode = false;
        var comDrag = GetComponent<VELNOZODragAndCountDepth>();
        var depth = comDrag.depth;
        // This undoes the axle scaling on x: a displayed x of 160 about center 0, at depth 100
        // with ratio 0.002, gives 160 / 0.8 = 200 back in STF. y comes from baseYValue and z
        // becomes detphOffset + depth.
        var deltaScale = 1 - depth * axleScaleRatio.x;
        
        var tmpPos = transform.localPosition;
        var centerX = customCenter ? transform.parent.InverseTransformPoint(axleCenter.position).x : 0f;
        simulateTF.localPosition = new Vector3(centerX + (tmpPos.x - centerX)/deltaScale, comDrag.baseYValue, detphOffset + depth);
        Destroy(comDrag);
        // bDirty makes the next Update reapply from the rebuilt STF position.
        bDirty = true;
    }

    void OnDestroy()
    {
        Destroy(simulateTF.gameObject);
    }
}
