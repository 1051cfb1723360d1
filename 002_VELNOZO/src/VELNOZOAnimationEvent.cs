/*
 * Forwards animation events to the Lua function funcName on a parent window, which Awake finds
 * among the parents when autoSet is set.
 */
using UnityEngine;

public class VELNOZOAnimationEvent : MonoBehaviour {
    public Lua.VELNOZOWindowLua parentWin;
    public bool autoSet = false;
    public string funcName;
    void Awake()
    {
        if(autoSet)
            parentWin = this.GetComponentInParent<Lua.VELNOZOWindowLua>();
    }

    public void OnAnimationEvent(string msg)
    {
        parentWin.Call<string>(funcName, msg);
    }
}
