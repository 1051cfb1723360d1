// Stand-in for ToLua's LuaLooper: each frame calls the script's global Update(deltaTime, unscaledDeltaTime),
// LateUpdate() and FixedUpdate(fixedDeltaTime), from the frame the script defines them on.
using LuaInterface;
using UnityEngine;

public partial class LuaLooper : MonoBehaviour
{
    public LuaState luaState = null;
    LuaFunction update, lateUpdate, fixedUpdate;

    /// <summary>Looks again for each function not found yet: the entry module is required after the looper starts.</summary>
    void Find()
    {
        if (!Alive) return;
        if (update == null) update = luaState.GetFunction("Update", false);
        if (lateUpdate == null) lateUpdate = luaState.GetFunction("LateUpdate", false);
        if (fixedUpdate == null) fixedUpdate = luaState.GetFunction("FixedUpdate", false);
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
