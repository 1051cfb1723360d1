/*
 * Forces immediate layout rebuilds of every ContentSizeFitter from this object upward whenever
 * this object's rect changes size or the object is disabled. This lets enclosing fitters resize in
 * the same frame instead of waiting for the normal layout pass. Awake caches the targets and
 * MarkRebuild walks them.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class VELNOZOLayoutEx : ContentSizeFitter
{
    public RectTransform m_parent;
    protected List<RectTransform> m_parents;

    protected override void Awake()
    {
        base.Awake();
        // Passing true includes inactive parents. The search also covers this object, which is
        // itself a ContentSizeFitter, so this object is one of the rebuild targets.
        ContentSizeFitter[] css = gameObject.GetComponentsInParent<ContentSizeFitter>(true);
        if (css.Length > 0)
        {
            m_parents = new List<RectTransform>();
            for (int i = 0; i < css.Length; i++)
            {
                m_parents.Add(css[i].GetComponent<RectTransform>());
            }
        }
    }

    protected override void OnEnable()
    {
        base.OnEnable();
    }

    protected override void OnDisable()
    {
        base.OnDisable();
        MarkRebuild();
    }

    protected override void OnRectTransformDimensionsChange()
    {
        base.OnRectTransformDimensionsChange();
        MarkRebuild();
    }

    protected void MarkRebuild()
    {
        if (m_parents != null)
        {
            for (int i = 0; i < m_parents.Count; ++i)
            {
                LayoutRebuilder.ForceRebuildLayoutImmediate(m_parents[i]);
            }
        }
    }
}
