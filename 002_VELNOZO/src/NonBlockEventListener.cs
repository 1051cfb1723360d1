/*
 * Forwards Unity pointer events on a GameObject to C# delegates and lets Lua functions subscribe
 * to the same events. Get finds or attaches the listener for an object. Each Bind method stores
 * the Lua function and appends a delegate that calls it with the pointer position and delta. The
 * matching IPointer handler invokes whatever delegates are attached, and OnDestroy disposes every
 * stored Lua function.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class NonBlockEventListener : MonoBehaviour,
                                     IPointerClickHandler, IPointerDownHandler,
                                     IPointerUpHandler, IPointerExitHandler, IPointerEnterHandler
{
    public PointerDelegate onClick;
    public PointerDelegate onPointerDown;
    public PointerDelegate onPointerUp;
    public PointerDelegate onEnter;
    public PointerDelegate onExit;

    /// <summary>
    /// Holds every bound Lua function so OnDestroy can dispose it; Bind calls only add, so binding
    /// the same function twice keeps two entries and calls it twice per event.
    /// </summary>
    List<LuaInterface.LuaFunction>  m_lua_func_list = new List<LuaInterface.LuaFunction>();
    /// <summary>
    /// Reuses an existing listener, so repeated calls on one object share one set of delegates
    /// instead of adding more components.
    /// </summary>
    public static NonBlockEventListener Get(GameObject handle_object)
    {
        NonBlockEventListener listener = handle_object.GetComponent<NonBlockEventListener>();
        if (listener == null)
        {
            listener = handle_object.AddComponent<NonBlockEventListener>();
        }
        return listener;
    }

    void OnDestroy()
    {
        foreach (var func in m_lua_func_list)
        {
            func.Dispose();
        }
        m_lua_func_list.Clear();
    }

    // 绑定lua回调函数
    public void BindPointerClick(LuaInterface.LuaFunction func)
    {
        m_lua_func_list.Add(func);
        // The Lua side receives two Vector2 values, position and delta, not the event object
        // itself.
        onClick += (PointerEventData eventData) =>
        {
            func.Call(eventData.position, eventData.delta);
        };
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (onClick != null)
        {
            onClick(eventData);
        }
    }

    // 绑定lua回调函数
    public void BindPointerDown(LuaInterface.LuaFunction func)
    {
        m_lua_func_list.Add(func);
        onPointerDown += (PointerEventData eventData) =>
        {
            func.Call(eventData.position, eventData.delta);
        };
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        // The pressed object becomes the EventSystem's selected object before any onPointerDown
        // handler runs.
        EventSystem.current.SetSelectedGameObject(gameObject);
        if (onPointerDown != null)
        {
            onPointerDown(eventData);
        }
    }

    // 绑定lua回调函数
    public void BindPointerUp(LuaInterface.LuaFunction func)
    {
        m_lua_func_list.Add(func);
        onPointerUp += (PointerEventData eventData) =>
        {
            func.Call(eventData.position, eventData.delta);
        };
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (onPointerUp != null)
        {
            onPointerUp(eventData);
        }
    }

    // 绑定lua回调函数
    public void BindPointerEnter(LuaInterface.LuaFunction func)
    {
        m_lua_func_list.Add(func);
        onEnter += (PointerEventData eventData) =>
        {
            func.Call(eventData.position, eventData.delta);
        };
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        if (onEnter != null)
        {
            onEnter(eventData);
        }
    }

    // 绑定lua回调函数
    public void BindPointerExit(LuaInterface.LuaFunction func)
    {
        m_lua_func_list.Add(func);
        onExit += (PointerEventData eventData) =>
        {
            func.Call(eventData.position, eventData.delta);
        };
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        if (onExit != null)
        {
            onExit(eventData);
        }
    }
}
