//模拟按钮按击管理类

using UnityEngine;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using Common;

namespace Framework
{
/// <summary>
/// A scene singleton that holds the visible simulated buttons, grouped by ButtonType and then by
/// instance ID, and clicks them on request.
/// </summary>
public class SimulationButtonRaycastManager : SingletonBehaviour<SimulationButtonRaycastManager> 
{
    /// <summary>
    /// Keying the inner map by instance ID keeps a button from being stored twice. Emptied type
    /// buckets are kept.
    /// </summary>
    private Dictionary<int, Dictionary<int, SimulationButtonRaycastComponent>> m_Components = new Dictionary<int, Dictionary<int, SimulationButtonRaycastComponent>>();
    private List<SimulationButtonRaycastComponent> m_ComponentList = new List<SimulationButtonRaycastComponent>();
    List<RaycastResult> m_RaycastResults = new List<RaycastResult>();
    PointerEventData m_PointerEventData;

	void Start () 
	{
	    // The event data is made once and reused. Each raycast only updates its position.
	    m_PointerEventData = new PointerEventData(EventSystem.current);
	}

    bool RaycastComponent(SimulationButtonRaycastComponent component)
    {
        Vector2 pos = component.GetScreenPos();
        m_PointerEventData.position = pos;
        m_RaycastResults.Clear();
        EventSystem.current.RaycastAll(m_PointerEventData, m_RaycastResults);
        // Only the first, topmost result is checked, so a button covered by another UI element is
        // not clicked.
        if (m_RaycastResults.Count > 0)
        {
            RaycastResult result = m_RaycastResults[0];
            if (component.Compare(result))
            {
                if (ClickTarget(component, result, m_PointerEventData))
                {
                    return true;
                }
            }
        }
        return false;
    }

    bool ClickTarget(SimulationButtonRaycastComponent target, RaycastResult result, PointerEventData eventData)
    {
        return target.OnClick(result, eventData);
    }

    public bool SimulationRaycastOneButton(int buttonType)
    {
        Dictionary<int, SimulationButtonRaycastComponent> dic;
        if (!m_Components.TryGetValue(buttonType, out dic))
        {
            return false;
        }
        if (dic.Count <= 0)
        {
            return false;
        }
        // The values are copied before any click. A click handler that disables a button calls
        // RemoveComponent, which would otherwise change the dictionary while it is being
        // enumerated.
        m_ComponentList.Clear();
        foreach (KeyValuePair<int, SimulationButtonRaycastComponent> kvp in dic)
        {
            m_ComponentList.Add(kvp.Value);
        }
        bool isClickSucess = false;
        // The buttons are tried from the end of the copied list, and the loop stops at the first
        // click that succeeds. It returns false if none succeed.
        for (int i = m_ComponentList.Count - 1; i >= 0; i--)
        {
            if (RaycastComponent(m_ComponentList[i]))
            {
                isClickSucess = true;
                break;
            }
        }
        m_ComponentList.Clear();
        return isClickSucess;
    }

    public bool AddComponent(SimulationButtonRaycastComponent component)
    {
        // A negative ButtonType is logged and refused. Otherwise the type's bucket is created on
        // first use, and a button that is already registered returns false.
        if (component.ButtonType < 0)
        {
            Debug.LogErrorFormat("AddComponent err!{0} of ButtonType == -1", component.name);
            return false;
        }
        int bt = component.ButtonType;
        Dictionary<int, SimulationButtonRaycastComponent> dic;
        if (!m_Components.TryGetValue(bt, out dic))
        {
            dic = new Dictionary<int, SimulationButtonRaycastComponent>();
            m_Components.Add(bt, dic);
        }
        int id = component.GetInstanceID();
        SimulationButtonRaycastComponent comp;
        if (!dic.TryGetValue(id, out comp))
        {
            dic.Add(id, component);
            return true;
        }
        return false;
    }

    public bool RemoveComponent(SimulationButtonRaycastComponent component)
    {
        // Returns false for a negative type, an unknown type, or a button that is not registered.
        if (component.ButtonType < 0)
        {
            return false;
        }
        int bt = component.ButtonType;
        Dictionary<int, SimulationButtonRaycastComponent> dic;
        if (!m_Components.TryGetValue(bt, out dic))
        {
            return false;
        }
        int id = component.GetInstanceID();
        return dic.Remove(id);
    }
}
}
