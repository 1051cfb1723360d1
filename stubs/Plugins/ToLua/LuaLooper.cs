// Stand-in for ToLua's LuaLooper: each frame calls the script's global Update(deltaTime, unscaledDeltaTime),
// LateUpdate() and FixedUpdate(fixedDeltaTime), where the script defines them.
using LuaInterface;
using UnityEngine;

public partial class LuaLooper : MonoBehaviour
{
    public LuaState luaState = null;
    LuaFunction update, lateUpdate, fixedUpdate;
    bool looked;

    void Find()
    {
        if (looked || luaState == null) return;
        looked = true;
        update = luaState.GetFunction("Update", false);
        lateUpdate = luaState.GetFunction("LateUpdate", false);
        fixedUpdate = luaState.GetFunction("FixedUpdate", false);
    }

    bool Alive { get { return luaState != null && luaState.L != System.IntPtr.Zero; } }

    void Update()
    {
        Find();
        if (update != null && Alive) update.Call(Time.deltaTime, Time.unscaledDeltaTime);
    }

    void LateUpdate()
    {
        if (lateUpdate != null && Alive) lateUpdate.Call();
        if (Alive) luaState.Collect();
    }

    void FixedUpdate()
    {
        Find();
        if (fixedUpdate != null && Alive) fixedUpdate.Call(Time.fixedDeltaTime);
    }

    public void Destroy()
    {
        update = lateUpdate = fixedUpdate = null;
        luaState = null;
        Object.Destroy(this);
    }
}
