/*
 * Bends scroll view items along a curve. Each registered widget's position in the content is
 * mapped to a parameter t between the curve's start and end points, and t then drives the widget's
 * placement, rotation, canvas sorting order and dimming. AddGrid registers widgets by index and
 * can add a UIBrightness, and RemoveGrid drops them. UpdateGridPos(List) refreshes stored
 * positions before re-placing every item, and OnEnable re-places them all as well. Placement uses
 * either the UISimpleCurve Bezier or the positonCurve/rotationCurve AnimationCurves. Awake reads a
 * ScrollRect, a UISimpleCurve and a VELNOZOScrollViewBase from this object.
 */
using System.Collections.Generic;
using UnityEngine;
using VELNOZO;
using DG.Tweening;
using UnityEngine.UI;

[RequireComponent(typeof(UISimpleCurve))]
public class UIScrollViewArrangement : MonoBehaviour
{
    /// <summary>
    /// pos is the widget's localPosition in content space, taken at registration or from
    /// StartAniInfo, not its curved placement. isInEdge records whether the widget is currently
    /// dimmed, so fades only start on a change.
    /// </summary>
    private class ArrangementData
    {
        public Vector3 pos;
        public VELNOZOWidgetBase target;
        public Canvas canvas;
        public UIBrightness brightness;
        public bool isInEdge;
    }
    public bool autoLayer;
    public bool addOnParent;
    public int orderOffset;
    public string sortingLayer = "UIWindow";
    public float orderScale = 0.1f;
    
    public bool allowRotate = true;
    
    public bool allowSetBrightness = true;
    public float fadeTime = 0.5f;
    public float fadeValue = 0.5f;
    public Ease fadeEase = Ease.OutQuad;
    public float spacing = 0.05f;

    [Space(10)]
    public bool useUnityCurve;
    public AnimationCurve positonCurve;
    public bool useRotationCurve;
    public AnimationCurve rotationCurve;

    /// <summary>
    /// Keyed by the caller's grid index.
    /// </summary>
    private readonly Dictionary<int, ArrangementData> m_DataDictionary = new Dictionary<int, ArrangementData>();

    private UISimpleCurve curve;
    private Transform content;

    private ScrollRect scrollRect;


    private void Awake()
    {
        // The sorting layer is copied from the nearest parent Canvas. With addOnParent the offset
        // becomes relative to that canvas: a parent order of 100 plus an offset of 5 gives 105.
        if (autoLayer)
        {
            Canvas canvas = GetComponentInParent<Canvas>();
            sortingLayer = canvas.sortingLayerName;
            if (addOnParent)
            {
                orderOffset = canvas.sortingOrder + orderOffset;
            }
        }

        scrollRect = GetComponent<ScrollRect>();
        curve = GetComponent<UISimpleCurve>();
        content = GetComponent<VELNOZOScrollViewBase>().content;
    }

    public void AddGrid(int index, VELNOZOWidgetBase widget)
    {
        // Repeat calls re-place the existing record but do not refresh its stored pos from the
        // widget.
        if (!m_DataDictionary.ContainsKey(index))
        {
            // Each widget needs its own Canvas so that its sorting order can be set per item.
            Canvas canvas = widget.GetComponent<Canvas>();
            canvas.sortingLayerName = sortingLayer;
            ArrangementData data = new ArrangementData
            {
                pos = widget.transform.localPosition,
                target = widget,
                canvas = canvas,
            };
            if (allowSetBrightness)
            {
                UIBrightness brightness = widget.gameObject.AddComponent<UIBrightness>();
                data.brightness = brightness;
            }
            m_DataDictionary.Add(index, data);
            UpdateGridPos(data);
        }
        else
        {
            ArrangementData data = m_DataDictionary[index];
            UpdateGridPos(data);
        }
    }

    public void RemoveGrid(int index)
    {
        // The indexer throws KeyNotFoundException for an index that was never added. Brightness is
        // reset to 1 immediately before the component is destroyed.
        ArrangementData data = m_DataDictionary[index];
        if (data.brightness != null)
        {
            data.brightness.SetBrightness(1, 0);
            Destroy(data.brightness);
            data.brightness = null;
        }
        m_DataDictionary.Remove(index);
    }

    private int GetOrder(float cp, float tp)
    {
        // Items farther from the scroll view's pivot along the scroll axis get a lower order. A
        // distance of 200 with scale 0.1 gives offset − 20; a distance of 35 gives 3.5, which
        // truncates to 3.
        return orderOffset - Mathf.Abs((int)(Mathf.Round(cp - tp) * orderScale));
    }

    public void UpdateGridPos(List<StartAniInfo> startList)
    {
        for (int i = 0; i < startList.Count; i++)
        {
            StartAniInfo startInfo = startList[i];
            int index = startInfo.guid;
            // Unregistered guids are skipped, and afterwards every registered item is re-placed,
            // not only the updated ones.
            if (m_DataDictionary.ContainsKey(startList[i].guid))
            {
                m_DataDictionary[index].pos = startInfo.obj.transform.localPosition;
            }
        }
        UpdateAllGridPos();
    }

    private void UpdateGridPos(ArrangementData data)
    {
        RectTransform scrollTransform = transform as RectTransform;
        
        Vector3 rp = curve.startPoint.position;
        // pos is content-local, so TransformPoint follows the content as it scrolls.
        Vector3 tp = content.TransformPoint(data.pos);
        Vector3 cp = transform.position;
        Vector3 ep = curve.endPoint.position;
        
        // All points are taken into the scroll view's local space so that the axis distances below
        // are measured in its own units.
        Vector3 lrp = scrollTransform.InverseTransformPoint(rp);
        Vector3 ltp = scrollTransform.InverseTransformPoint(tp);
        Vector3 lcp = scrollTransform.InverseTransformPoint(cp);
        Vector3 lep = scrollTransform.InverseTransformPoint(ep);
        
        float t;
        if (scrollRect.horizontal)
        {
            float length = lep.x - lrp.x;
            // t is the widget's distance from the start point, times spacing, divided by the curve
            // length. For example, with start at −200 and end at 200 (length 400), a widget at 0
            // with spacing 0.05 gives 200 × 0.05 / 400 = 0.025.
            t = (ltp.x - lrp.x) * spacing / length;
            data.canvas.sortingOrder = GetOrder(ltp.x, lcp.x);
        }
        else
        {
            float length = lep.y - lrp.y;
            t = (ltp.y - lrp.y) * spacing / length;
            data.canvas.sortingOrder = GetOrder(ltp.y, lcp.y);
        }

        // Items beyond either end pile up at t 0 or 1, which the brightness step treats as the
        // edge.
        t = Mathf.Clamp01(t);

        RectTransform widgetTransform = data.target.transform as RectTransform;
        if (useUnityCurve)
        {
            if (scrollRect.horizontal)
            {
                // x runs linearly from start to end in world space, while the curve value is an
                // offset measured as a fraction of the span: with a span of 400, a value of 0.1
                // lifts the item 40 units.
                float dis = ep.x - rp.x;
                float px = rp.x + dis * t;
                float py = rp.y + positonCurve.Evaluate(t) * dis;
                widgetTransform.position = new Vector3(px, py, tp.z);
            }
            else
            {
                float dis = ep.y - rp.y;
                float py = rp.y + dis * t;
                float px = rp.x + positonCurve.Evaluate(t) * dis;
                widgetTransform.position = new Vector3(px, py, tp.z);
            }
            
        }
        else
        {
            // The Bezier uses UISimpleCurve's cached points, whereas rp and ep above are read
            // live.
            widgetTransform.position = curve.GetPoint(t);    
        }

        if (allowRotate)
        {
            if (useUnityCurve)
            {
                if(useRotationCurve)
                {
                    float angle = rotationCurve.Evaluate(t);
                    // The curve value is in turns: 0.25 gives 90 degrees.
                    widgetTransform.eulerAngles = new Vector3(0, 0, angle * 360);
                }
                else
                {
                    float v1;
                    float v2;
                    // The slope is estimated from two samples 0.001 apart, stepping backward at t
                    // = 1 so that no sample falls past the end of the curve.
                    if (t < 1f)
                    {
                        v1 = positonCurve.Evaluate(t);
                        v2 = positonCurve.Evaluate(t + 0.001f);
                    }
                    else
                    {
                        v1 = positonCurve.Evaluate(t - 0.001f);
                        v2 = positonCurve.Evaluate(t);
                    }
                    float dif = v2 - v1;
                    widgetTransform.eulerAngles = new Vector3(0, 0, Mathf.Atan2(dif, 0.001f) * 180 / Mathf.PI);
                }
                
            }
            else
            {
                Vector3 vec = curve.GetTangent(t);
                // The widget turns to the tangent's direction in degrees.
                widgetTransform.eulerAngles = new Vector3(0, 0, Mathf.Atan2(vec.y, vec.x) * 180 / Mathf.PI);    
            }
        }
        

        // Strictly inside the curve, the widget fades back to full brightness; clamped to either
        // end, it fades to fadeValue, with each fade starting only when isInEdge flips.
        if (t > 0f && t < 1f)
        {
            if (data.isInEdge)
            {
                if (allowSetBrightness)
                {
                    data.brightness.SetBrightness(1, fadeTime).SetEase(fadeEase);
                }
                data.isInEdge = false;
            }
        }
        else
        {
            if (!data.isInEdge)
            {
                if (allowSetBrightness)
                {
                    data.brightness.SetBrightness(fadeValue, fadeTime).SetEase(fadeEase);
                }
                data.isInEdge = true;
            }
        }
    }

    public void UpdateGridPosByIndex(int index)
    {
        ArrangementData gridTarget;
        if (m_DataDictionary.TryGetValue(index, out gridTarget))
        {
            UpdateGridPos(gridTarget);
        }
    }

    public void UpdateAllGridPos()
    {
        foreach (var data in m_DataDictionary.Values)
        {
            UpdateGridPos(data);
        }
    }

    private void OnEnable()
    {
        UpdateAllGridPos();
    }
}

/// <summary>
/// guid is matched against indices registered with AddGrid, and only obj's localPosition is read
/// here.
/// </summary>
public class StartAniInfo
{
    public int guid;
    public Vector3 startpos;
    public Vector3 endpos;
    public GameObject obj;
}
