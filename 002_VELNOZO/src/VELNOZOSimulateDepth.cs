/*
 * Sets this object's canvas sorting order and scale from its anchored y relative to baseYValue, so
 * higher objects sort lower and shrink. It runs from Awake when setInAwake is set, from SetDepth,
 * and from Update when activeUpdate is on and y differs from rcYValue by more than updateDistance.
 */
using UnityEngine;
//模拟深度(注意,此脚本应该跟绘制节点挂在一起,而不是canvas的节点)
public class VELNOZOSimulateDepth : MonoBehaviour
{
    public float yToOrderRatio = 0.2f;
    public float scaleRatio = 0.001f;
    public float updateDistance = 0.001f;

    public float baseYValue;
    public int baseOrder;

    [Space(10)]
    public bool setInAwake;
    public bool activeUpdate;    //开启更新模式,每当物体的y值改变一定距离将会重新更新一次层级关系
    
    private Canvas m_Canvas;
    private RectTransform m_RT;
    private float rcYValue;
    void Awake()
    {
        rcYValue = float.MaxValue;
        m_Canvas = GetComponent<Canvas>();
        m_RT = GetComponent<RectTransform>();
        if (setInAwake)
        {
            ChangeDepth();
        }
    }

    void Update()
    {
        if (activeUpdate)
        {
            if (Mathf.Abs(m_RT.anchoredPosition.y - rcYValue) > updateDistance)
            {
                ChangeDepth();
            }
        }
    }

    private void ChangeDepth()
    {
        var curYValue = m_RT.anchoredPosition.y;
        var deltaValue = curYValue - baseYValue;
        // With y 300, base 100, ratio 0.2 and scaleRatio 0.001, order becomes baseOrder - 40 and
        // scale becomes 0.8.
        var value = baseOrder - (int)(deltaValue * yToOrderRatio);
        m_Canvas.sortingOrder = value;

        var curScale = 1 - deltaValue * scaleRatio;
        transform.localScale = new Vector3(curScale, curScale, 1);
    }

    public void SetDepth(float yValue, int order, float orderR, float scaleR, float updateDis)
    {
        baseYValue = yValue;
        baseOrder = order;
        yToOrderRatio = orderR;
        scaleRatio = scaleR;
        updateDistance = updateDis;
        ChangeDepth();
    }
}
