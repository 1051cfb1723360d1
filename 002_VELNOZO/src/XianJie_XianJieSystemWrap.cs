/// <summary>
/// Exposes XianJie.XianJieSystem to Lua through the tolua runtime. Register builds the class table
/// and binds each Lua-visible name to one static callback below, along with an equality metamethod,
/// a string converter and three properties. Every callback has the same shape: take the receiver
/// from stack slot 1, convert the remaining slots into C# values, call the matching instance
/// member, push any result, and return how many values it pushed. Callbacks for members with
/// optional parameters count the stack values and fill the trailing arguments Lua left out with
/// fixed defaults. A C# exception thrown during any call is caught and raised as a Lua error, so it
/// does not unwind through the native boundary.
/// </summary>
public class XianJie_XianJieSystemWrap {
    /// <summary>
    /// Must run against a LuaState before any Lua code touches XianJieSystem. Every registration
    /// takes effect only between BeginClass and EndClass, so a new binding belongs inside that pair
    /// and needs a matching static callback below.
    /// </summary>
    public static void Register(LuaInterface.LuaState L) {
        // Naming SharedSingletonBehaviour<XianJieSystem> as the base type links this class table
        // to that type's table. Members that are not listed here are then looked up through the
        // base. The null third argument adds no extra metatable.
        L.BeginClass(typeof(XianJie.XianJieSystem), typeof(Common.SharedSingletonBehaviour<XianJie.XianJieSystem>), null);
        // Each string is the name Lua code calls, and it is paired with the static callback of the
        // same name below. Renaming only one side changes what Lua sees: the old name stops
        // resolving, or a callback is never reached.
        L.RegFunction("SetLogicShow", SetLogicShow);
        L.RegFunction("SetEntityLogicShow_lua", SetEntityLogicShow_lua);
        L.RegFunction("SetEntitysLogicShow_lua", SetEntitysLogicShow_lua);
        L.RegFunction("SetEntityTypeLogicShow_lua", SetEntityTypeLogicShow_lua);
        L.RegFunction("SetEntityTypesLogicShow_lua", SetEntityTypesLogicShow_lua);
        L.RegFunction("InitSettingData", InitSettingData);
        L.RegFunction("EnterMap", EnterMap);
        L.RegFunction("LeaveMap", LeaveMap);
        L.RegFunction("BindLuaCallback", BindLuaCallback);
        L.RegFunction("TryGetLuaFunction", TryGetLuaFunction);
        L.RegFunction("LimitRange", LimitRange);
        L.RegFunction("LimitDeflectionAngle", LimitDeflectionAngle);
        L.RegFunction("GetCameraPosition", GetCameraPosition);
        L.RegFunction("GetCameraRotation", GetCameraRotation);
        L.RegFunction("MoveCameraByScreenSpacing", MoveCameraByScreenSpacing);
        L.RegFunction("ClickCameraByScreenSpacing", ClickCameraByScreenSpacing);
        L.RegFunction("ClickCameraAllByScreenSpacing", ClickCameraAllByScreenSpacing);
        L.RegFunction("GetCameraLookAtPlanePos", GetCameraLookAtPlanePos);
        L.RegFunction("GetScreenPos2PlanePos", GetScreenPos2PlanePos);
        L.RegFunction("GetScreenPoint", GetScreenPoint);
        L.RegFunction("ZoomCameraByScreenSpacing", ZoomCameraByScreenSpacing);
        L.RegFunction("CameraLookAtPosition", CameraLookAtPosition);
        L.RegFunction("GetAOIRange", GetAOIRange);
        L.RegFunction("CheckPosInAOI", CheckPosInAOI);
        L.RegFunction("CheckLineInAOI", CheckLineInAOI);
        L.RegFunction("CheckRectInAOI", CheckRectInAOI);
        L.RegFunction("GetCameraLodLevel", GetCameraLodLevel);
        L.RegFunction("GetCameraTransform", GetCameraTransform);
        L.RegFunction("OpenCinema", OpenCinema);
        L.RegFunction("SetFollowTarget", SetFollowTarget);
        L.RegFunction("RemoveFollowTarget", RemoveFollowTarget);
        L.RegFunction("CreateLuaEntity", CreateLuaEntity);
        L.RegFunction("CreateTeamEntity", CreateTeamEntity);
        L.RegFunction("GetEntityWidget", GetEntityWidget);
        L.RegFunction("RemoveEntity", RemoveEntity);
        L.RegFunction("ClearEntity_lua", ClearEntity_lua);
        L.RegFunction("CheckEntity_lua", CheckEntity_lua);
        L.RegFunction("RefreshAOIEntity", RefreshAOIEntity);
        L.RegFunction("RefreshAOIEntity_lua", RefreshAOIEntity_lua);
        L.RegFunction("RefreshEnityAOI", RefreshEnityAOI);
        L.RegFunction("FindEntity_lua", FindEntity_lua);
        L.RegFunction("FindAOIEntity_lua", FindAOIEntity_lua);
        L.RegFunction("FindEntityEx_lua", FindEntityEx_lua);
        L.RegFunction("FindAOIEntityEx_lua", FindAOIEntityEx_lua);
        L.RegFunction("ResetEntityPos_lua", ResetEntityPos_lua);
        L.RegFunction("ResetEntityPosList_lua", ResetEntityPosList_lua);
        L.RegFunction("ResetEntitySize_lua", ResetEntitySize_lua);
        L.RegFunction("ActiveScene", ActiveScene);
        L.RegFunction("GetPosHeight", GetPosHeight);
        L.RegFunction("InitFogLockList", InitFogLockList);
        L.RegFunction("SetFogState", SetFogState);
        L.RegFunction("SelectBlocks", SelectBlocks);
        L.RegFunction("OnDrawGizmos", OnDrawGizmos);
        // __eq is a Lua metamethod, so comparing two of these userdata values with == in Lua runs
        // op_Equality below instead of a raw identity test.
        L.RegFunction("__eq", op_Equality);
        // __tostring is served by the library's shared converter, so tostring(obj) in Lua needs no
        // callback in this class.
        L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
        // Only AOIRefreshInterval gets both a getter and a setter, so it is the one property Lua
        // code can assign. On write it expects a number.
        L.RegVar("AOIRefreshInterval", get_AOIRefreshInterval, set_AOIRefreshInterval);
        // Passing null as the setter makes Setting read-only from Lua. IsInit on the next line is
        // registered the same way.
        L.RegVar("Setting", get_Setting, null);
        L.RegVar("IsInit", get_IsInit, null);
        // Closes the table opened by BeginClass. Anything registered after this line would not
        // belong to XianJieSystem.
        L.EndClass();
    }
    /// <summary>
    /// Exactly two stack values are required: the receiver and one boolean. The Lua colon call
    /// obj:SetLogicShow(true) supplies both, because the colon places obj in slot 1.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int SetLogicShow(nint L) {
        try {
            // CheckArgsCount counts the receiver too. A dot call such as obj.SetLogicShow(true)
            // leaves only one value on the stack and fails here, before anything is read.
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            // CheckObject raises an error when slot 1 holds a value of another type, so a
            // mismatched receiver is rejected before the instance method runs.
            XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
            // Reads slot 2 strictly as a boolean. A value of another type fails the check rather
            // than being reduced to Lua truthiness.
            bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
            obj.SetLogicShow(arg0);
            // Returning 0 tells Lua the call produced no values, so the Lua caller receives
            // nothing back.
            return 0;
        } catch (System.Exception e) {
            // toluaL_exception turns the caught exception into a Lua error. The failure surfaces
            // in the calling Lua code, and no C# exception crosses the native call.
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Takes an integer and a boolean after the receiver and forwards both unchanged to the
    /// instance method. The call gives no result to Lua.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int SetEntityLogicShow_lua(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 3);
            XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
            // luaL_checknumber returns a double, and the int cast truncates toward zero. For
            // example, 12.9 from Lua reaches the call as 12 and -3.5 as -3. A non-number in slot 2
            // raises an error instead.
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
            obj.SetEntityLogicShow_lua(arg0, arg1);
            return 0;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Array form of SetEntityLogicShow_lua. Slot 2 becomes an int array and slot 3 a bool array,
    /// and both are passed on in the order given.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int SetEntitysLogicShow_lua(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 3);
            XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
            // CheckNumberArray converts the Lua value in slot 2 into an int[], narrowing each
            // element to int, and rejects values it cannot convert.
            int[] arg0 = LuaInterface.ToLua.CheckNumberArray<int>(L, 2);
            // The two arrays are not compared in length here. Any pairing of their elements
            // happens inside SetEntitysLogicShow_lua.
            bool[] arg1 = LuaInterface.ToLua.CheckBoolArray(L, 3);
            obj.SetEntitysLogicShow_lua(arg0, arg1);
            return 0;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Same stack layout as SetEntityLogicShow_lua (receiver, then an integer truncated from a Lua
    /// number, then a boolean). Only the instance method that receives them differs.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int SetEntityTypeLogicShow_lua(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 3);
            XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
            obj.SetEntityTypeLogicShow_lua(arg0, arg1);
            return 0;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Unlike SetEntitysLogicShow_lua, this binding takes one int array and a single boolean. Only
    /// one flag travels with the whole array.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int SetEntityTypesLogicShow_lua(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 3);
            XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
            int[] arg0 = LuaInterface.ToLua.CheckNumberArray<int>(L, 2);
            // One boolean from slot 3 goes to the call alongside the entire array from slot 2.
            bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
            obj.SetEntityTypesLogicShow_lua(arg0, arg1);
            return 0;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Takes an XJSetting and a boolean after the receiver. The Setting and IsInit properties
    /// registered above read instance state back through get_Setting and get_IsInit.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int InitSettingData(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 3);
            XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
            // StackTraits<XJSetting>.Check uses the conversion the library holds for XJSetting and
            // raises an error when slot 2 cannot be read as one.
            XianJie.XJSetting arg0 = LuaInterface.StackTraits<XianJie.XJSetting>.Check(L, 2);
            bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
            obj.InitSettingData(arg0, arg1);
            return 0;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Forwards one boolean to EnterMap. No value goes back to Lua.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int EnterMap(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
            bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
            obj.EnterMap(arg0);
            return 0;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Same two-slot layout as EnterMap, the receiver and one boolean, and also no result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int LeaveMap(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
            bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
            obj.LeaveMap(arg0);
            return 0;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Hands a Lua function to the instance so C# code can call it later.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int BindLuaCallback(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
            // CheckLuaFunction wraps the function in slot 2 as a LuaFunction reference that C# can
            // hold and invoke. A value that is not a function fails the check.
            LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
            obj.BindLuaCallback(arg0);
            return 0;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Takes only the receiver and returns one value: the LuaFunction reference the instance
    /// reports.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int TryGetLuaFunction(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
            LuaInterface.LuaFunction o = obj.TryGetLuaFunction();
            // The cast to LuaBaseRef selects the Push overload for wrapped Lua references, so Lua
            // gets back the function itself rather than a C# wrapper object.
            LuaInterface.ToLua.Push(L, (LuaInterface.LuaBaseRef)o);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Slot 2 becomes a Vector4 and slot 3 a Vector2. What each component stands for is decided by
    /// LimitRange itself.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int LimitRange(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 3);
            XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
            // ToVector4 and ToVector2 are the conversions this class uses for every Unity vector
            // argument. They read the Lua vector value at the given slot.
            UnityEngine.Vector4 arg0 = LuaInterface.ToLua.ToVector4(L, 2);
            UnityEngine.Vector2 arg1 = LuaInterface.ToLua.ToVector2(L, 3);
            obj.LimitRange(arg0, arg1);
            return 0;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// One Vector2 after the receiver, forwarded as is. Nothing is returned.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int LimitDeflectionAngle(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
            UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
            obj.LimitDeflectionAngle(arg0);
            return 0;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Takes no arguments beyond the receiver and returns one value, the Vector3 from
    /// GetCameraPosition.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int GetCameraPosition(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
            UnityEngine.Vector3 o = obj.GetCameraPosition();
            // Push with a Vector3 hands Lua a vector value, not a reference to C# state. Later
            // camera movement does not change what Lua already received.
            LuaInterface.ToLua.Push(L, o);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Pushes the Quaternion from GetCameraRotation. Like the position getter, it reads nothing but
    /// the receiver.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int GetCameraRotation(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
            UnityEngine.Quaternion o = obj.GetCameraRotation();
            LuaInterface.ToLua.Push(L, o);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Needs exactly six stack values: the receiver, a Vector3, two Vector2 values, and two numbers
    /// narrowed to float. All five arguments reach MoveCameraByScreenSpacing in stack order.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int MoveCameraByScreenSpacing(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 6);
            XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
            UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
            UnityEngine.Vector2 arg1 = LuaInterface.ToLua.ToVector2(L, 3);
            UnityEngine.Vector2 arg2 = LuaInterface.ToLua.ToVector2(L, 4);
            // Narrowing the double to float can lose precision. For example, 0.1 from Lua is
            // stored as the nearest float, about 0.100000001.
            float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
            float arg4 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
            obj.MoveCameraByScreenSpacing(arg0, arg1, arg2, arg3, arg4);
            return 0;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Takes a Vector2 and an integer, and returns the int array produced by the instance as a
    /// single Lua value.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int ClickCameraByScreenSpacing(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 3);
            XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
            UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
            int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
            int[] o = obj.ClickCameraByScreenSpacing(arg0, arg1);
            // Push with an int[] hands the whole array to Lua as one value, so the function
            // returns 1.
            LuaInterface.ToLua.Push(L, o);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Same inputs as ClickCameraByScreenSpacing, but the result is an array of XJClickData.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int ClickCameraAllByScreenSpacing(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 3);
            XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
            UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
            int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
            XianJie.XJClickData[] o = obj.ClickCameraAllByScreenSpacing(arg0, arg1);
            // Casting to System.Array selects the general array Push overload, which is how an
            // array of a class-specific element type reaches Lua.
            LuaInterface.ToLua.Push(L, (System.Array)o);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Takes only the receiver and returns the Vector3 that GetCameraLookAtPlanePos computes.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int GetCameraLookAtPlanePos(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
            UnityEngine.Vector3 o = obj.GetCameraLookAtPlanePos();
            LuaInterface.ToLua.Push(L, o);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Converts the Vector2 in slot 2 and returns the Vector3 the instance derives from it.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int GetScreenPos2PlanePos(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
            UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
            UnityEngine.Vector3 o = obj.GetScreenPos2PlanePos(arg0);
            LuaInterface.ToLua.Push(L, o);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Takes a Vector3 from slot 2 and pushes back the Vector2 the instance returns for it.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int GetScreenPoint(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
            UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
            UnityEngine.Vector2 o = obj.GetScreenPoint(arg0);
            LuaInterface.ToLua.Push(L, o);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// One float argument, narrowed from the Lua number in slot 2. No result is returned.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int ZoomCameraByScreenSpacing(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
            float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.ZoomCameraByScreenSpacing(arg0);
            return 0;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Accepts three to seven stack values, receiver included. Each count fills the parameters Lua
    /// left out with fixed defaults, then calls the same six-parameter instance method, so every
    /// path ends in one overload.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int CameraLookAtPosition(nint L) {
        try {
            // lua_gettop returns how many values are on the stack, receiver included. For example,
            // obj:CameraLookAtPosition(v, 5) yields 3 and takes the first branch.
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 3) {
                XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
                UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
                float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
                // With three values the call uses 0.2 for the third parameter, no callback, the
                // DOTween InQuint ease, and true for the final flag. Editing these literals
                // changes behavior for every short call from Lua.
                obj.CameraLookAtPosition(arg0, arg1, 0.2f, null, DG.Tweening.Ease.InQuint, true);
                return 0;
            }
            if (count == 4) {
                XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
                UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
                float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
                float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
                // Four values replace only the 0.2 default. The callback, ease and flag still take
                // their fixed values.
                obj.CameraLookAtPosition(arg0, arg1, arg2, null, DG.Tweening.Ease.InQuint, true);
                return 0;
            }
            if (count == 5) {
                XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
                UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
                float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
                float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
                // CheckDelegate turns the Lua function in slot 5 into a DOTween TweenCallback
                // delegate that C# can invoke later.
                DG.Tweening.TweenCallback arg3 = (DG.Tweening.TweenCallback)LuaInterface.ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 5);
                obj.CameraLookAtPosition(arg0, arg1, arg2, arg3, DG.Tweening.Ease.InQuint, true);
                return 0;
            }
            if (count == 6) {
                XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
                UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
                float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
                float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
                DG.Tweening.TweenCallback arg3 = (DG.Tweening.TweenCallback)LuaInterface.ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 5);
                // The ease arrives as an object checked against the DG.Tweening.Ease type, then
                // unboxed by the cast. A value of another type fails the check.
                DG.Tweening.Ease arg4 = (DG.Tweening.Ease)LuaInterface.ToLua.CheckObject(L, 6, typeof(DG.Tweening.Ease));
                obj.CameraLookAtPosition(arg0, arg1, arg2, arg3, arg4, true);
                return 0;
            }
            if (count == 7) {
                XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
                UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
                float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
                float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
                DG.Tweening.TweenCallback arg3 = (DG.Tweening.TweenCallback)LuaInterface.ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 5);
                DG.Tweening.Ease arg4 = (DG.Tweening.Ease)LuaInterface.ToLua.CheckObject(L, 6, typeof(DG.Tweening.Ease));
                // Only the seven-value form lets Lua choose the final boolean. Every shorter form
                // passes true.
                bool arg5 = LuaInterface.LuaDLL.luaL_checkboolean(L, 7);
                obj.CameraLookAtPosition(arg0, arg1, arg2, arg3, arg4, arg5);
                return 0;
            }
            // Any other count, for example two values or eight, ends in a Lua error naming the
            // method, and no call is made.
            return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: XianJie.XianJieSystem.CameraLookAtPosition");
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Returns the float array from GetAOIRange as one Lua value. Its length and layout are set by
    /// the instance method.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int GetAOIRange(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
            float[] o = obj.GetAOIRange();
            LuaInterface.ToLua.Push(L, o);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Tests one Vector3 and pushes the answer as a Lua boolean.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int CheckPosInAOI(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
            UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
            bool o = obj.CheckPosInAOI(arg0);
            LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// The Vector3 values from slots 2 and 3 become the first and second arguments, in that order.
    /// The result returns as a boolean.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int CheckLineInAOI(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 3);
            XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
            UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
            UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
            bool o = obj.CheckLineInAOI(arg0, arg1);
            LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Pairs a Vector3 from slot 2 with a Vector2 from slot 3 and returns a boolean, following the
    /// same result convention as the other AOI checks.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int CheckRectInAOI(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 3);
            XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
            UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
            UnityEngine.Vector2 arg1 = LuaInterface.ToLua.ToVector2(L, 3);
            bool o = obj.CheckRectInAOI(arg0, arg1);
            LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Takes only the receiver. lua_pushinteger sends the int level to Lua as an integer rather
    /// than a float number.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int GetCameraLodLevel(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
            int o = obj.GetCameraLodLevel();
            LuaInterface.LuaDLL.lua_pushinteger(L, o);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Returns the Transform reported by GetCameraTransform.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int GetCameraTransform(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
            UnityEngine.Transform o = obj.GetCameraTransform();
            // The cast to UnityEngine.Object selects the Push overload for Unity objects rather
            // than the general object overload.
            LuaInterface.ToLua.Push(L, (UnityEngine.Object)o);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Forwards one boolean to OpenCinema and returns nothing.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int OpenCinema(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
            bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
            obj.OpenCinema(arg0);
            return 0;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Accepts two or three stack values. With only a Transform, the second parameter defaults to
    /// false, and a boolean in slot 3 replaces that default.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int SetFollowTarget(nint L) {
        try {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 2) {
                XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
                // CheckObject<Transform> rejects a value in slot 2 that is not a Transform.
                UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 2);
                obj.SetFollowTarget(arg0, false);
                return 0;
            }
            if (count == 3) {
                XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
                UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 2);
                bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
                obj.SetFollowTarget(arg0, arg1);
                return 0;
            }
            // Any count other than two or three raises a Lua error naming the method.
            return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: XianJie.XianJieSystem.SetFollowTarget");
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Takes only the receiver and calls RemoveFollowTarget, with no result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int RemoveFollowTarget(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
            obj.RemoveFollowTarget();
            return 0;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Accepts six to nine stack values. Two integers, a Vector3, a Vector2 and an int array are
    /// required. The three trailing parameters default to -1, false and true when omitted. The
    /// boolean the instance returns is pushed back as the single result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int CreateLuaEntity(nint L) {
        try {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 6) {
                XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
                int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
                int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
                UnityEngine.Vector3 arg2 = LuaInterface.ToLua.ToVector3(L, 4);
                UnityEngine.Vector2 arg3 = LuaInterface.ToLua.ToVector2(L, 5);
                int[] arg4 = LuaInterface.ToLua.CheckNumberArray<int>(L, 6);
                // With six values, a Lua call obj:CreateLuaEntity(a, b, v3, v2, arr) becomes
                // CreateLuaEntity(a, b, v3, v2, arr, -1, false, true).
                bool o = obj.CreateLuaEntity(arg0, arg1, arg2, arg3, arg4, -1, false, true);
                LuaInterface.LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            if (count == 7) {
                XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
                int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
                int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
                UnityEngine.Vector3 arg2 = LuaInterface.ToLua.ToVector3(L, 4);
                UnityEngine.Vector2 arg3 = LuaInterface.ToLua.ToVector2(L, 5);
                int[] arg4 = LuaInterface.ToLua.CheckNumberArray<int>(L, 6);
                int arg5 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
                // Seven values supply the sixth parameter from slot 7, truncated to int. The two
                // booleans still default to false and true.
                bool o = obj.CreateLuaEntity(arg0, arg1, arg2, arg3, arg4, arg5, false, true);
                LuaInterface.LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            if (count == 8) {
                XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
                int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
                int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
                UnityEngine.Vector3 arg2 = LuaInterface.ToLua.ToVector3(L, 4);
                UnityEngine.Vector2 arg3 = LuaInterface.ToLua.ToVector2(L, 5);
                int[] arg4 = LuaInterface.ToLua.CheckNumberArray<int>(L, 6);
                int arg5 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
                bool arg6 = LuaInterface.LuaDLL.luaL_checkboolean(L, 8);
                // Eight values add the first boolean from slot 8. Only the last parameter keeps
                // its default of true.
                bool o = obj.CreateLuaEntity(arg0, arg1, arg2, arg3, arg4, arg5, arg6, true);
                LuaInterface.LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            if (count == 9) {
                XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
                int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
                int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
                UnityEngine.Vector3 arg2 = LuaInterface.ToLua.ToVector3(L, 4);
                UnityEngine.Vector2 arg3 = LuaInterface.ToLua.ToVector2(L, 5);
                int[] arg4 = LuaInterface.ToLua.CheckNumberArray<int>(L, 6);
                int arg5 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
                bool arg6 = LuaInterface.LuaDLL.luaL_checkboolean(L, 8);
                bool arg7 = LuaInterface.LuaDLL.luaL_checkboolean(L, 9);
                bool o = obj.CreateLuaEntity(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
                LuaInterface.LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            // Counts outside six to nine raise a Lua error naming the method, and no entity call
            // is made.
            return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: XianJie.XianJieSystem.CreateLuaEntity");
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Uses the same count-based dispatch and the same defaults (-1, false, true) as
    /// CreateLuaEntity, except that slot 5 holds an array of Vector3 instead of one Vector2.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int CreateTeamEntity(nint L) {
        try {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 6) {
                XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
                int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
                int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
                UnityEngine.Vector3 arg2 = LuaInterface.ToLua.ToVector3(L, 4);
                // CheckStructArray converts the Lua value in slot 5 into a Vector3[] and rejects
                // values it cannot convert.
                UnityEngine.Vector3[] arg3 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Vector3>(L, 5);
                int[] arg4 = LuaInterface.ToLua.CheckNumberArray<int>(L, 6);
                bool o = obj.CreateTeamEntity(arg0, arg1, arg2, arg3, arg4, -1, false, true);
                LuaInterface.LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            if (count == 7) {
                XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
                int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
                int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
                UnityEngine.Vector3 arg2 = LuaInterface.ToLua.ToVector3(L, 4);
                UnityEngine.Vector3[] arg3 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Vector3>(L, 5);
                int[] arg4 = LuaInterface.ToLua.CheckNumberArray<int>(L, 6);
                int arg5 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
                bool o = obj.CreateTeamEntity(arg0, arg1, arg2, arg3, arg4, arg5, false, true);
                LuaInterface.LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            if (count == 8) {
                XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
                int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
                int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
                UnityEngine.Vector3 arg2 = LuaInterface.ToLua.ToVector3(L, 4);
                UnityEngine.Vector3[] arg3 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Vector3>(L, 5);
                int[] arg4 = LuaInterface.ToLua.CheckNumberArray<int>(L, 6);
                int arg5 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
                bool arg6 = LuaInterface.LuaDLL.luaL_checkboolean(L, 8);
                bool o = obj.CreateTeamEntity(arg0, arg1, arg2, arg3, arg4, arg5, arg6, true);
                LuaInterface.LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            if (count == 9) {
                XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
                int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
                int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
                UnityEngine.Vector3 arg2 = LuaInterface.ToLua.ToVector3(L, 4);
                UnityEngine.Vector3[] arg3 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Vector3>(L, 5);
                int[] arg4 = LuaInterface.ToLua.CheckNumberArray<int>(L, 6);
                int arg5 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
                bool arg6 = LuaInterface.LuaDLL.luaL_checkboolean(L, 8);
                bool arg7 = LuaInterface.LuaDLL.luaL_checkboolean(L, 9);
                bool o = obj.CreateTeamEntity(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
                LuaInterface.LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            // Counts outside six to nine end in a Lua error naming the method.
            return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: XianJie.XianJieSystem.CreateTeamEntity");
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Looks up by integer and returns the VELNOZOWidgetBase the instance gives back. The cast to
    /// UnityEngine.Object routes it through the Unity-object Push overload.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int GetEntityWidget(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            VELNOZO.VELNOZOWidgetBase o = obj.GetEntityWidget(arg0);
            LuaInterface.ToLua.Push(L, (UnityEngine.Object)o);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Passes one integer and pushes the instance's boolean result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int RemoveEntity(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            bool o = obj.RemoveEntity(arg0);
            LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Takes only the receiver and calls ClearEntity_lua, with no result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int ClearEntity_lua(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
            obj.ClearEntity_lua();
            return 0;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Passes one integer, truncated from a Lua number, and returns the instance's boolean answer.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int CheckEntity_lua(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            bool o = obj.CheckEntity_lua(arg0);
            LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Accepts one or two stack values. A bare obj:RefreshAOIEntity() passes false, and a boolean
    /// in slot 2 replaces that default.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int RefreshAOIEntity(nint L) {
        try {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 1) {
                XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
                obj.RefreshAOIEntity(false);
                return 0;
            }
            if (count == 2) {
                XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
                bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
                obj.RefreshAOIEntity(arg0);
                return 0;
            }
            return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: XianJie.XianJieSystem.RefreshAOIEntity");
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Same one-or-two-value dispatch as RefreshAOIEntity, defaulting the boolean to false, but it
    /// calls RefreshAOIEntity_lua.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int RefreshAOIEntity_lua(nint L) {
        try {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 1) {
                XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
                obj.RefreshAOIEntity_lua(false);
                return 0;
            }
            if (count == 2) {
                XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
                bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
                obj.RefreshAOIEntity_lua(arg0);
                return 0;
            }
            return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: XianJie.XianJieSystem.RefreshAOIEntity_lua");
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// The integer is required and the boolean is optional. Two values pass false, and three values
    /// pass the boolean from slot 3.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int RefreshEnityAOI(nint L) {
        try {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 2) {
                XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
                int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
                obj.RefreshEnityAOI(arg0, false);
                return 0;
            }
            if (count == 3) {
                XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
                int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
                bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
                obj.RefreshEnityAOI(arg0, arg1);
                return 0;
            }
            return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: XianJie.XianJieSystem.RefreshEnityAOI");
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Takes two Vector2 values and returns a List&lt;int&gt;.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int FindEntity_lua(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 3);
            XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
            UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
            UnityEngine.Vector2 arg1 = LuaInterface.ToLua.ToVector2(L, 3);
            System.Collections.Generic.List<int> o = obj.FindEntity_lua(arg0, arg1);
            // PushSealed hands the List<int> to Lua as a userdata of its own type. Lua code works
            // with the C# list object, not with a Lua table copy.
            LuaInterface.ToLua.PushSealed(L, o);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Takes only the receiver and returns the List&lt;int&gt; from FindAOIEntity_lua the same way.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int FindAOIEntity_lua(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
            System.Collections.Generic.List<int> o = obj.FindAOIEntity_lua();
            LuaInterface.ToLua.PushSealed(L, o);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Same stack layout and return handling as FindEntity_lua (two Vector2 values in, a
    /// List&lt;int&gt; out), but it calls FindEntityEx_lua.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int FindEntityEx_lua(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 3);
            XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
            UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
            UnityEngine.Vector2 arg1 = LuaInterface.ToLua.ToVector2(L, 3);
            System.Collections.Generic.List<int> o = obj.FindEntityEx_lua(arg0, arg1);
            LuaInterface.ToLua.PushSealed(L, o);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Takes only the receiver and returns the List&lt;int&gt; from FindAOIEntityEx_lua.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int FindAOIEntityEx_lua(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
            System.Collections.Generic.List<int> o = obj.FindAOIEntityEx_lua();
            LuaInterface.ToLua.PushSealed(L, o);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Passes an integer and a Vector3 to ResetEntityPos_lua, with no result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int ResetEntityPos_lua(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 3);
            XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
            obj.ResetEntityPos_lua(arg0, arg1);
            return 0;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Passes an integer and a Vector3 array, converted with CheckStructArray from slot 3.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int ResetEntityPosList_lua(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 3);
            XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            UnityEngine.Vector3[] arg1 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Vector3>(L, 3);
            obj.ResetEntityPosList_lua(arg0, arg1);
            return 0;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Passes an integer and a Vector2 to ResetEntitySize_lua, with no result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int ResetEntitySize_lua(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 3);
            XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            UnityEngine.Vector2 arg1 = LuaInterface.ToLua.ToVector2(L, 3);
            obj.ResetEntitySize_lua(arg0, arg1);
            return 0;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Forwards one boolean to ActiveScene and returns nothing.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int ActiveScene(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
            bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
            obj.ActiveScene(arg0);
            return 0;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Reads two integers, each truncated from a Lua number, and returns a float. For example, 4.6
    /// and 7.2 arrive as 4 and 7.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int GetPosHeight(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 3);
            XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
            float o = obj.GetPosHeight(arg0, arg1);
            // lua_pushnumber widens the float result to a Lua number for the single return value.
            LuaInterface.LuaDLL.lua_pushnumber(L, o);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Accepts one or two stack values. With only the receiver, the instance method receives null
    /// for the array. With a second value, that value is converted to int[].
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int InitFogLockList(nint L) {
        try {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 1) {
                XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
                obj.InitFogLockList(null);
                return 0;
            }
            if (count == 2) {
                XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
                int[] arg0 = LuaInterface.ToLua.CheckNumberArray<int>(L, 2);
                obj.InitFogLockList(arg0);
                return 0;
            }
            return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: XianJie.XianJieSystem.InitFogLockList");
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Accepts three to five stack values. The int array and the integer are required, the float
    /// defaults to 0, and the System.Action defaults to null.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int SetFogState(nint L) {
        try {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 3) {
                XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
                int[] arg0 = LuaInterface.ToLua.CheckNumberArray<int>(L, 2);
                int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
                // With three values the call passes 0 for the float and no callback.
                obj.SetFogState(arg0, arg1, 0f, null);
                return 0;
            }
            if (count == 4) {
                XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
                int[] arg0 = LuaInterface.ToLua.CheckNumberArray<int>(L, 2);
                int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
                float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
                obj.SetFogState(arg0, arg1, arg2, null);
                return 0;
            }
            if (count == 5) {
                XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
                int[] arg0 = LuaInterface.ToLua.CheckNumberArray<int>(L, 2);
                int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
                float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
                // CheckDelegate turns the Lua function in slot 5 into a System.Action that the
                // instance can invoke later.
                System.Action arg3 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 5);
                obj.SetFogState(arg0, arg1, arg2, arg3);
                return 0;
            }
            // Any count other than three, four or five raises a Lua error naming the method.
            return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: XianJie.XianJieSystem.SetFogState");
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Needs exactly four stack values: an int array, a float narrowed from a Lua number, and a
    /// Color.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int SelectBlocks(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 4);
            XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
            int[] arg0 = LuaInterface.ToLua.CheckNumberArray<int>(L, 2);
            float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
            // ToColor reads slot 4 as a UnityEngine.Color value.
            UnityEngine.Color arg2 = LuaInterface.ToLua.ToColor(L, 4);
            obj.SelectBlocks(arg0, arg1, arg2);
            return 0;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Makes OnDrawGizmos callable from Lua as an ordinary method. It needs only the receiver.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int OnDrawGizmos(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            XianJie.XianJieSystem obj = (XianJie.XianJieSystem)LuaInterface.ToLua.CheckObject<XianJie.XianJieSystem>(L, 1);
            obj.OnDrawGizmos();
            return 0;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Backs the __eq metamethod. Both slots are read with ToObject and cast to UnityEngine.Object,
    /// so a non-Unity value fails the cast and becomes a Lua error.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int op_Equality(nint L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
            // UnityEngine.Object's == operator also treats a destroyed object as equal to null, so
            // the answer can differ from plain reference identity.
            bool o = arg0 == arg1;
            LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    /// <summary>
    /// Property getter, called with the instance in slot 1. ToObject does not check the type, so a
    /// nil receiver reaches the member access and throws there.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_AOIRefreshInterval(nint L) {
        object obj = null;
        try {
            obj = LuaInterface.ToLua.ToObject(L, 1);
            XianJie.XianJieSystem target = (XianJie.XianJieSystem)obj;
            float ret = target.AOIRefreshInterval;
            LuaInterface.LuaDLL.lua_pushnumber(L, ret);
            return 1;
        } catch (System.Exception e) {
            // This overload also passes the receiver and a message naming the property, for
            // building the Lua error.
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index AOIRefreshInterval on a nil value");
        }
    }
    /// <summary>
    /// Reads Setting from the instance in slot 1 and pushes it with PushValue, as one result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_Setting(nint L) {
        object obj = null;
        try {
            obj = LuaInterface.ToLua.ToObject(L, 1);
            XianJie.XianJieSystem target = (XianJie.XianJieSystem)obj;
            XianJie.XJSetting ret = target.Setting;
            LuaInterface.ToLua.PushValue(L, ret);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index Setting on a nil value");
        }
    }
    /// <summary>
    /// Reads IsInit from the instance and returns it as a Lua boolean.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_IsInit(nint L) {
        object obj = null;
        try {
            obj = LuaInterface.ToLua.ToObject(L, 1);
            XianJie.XianJieSystem target = (XianJie.XianJieSystem)obj;
            bool ret = target.IsInit;
            LuaInterface.LuaDLL.lua_pushboolean(L, ret);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index IsInit on a nil value");
        }
    }
    /// <summary>
    /// Property setter: the instance is in slot 1 and the new value in slot 2. Nothing is returned.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_AOIRefreshInterval(nint L) {
        object obj = null;
        try {
            obj = LuaInterface.ToLua.ToObject(L, 1);
            XianJie.XianJieSystem target = (XianJie.XianJieSystem)obj;
            // The value is narrowed to float before assignment. For example, 0.1 from Lua is
            // stored as the nearest float, and a non-number raises an error.
            float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            target.AOIRefreshInterval = arg0;
            return 0;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index AOIRefreshInterval on a nil value");
        }
    }
}
