/*
 * Routes Unity EventSystem pointer and drag callbacks for one GameObject to public delegates,
 * which Lua functions can join through the Bind methods. Each Bind call keeps the LuaFunction in a
 * list and appends a closure that passes the event's screen position and delta to it. The matching
 * override invokes that delegate when the event arrives. When the component is destroyed, every
 * kept function is disposed. Get reuses a listener already on the object or adds one.
 */
using LuaInterface;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public delegate void PointerDelegate(PointerEventData eventData);

public class BlockEventListener : EventTrigger
{
    /// <summary>
    /// These delegates can also be set from C#. Assigning one with = drops closures added by the
    /// Bind methods, but their functions still get disposed on destroy.
    /// </summary>
    public PointerDelegate onClick;
    public PointerDelegate onPointerDown;
    public PointerDelegate onPointerUp;
    public PointerDelegate onEnter;
    public PointerDelegate onExit;
    public PointerDelegate onBeginDrag;
    public PointerDelegate onDrag;
    public PointerDelegate onEndDrag;

    /// <summary>
    /// Get or add an event listener to the specified game object.
    /// </summary>
    public static BlockEventListener Get(GameObject obj)
    {
        BlockEventListener listener = obj.GetComponent<BlockEventListener>();
        if (listener == null) listener = obj.AddComponent<BlockEventListener>();
        return listener;
    }

    //点击按钮绑定回调后，脚本销毁的时候需要释放lua函数的引用
    private List<LuaFunction> m_lua_func_list = new List<LuaFunction>();

    void OnDestroy()
    {
        // There is one Dispose per Bind call, so a function bound twice sits in the list twice.
        foreach (LuaFunction func in m_lua_func_list)
        {
            func.Dispose();
        }

        m_lua_func_list.Clear();
    }

    public void BindPointerClick(LuaFunction func)
    {
        m_lua_func_list.Add(func);
        // Only position and delta reach Lua, as two Vector2 arguments. There is no unbind, so each
        // call adds one more invocation to onClick, and the other Bind methods follow the same
        // pattern.
        onClick += (eventData) => { func.Call<Vector2, Vector2>(eventData.position, eventData.delta); };
    }

    public override void OnPointerClick(PointerEventData eventData)
    {
        // The delegate is null until something binds or assigns it, hence the check here and in
        // every override below.
        if (onClick != null) onClick(eventData);
    }

    public void BindPointerDown(LuaFunction func)
    {
        m_lua_func_list.Add(func);
        onPointerDown += (eventData) => { func.Call<Vector2, Vector2>(eventData.position, eventData.delta); };
    }

    public override void OnPointerDown(PointerEventData eventData)
    {
        EventSystem.current.SetSelectedGameObject(this.gameObject);    // 间接调用OnSelect和OnDeselect
        // Selection is set before the delegate runs, so select and deselect handling is done by
        // the time Lua is called.
        if (onPointerDown != null) onPointerDown(eventData);
    }

    public void BindPointerUp(LuaFunction func)
    {
        m_lua_func_list.Add(func);
        onPointerUp += (eventData) => { func.Call<Vector2, Vector2>(eventData.position, eventData.delta); };
    }

    public override void OnPointerUp(PointerEventData eventData)
    {
        if (onPointerUp != null) onPointerUp(eventData);
    }

    public void BindPointerEnter(LuaFunction func)
    {
        m_lua_func_list.Add(func);
        onEnter += (eventData) => { func.Call<Vector2, Vector2>(eventData.position, eventData.delta); };
    }

    public override void OnPointerEnter(PointerEventData eventData)
    {
        if (onEnter != null) onEnter(eventData);
    }

    public void BindPointerExit(LuaFunction func)
    {
        m_lua_func_list.Add(func);
        onExit += (eventData) => { func.Call<Vector2, Vector2>(eventData.position, eventData.delta); };
    }

    public override void OnPointerExit(PointerEventData eventData)
    {
        if (onExit != null) onExit(eventData);
    }

    public void BindBeginDrag(LuaFunction func)
    {
        m_lua_func_list.Add(func);
        onBeginDrag += (eventData) => { func.Call<Vector2, Vector2>(eventData.position, eventData.delta); };
    }

    public override void OnBeginDrag(PointerEventData eventData)
    {
        if (onBeginDrag != null) onBeginDrag(eventData);
    }

    public void BindDrag(LuaFunction func)
    {
        m_lua_func_list.Add(func);
        onDrag += (eventData) => { func.Call<Vector2, Vector2>(eventData.position, eventData.delta); };
    }

    public override void OnDrag(PointerEventData eventData)
    {
        if (onDrag != null) onDrag(eventData);
    }

    public void BindEndDrag(LuaFunction func)
    {
        m_lua_func_list.Add(func);
        onEndDrag += (eventData) => { func.Call<Vector2, Vector2>(eventData.position, eventData.delta); };
    }

    public override void OnEndDrag(PointerEventData eventData)
    {
        if (onEndDrag != null) onEndDrag(eventData);
    }
}
