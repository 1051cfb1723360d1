/// <summary>
/// Exposes the static and instance members of obdeRex.AirEntityManager to Lua. Every wrapper
/// follows the ToLua calling convention: it reads its arguments from the Lua stack by position,
/// calls the C# member, pushes any result, and returns how many values it pushed.
/// </summary>
public class obdeRex_AirEntityManagerWrap
{
	/// <summary>
	/// Registers each wrapper below on the Lua class table for AirEntityManager. Each RegFunction
	/// pairs the Lua-visible name in quotes with a static C# callback. Renaming a quoted string
	/// changes what Lua scripts must call, and the C# method names are free to change. All
	/// registrations must sit between BeginClass and EndClass, and this method has to run before
	/// any Lua code calls these functions.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass opens the class table for AirEntityManager and names
		// SharedSingletonBehaviour<AirEntityManager> as its base type, which links it to the base
		// type's wrapper. Every RegFunction call that follows attaches to this class until
		// EndClass.
		L.BeginClass(typeof(global::obdeRex.AirEntityManager), typeof(global::Common.SharedSingletonBehaviour<global::obdeRex.AirEntityManager>), null);
		L.RegFunction("SetParent", SetParent);
		L.RegFunction("CreateEntity", CreateEntity);
		L.RegFunction("CreateChildEntity", CreateChildEntity);
		L.RegFunction("CopyEntity", CopyEntity);
		L.RegFunction("CopyEntityAsset", CopyEntityAsset);
		L.RegFunction("DeleteEntity", DeleteEntity);
		L.RegFunction("GetEntity", GetEntity);
		L.RegFunction("ClearAllEntity", ClearAllEntity);
		L.RegFunction("SetDeleteEntityFinishAction", SetDeleteEntityFinishAction);
		L.RegFunction("RunSpineAnimator", RunSpineAnimator);
		L.RegFunction("RunSpineAnimatorState", RunSpineAnimatorState);
		L.RegFunction("SetSpineAnimationStateWithProgress", SetSpineAnimationStateWithProgress);
		L.RegFunction("MoveRoleTranslate", MoveRoleTranslate);
		L.RegFunction("EntityDistance2D", EntityDistance2D);
		L.RegFunction("Distance2D", Distance2D);
		L.RegFunction("GetAngle", GetAngle);
		L.RegFunction("GetYAngle", GetYAngle);
		L.RegFunction("GetEnityPosYAngle", GetEnityPosYAngle);
		L.RegFunction("GetEntityYAngle", GetEntityYAngle);
		L.RegFunction("GetXAngle", GetXAngle);
		L.RegFunction("GetEntityXAngle", GetEntityXAngle);
		L.RegFunction("GetZAngle", GetZAngle);
		L.RegFunction("GetEnityPosZAngle", GetEnityPosZAngle);
		L.RegFunction("GetEntityZAngle", GetEntityZAngle);
		L.RegFunction("SetEntityZRotationMode", SetEntityZRotationMode);
		L.RegFunction("SetEntityZRotationFlag", SetEntityZRotationFlag);
		L.RegFunction("SetEntityZRotation", SetEntityZRotation);
		L.RegFunction("GetAutoYAngle", GetAutoYAngle);
		L.RegFunction("GetEntityAutoYAngle", GetEntityAutoYAngle);
		L.RegFunction("GetEntityPosAutoYAngle", GetEntityPosAutoYAngle);
		L.RegFunction("GetAroundZAngle", GetAroundZAngle);
		L.RegFunction("GetAutoZAngle", GetAutoZAngle);
		L.RegFunction("GetAutoAroundZAngle", GetAutoAroundZAngle);
		L.RegFunction("GetEntityPosAutoZAngle", GetEntityPosAutoZAngle);
		L.RegFunction("GetEntityAutoZAngle", GetEntityAutoZAngle);
		L.RegFunction("SignedAngle", SignedAngle);
		L.RegFunction("SignedEntityAngle", SignedEntityAngle);
		L.RegFunction("SetRayHitAction", SetRayHitAction);
		L.RegFunction("OnRayHitEntity", OnRayHitEntity);
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("SetEntityBounds", SetEntityBounds);
		L.RegFunction("SetTriggerEnterAction", SetTriggerEnterAction);
		L.RegFunction("SetTriggerStayAction", SetTriggerStayAction);
		L.RegFunction("SetTriggerExitAction", SetTriggerExitAction);
		L.RegFunction("GetIgnoreLayerCollision", GetIgnoreLayerCollision);
		L.RegFunction("SetIgnoreLayerCollision", SetIgnoreLayerCollision);
		L.RegFunction("SetIgnoreColliderCollision", SetIgnoreColliderCollision);
		L.RegFunction("RayCastCircle", RayCastCircle);
		L.RegFunction("RayCastLine", RayCastLine);
		L.RegFunction("RayCastBox", RayCastBox);
		L.RegFunction("RayCastSphere", RayCastSphere);
		L.RegFunction("RayCast3D", RayCast3D);
		L.RegFunction("RayCastBox3D", RayCastBox3D);
		L.RegFunction("OverlapSphere", OverlapSphere);
		L.RegFunction("OverlapBox", OverlapBox);
		L.RegFunction("OverlapCapsule", OverlapCapsule);
		L.RegFunction("GetCameraWorldPos", GetCameraWorldPos);
		L.RegFunction("CameraScreenPointToWorldPoint", CameraScreenPointToWorldPoint);
		L.RegFunction("CameraWorldPointToScreenPoint", CameraWorldPointToScreenPoint);
		L.RegFunction("TranslateCameraByWorld", TranslateCameraByWorld);
		L.RegFunction("TranslateCameraByScreen", TranslateCameraByScreen);
		L.RegFunction("SetCameraToEntity", SetCameraToEntity);
		L.RegFunction("SetCameraLocalPosition", SetCameraLocalPosition);
		L.RegFunction("SetCameraLocalRotation", SetCameraLocalRotation);
		L.RegFunction("ResetCameraParent", ResetCameraParent);
		L.RegFunction("PlayMoveEffect", PlayMoveEffect);
		L.RegFunction("PlayEffect", PlayEffect);
		L.RegFunction("PlayCameraEffect", PlayCameraEffect);
		L.RegFunction("RegisterRemoveAction", RegisterRemoveAction);
		L.RegFunction("UnRegisterRemoveAction", UnRegisterRemoveAction);
		L.RegFunction("PostRemoveEntity", PostRemoveEntity);
		// Binds Lua's __eq metamethod to op_Equality. A Lua `a == b` between two wrapped instances
		// therefore goes through UnityEngine.Object equality and does not compare the userdata
		// wrappers themselves.
		L.RegFunction("__eq", op_Equality);
		// __tostring reuses ToLua's shared formatter, so tostring() on an instance needs no code
		// in this class.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// EndClass pairs with the BeginClass above and finishes this class table, so it must stay
		// after the last registration.
		L.EndClass();
	}

	/// <summary>
	/// Static wrapper that takes exactly three values: a numeric entity id, a Transform and a
	/// boolean. The id is read as a Lua number and cast to int, which truncates toward zero: 7.8
	/// becomes 7 and -1.5 becomes -1. Nothing is pushed, so the Lua call returns no values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetParent(System.IntPtr L)
	{
		// Every wrapper has this try/catch. A C# exception must not unwind through the native Lua
		// call frame that invoked this callback, so it is caught and handed to toluaL_exception,
		// which turns it into a Lua error the script sees as a failed call.
		try
		{
			// CheckArgsCount raises a Lua error unless the stack holds exactly three values. Extra
			// arguments are rejected, not ignored, and an explicit trailing nil still counts as an
			// argument.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			// luaL_checknumber raises a Lua error when position 1 is not a number. The (int) cast
			// then drops any fractional part before the id reaches C#.
			int _entityId = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			// CheckObject verifies that position 2 holds a Transform before the cast, so a wrong
			// type fails here with a Lua error and never reaches SetParent.
			UnityEngine.Transform _parent = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			bool _worldPositionStays = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			global::obdeRex.AirEntityManager.SetParent(_entityId, _parent, _worldPositionStays);
			// The returned integer tells Lua how many results this callback left on the stack; 0
			// means the Lua call yields nothing.
			return 0;
		}
		catch(System.Exception e)
		{
			// The value toluaL_exception returns is returned unchanged, so the exception's message
			// surfaces as a Lua error at the call site.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Chooses among three CreateEntity overloads purely by argument count. 4 gives (id, x, y, z),
	/// 5 adds useZPos, and 6 adds autoPlay as well. For example, CreateEntity(3, 1, 2, 0, true)
	/// takes the 5-argument branch. The int result is pushed as a Lua integer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CreateEntity(System.IntPtr L)
	{
		try
		{
			// lua_gettop returns the number of arguments passed, and that count alone picks the
			// branch. Types are not inspected before branching, so a wrong-typed value inside the
			// chosen branch fails in its check call and never falls through to another overload.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				int _entityId = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				float _posx = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float _posy = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float _posz = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				int o = global::obdeRex.AirEntityManager.CreateEntity(_entityId, _posx, _posy, _posz);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 5)
			{
				int _entityId = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				float _posx = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float _posy = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float _posz = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				bool _useZPos = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
				int o = global::obdeRex.AirEntityManager.CreateEntity(_entityId, _posx, _posy, _posz, _useZPos);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 6)
			{
				int _entityId = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				float _posx = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float _posy = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float _posz = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				bool _useZPos = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
				bool _autoPlay = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
				int o = global::obdeRex.AirEntityManager.CreateEntity(_entityId, _posx, _posy, _posz, _useZPos, _autoPlay);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			// Reached for any count other than 4, 5 or 6, such as 3 or 7. luaL_throw raises a Lua
			// error whose message names the method, so a bad script call can be traced.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: obdeRex.AirEntityManager.CreateEntity");
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Chooses by count: 5 gives (parentId, entityId, x, y, z) and 6 adds worldPositionStays. The
	/// parent id comes first here, unlike SetParent, where the entity id leads and the parent is
	/// given as a Transform. The int result is pushed back to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CreateChildEntity(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 5)
			{
				int _parentId = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				int _entityId = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float _x = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float _y = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				float _z = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				int o = global::obdeRex.AirEntityManager.CreateChildEntity(_parentId, _entityId, _x, _y, _z);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 6)
			{
				int _parentId = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				int _entityId = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float _x = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				float _y = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				float _z = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				bool _worldPositionStays = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
				int o = global::obdeRex.AirEntityManager.CreateChildEntity(_parentId, _entityId, _x, _y, _z, _worldPositionStays);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: obdeRex.AirEntityManager.CreateChildEntity");
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Accepts 1 to 3 arguments. Each extra argument fills the next optional boolean in a fixed
	/// order: first autoPlay, then copyColliders. copyColliders therefore cannot be given without
	/// autoPlay. The int returned by CopyEntity is pushed as a Lua integer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CopyEntity(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				int _originalId = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				int o = global::obdeRex.AirEntityManager.CopyEntity(_originalId);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 2)
			{
				int _originalId = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				bool _autoPlay = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				int o = global::obdeRex.AirEntityManager.CopyEntity(_originalId, _autoPlay);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3)
			{
				int _originalId = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				bool _autoPlay = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				bool _copyColliders = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				int o = global::obdeRex.AirEntityManager.CopyEntity(_originalId, _autoPlay, _copyColliders);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: obdeRex.AirEntityManager.CopyEntity");
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes exactly two entity ids, the original first and the copy second, and returns nothing to
	/// Lua. Swapping the two ids is not detected here because both are plain numbers.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CopyEntityAsset(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			int _originalId = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			int _copyId = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			global::obdeRex.AirEntityManager.CopyEntityAsset(_originalId, _copyId);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Chooses by count: one argument passes only the id, and two also pass a time. The time is
	/// read as a Lua double and narrowed to float, so very fine fractions may lose precision. Any
	/// other count reaches luaL_throw.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DeleteEntity(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				int _entityId = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				global::obdeRex.AirEntityManager.DeleteEntity(_entityId);
				return 0;
			}
			else if (count == 2)
			{
				int _entityId = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				float _time = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				global::obdeRex.AirEntityManager.DeleteEntity(_entityId, _time);
				return 0;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: obdeRex.AirEntityManager.DeleteEntity");
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one entity id and pushes the BaseEntity that GetEntity returns as a wrapped object.
	/// Lua can then hand that object to wrappers that take an entity object rather than an id, such
	/// as GetEntityPosAutoZAngle.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetEntity(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			int _entityId = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			global::obdeRex.BaseEntity o = global::obdeRex.AirEntityManager.GetEntity(_entityId);
			// ToLua.Push wraps the C# object for Lua, which is why the callback reports one
			// result.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Requires zero arguments; even a stray nil makes CheckArgsCount raise a Lua error before
	/// anything is cleared.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ClearAllEntity(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			global::obdeRex.AirEntityManager.ClearAllEntity();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// SetDeleteEntityFinishAction is an instance method, so position 1 must hold the manager. A
	/// typical Lua call uses colon syntax on the object from GetInstance, which supplies the
	/// manager as position 1 and the callback as position 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetDeleteEntityFinishAction(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// CheckObject verifies that position 1 is an AirEntityManager. A dot-syntax call that
			// passes only the callback has one argument, so CheckArgsCount rejects it before this
			// line runs.
			global::obdeRex.AirEntityManager obj = (global::obdeRex.AirEntityManager)LuaInterface.ToLua.CheckObject<global::obdeRex.AirEntityManager>(L, 1);
			// CheckDelegate converts the Lua function at position 2 into a System.Action<int>,
			// which the manager can later invoke with an int argument.
			System.Action<int> _removeAction = (System.Action<int>)LuaInterface.ToLua.CheckDelegate<System.Action<int>>(L, 2);
			obj.SetDeleteEntityFinishAction(_removeAction);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Chooses by count among 2, 3 and 4 arguments. The order is entity id, animation number, then
	/// optionally timeScale, then optionally an end callback taking an int. Because the callback is
	/// last, it cannot be supplied without timeScale; a 3-argument call with a function in position
	/// 3 fails in luaL_checknumber.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RunSpineAnimator(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				int _entityId = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				int _animation = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				global::obdeRex.AirEntityManager.RunSpineAnimator(_entityId, _animation);
				return 0;
			}
			else if (count == 3)
			{
				int _entityId = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				int _animation = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float _timeScale = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				global::obdeRex.AirEntityManager.RunSpineAnimator(_entityId, _animation, _timeScale);
				return 0;
			}
			else if (count == 4)
			{
				int _entityId = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				int _animation = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float _timeScale = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				UnityEngine.Events.UnityAction<int> _endAction = (UnityEngine.Events.UnityAction<int>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<int>>(L, 4);
				global::obdeRex.AirEntityManager.RunSpineAnimator(_entityId, _animation, _timeScale, _endAction);
				return 0;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: obdeRex.AirEntityManager.RunSpineAnimator");
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes exactly six values in a fixed order: entity id, animation number, timeScale,
	/// timeScaleState, culminatHitState, and finally an end callback taking an int. The two state
	/// values are truncated to int, while timeScale keeps its fraction as a float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RunSpineAnimatorState(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			int _entityId = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			int _animation = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float _timeScale = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			int _timeScaleState = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			int _culminatHitState = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			UnityEngine.Events.UnityAction<int> _endAction = (UnityEngine.Events.UnityAction<int>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<int>>(L, 6);
			global::obdeRex.AirEntityManager.RunSpineAnimatorState(_entityId, _animation, _timeScale, _timeScaleState, _culminatHitState, _endAction);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes exactly seven values. The end callback sits at position 5, between progress and the
	/// two state numbers, whereas RunSpineAnimatorState puts it last. A caller copying that other
	/// order puts a number at position 5, and CheckDelegate raises a Lua error there.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetSpineAnimationStateWithProgress(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 7);
			int _entityId = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			int _animation = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float _timeScale = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			// progress is narrowed to float and passed on as given; this wrapper applies no range
			// check to it.
			float _progress = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			UnityEngine.Events.UnityAction<int> _endAction = (UnityEngine.Events.UnityAction<int>)LuaInterface.ToLua.CheckDelegate<UnityEngine.Events.UnityAction<int>>(L, 5);
			int _timeScaleState = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
			int _culminatHitState = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
			global::obdeRex.AirEntityManager.SetSpineAnimationStateWithProgress(_entityId, _animation, _timeScale, _progress, _endAction, _timeScaleState, _culminatHitState);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Chooses by count: 3 gives (entityId, x, y) and 4 adds a wall mask. The x and y offsets are
	/// separate numbers, not a vector value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int MoveRoleTranslate(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				int _entityId = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				float _x = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float _y = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				global::obdeRex.AirEntityManager.MoveRoleTranslate(_entityId, _x, _y);
				return 0;
			}
			else if (count == 4)
			{
				int _entityId = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				float _x = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float _y = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				// The mask is read as a number and truncated to int, so it should be passed as a
				// whole number: 5.0 and 5.9 both arrive as 5.
				int _wallMask = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				global::obdeRex.AirEntityManager.MoveRoleTranslate(_entityId, _x, _y, _wallMask);
				return 0;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: obdeRex.AirEntityManager.MoveRoleTranslate");
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes exactly two entity ids and pushes the float distance that EntityDistance2D returns as
	/// a Lua number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EntityDistance2D(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			int _entityId1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			int _entityId2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float o = global::obdeRex.AirEntityManager.EntityDistance2D(_entityId1, _entityId2);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes an entity id followed by x and y as two separate numbers, not a Vector2, and pushes
	/// the float result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Distance2D(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			int _entityId = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			float _x = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float _y = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			float o = global::obdeRex.AirEntityManager.Distance2D(_entityId, _x, _y);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes two Vector3 values that ToLua.ToVector3 reads from positions 1 and 2, and pushes the
	/// float angle as a Lua number. Exactly two arguments are required.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetAngle(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Vector3 _fromDir = LuaInterface.ToLua.ToVector3(L, 1);
			UnityEngine.Vector3 _toDir = LuaInterface.ToLua.ToVector3(L, 2);
			float o = global::obdeRex.AirEntityManager.GetAngle(_fromDir, _toDir);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Chooses by count: 2 passes the two direction vectors, and 3 adds an invert boolean.
	/// GetXAngle and GetZAngle below follow the same shape.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetYAngle(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnityEngine.Vector3 _fromDir = LuaInterface.ToLua.ToVector3(L, 1);
				UnityEngine.Vector3 _toDir = LuaInterface.ToLua.ToVector3(L, 2);
				float o = global::obdeRex.AirEntityManager.GetYAngle(_fromDir, _toDir);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 3)
			{
				UnityEngine.Vector3 _fromDir = LuaInterface.ToLua.ToVector3(L, 1);
				UnityEngine.Vector3 _toDir = LuaInterface.ToLua.ToVector3(L, 2);
				bool _invert = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				float o = global::obdeRex.AirEntityManager.GetYAngle(_fromDir, _toDir, _invert);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: obdeRex.AirEntityManager.GetYAngle");
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes an entity id and a target vector, plus an optional invert boolean as a third argument.
	/// The Lua name keeps the spelling registered above, so scripts must call it exactly as
	/// GetEnityPosYAngle.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetEnityPosYAngle(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				int _entityId = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.Vector3 _toDir = LuaInterface.ToLua.ToVector3(L, 2);
				float o = global::obdeRex.AirEntityManager.GetEnityPosYAngle(_entityId, _toDir);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 3)
			{
				int _entityId = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.Vector3 _toDir = LuaInterface.ToLua.ToVector3(L, 2);
				bool _invert = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				float o = global::obdeRex.AirEntityManager.GetEnityPosYAngle(_entityId, _toDir, _invert);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: obdeRex.AirEntityManager.GetEnityPosYAngle");
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes two entity ids and an optional invert boolean. Any count other than 2 or 3 reaches
	/// luaL_throw.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetEntityYAngle(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				int _entityId1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				int _entityId2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float o = global::obdeRex.AirEntityManager.GetEntityYAngle(_entityId1, _entityId2);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 3)
			{
				int _entityId1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				int _entityId2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				bool _invert = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				float o = global::obdeRex.AirEntityManager.GetEntityYAngle(_entityId1, _entityId2, _invert);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: obdeRex.AirEntityManager.GetEntityYAngle");
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same argument layout as GetYAngle: two vectors, optionally followed by an invert boolean.
	/// The float result is pushed back to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetXAngle(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnityEngine.Vector3 _fromDir = LuaInterface.ToLua.ToVector3(L, 1);
				UnityEngine.Vector3 _toDir = LuaInterface.ToLua.ToVector3(L, 2);
				float o = global::obdeRex.AirEntityManager.GetXAngle(_fromDir, _toDir);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 3)
			{
				UnityEngine.Vector3 _fromDir = LuaInterface.ToLua.ToVector3(L, 1);
				UnityEngine.Vector3 _toDir = LuaInterface.ToLua.ToVector3(L, 2);
				bool _invert = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				float o = global::obdeRex.AirEntityManager.GetXAngle(_fromDir, _toDir, _invert);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: obdeRex.AirEntityManager.GetXAngle");
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes two entity ids and an optional third invert boolean; the branch is picked only by the
	/// count of 2 or 3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetEntityXAngle(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				int _entityId1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				int _entityId2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float o = global::obdeRex.AirEntityManager.GetEntityXAngle(_entityId1, _entityId2);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 3)
			{
				int _entityId1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				int _entityId2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				bool _invert = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				float o = global::obdeRex.AirEntityManager.GetEntityXAngle(_entityId1, _entityId2, _invert);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: obdeRex.AirEntityManager.GetEntityXAngle");
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two direction vectors, with an optional invert boolean as the third argument; the float
	/// angle is pushed back to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetZAngle(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnityEngine.Vector3 _fromDir = LuaInterface.ToLua.ToVector3(L, 1);
				UnityEngine.Vector3 _toDir = LuaInterface.ToLua.ToVector3(L, 2);
				float o = global::obdeRex.AirEntityManager.GetZAngle(_fromDir, _toDir);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 3)
			{
				UnityEngine.Vector3 _fromDir = LuaInterface.ToLua.ToVector3(L, 1);
				UnityEngine.Vector3 _toDir = LuaInterface.ToLua.ToVector3(L, 2);
				bool _invert = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				float o = global::obdeRex.AirEntityManager.GetZAngle(_fromDir, _toDir, _invert);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: obdeRex.AirEntityManager.GetZAngle");
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes an entity id and a target vector, plus an optional invert boolean. The registered Lua
	/// name keeps the spelling GetEnityPosZAngle.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetEnityPosZAngle(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				int _entityId = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.Vector3 _toDir = LuaInterface.ToLua.ToVector3(L, 2);
				float o = global::obdeRex.AirEntityManager.GetEnityPosZAngle(_entityId, _toDir);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 3)
			{
				int _entityId = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.Vector3 _toDir = LuaInterface.ToLua.ToVector3(L, 2);
				bool _invert = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				float o = global::obdeRex.AirEntityManager.GetEnityPosZAngle(_entityId, _toDir, _invert);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: obdeRex.AirEntityManager.GetEnityPosZAngle");
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Dispatches to three GetEntityZAngle overloads. Two of them take three arguments, so a count
	/// of 3 alone cannot choose between them, and the types at positions 2 and 3 are checked to
	/// decide.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetEntityZAngle(System.IntPtr L)
	{
		try
		{
			// A count of 2 goes straight to the two-id overload without type checks beyond
			// luaL_checknumber.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				int _entityId = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				int _targetId = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float o = global::obdeRex.AirEntityManager.GetEntityZAngle(_entityId, _targetId);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<int, System.Boolean>(L, 2))
			{
				// Chosen when CheckTypes, starting at index 2, finds a number at position 2 and a
				// boolean at position 3. For example, GetEntityZAngle(4, 9, true) takes this
				// branch.
				int _entityId = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				// lua_tonumber and lua_toboolean do not re-check the types, because CheckTypes has
				// already confirmed them for this branch.
				int _targetId = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				bool _invert = LuaInterface.LuaDLL.lua_toboolean(L, 3);
				float o = global::obdeRex.AirEntityManager.GetEntityZAngle(_entityId, _targetId, _invert);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<UnityEngine.Vector3, UnityEngine.Quaternion>(L, 2))
			{
				// Chosen when position 2 is a Vector3 and position 3 is a Quaternion. A count-3
				// call that fits neither pattern, such as (4, 9, 1) where position 3 is a number
				// and not a boolean, falls through to luaL_throw.
				int _entityId = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				UnityEngine.Vector3 _targetPos = LuaInterface.ToLua.ToVector3(L, 2);
				UnityEngine.Quaternion _targetRotation = LuaInterface.ToLua.ToQuaternion(L, 3);
				float o = global::obdeRex.AirEntityManager.GetEntityZAngle(_entityId, _targetPos, _targetRotation);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			// Reached for a count other than 2 or 3, or for a count-3 call whose values at
			// positions 2 and 3 match neither typed overload.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: obdeRex.AirEntityManager.GetEntityZAngle");
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The mode is read as a float, not an int, so a fractional value reaches C# with its fraction
	/// kept and only narrowed from double to float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetEntityZRotationMode(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			int _entityId = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			float _mode = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			global::obdeRex.AirEntityManager.SetEntityZRotationMode(_entityId, _mode);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// luaL_checkboolean requires an actual Lua boolean at position 2; a number such as 0 or 1
	/// raises a Lua error and is not converted.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetEntityZRotationFlag(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			int _entityId = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			bool _flag = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			global::obdeRex.AirEntityManager.SetEntityZRotationFlag(_entityId, _flag);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes an entity id and a rotation value, narrowed to float. Exactly two arguments are
	/// accepted.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetEntityZRotation(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			int _entityId = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			float _rotation = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			global::obdeRex.AirEntityManager.SetEntityZRotation(_entityId, _rotation);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes exactly two vectors and pushes the float result. Unlike GetYAngle, it has no invert
	/// option.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetAutoYAngle(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Vector3 _fromDir = LuaInterface.ToLua.ToVector3(L, 1);
			UnityEngine.Vector3 _toDir = LuaInterface.ToLua.ToVector3(L, 2);
			float o = global::obdeRex.AirEntityManager.GetAutoYAngle(_fromDir, _toDir);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes exactly two entity ids and pushes the float that GetEntityAutoYAngle returns.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetEntityAutoYAngle(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			int _entityId1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			int _entityId2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float o = global::obdeRex.AirEntityManager.GetEntityAutoYAngle(_entityId1, _entityId2);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes an entity id and a target vector, exactly two arguments, and pushes the float result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetEntityPosAutoYAngle(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			int _entityId = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			UnityEngine.Vector3 _toDir = LuaInterface.ToLua.ToVector3(L, 2);
			float o = global::obdeRex.AirEntityManager.GetEntityPosAutoYAngle(_entityId, _toDir);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Chooses by count: 3 gives two vectors and a Quaternion from position 3, and 4 adds an invert
	/// boolean at position 4.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetAroundZAngle(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				UnityEngine.Vector3 _fromDir = LuaInterface.ToLua.ToVector3(L, 1);
				UnityEngine.Vector3 _toDir = LuaInterface.ToLua.ToVector3(L, 2);
				UnityEngine.Quaternion _rotation = LuaInterface.ToLua.ToQuaternion(L, 3);
				float o = global::obdeRex.AirEntityManager.GetAroundZAngle(_fromDir, _toDir, _rotation);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 4)
			{
				UnityEngine.Vector3 _fromDir = LuaInterface.ToLua.ToVector3(L, 1);
				UnityEngine.Vector3 _toDir = LuaInterface.ToLua.ToVector3(L, 2);
				UnityEngine.Quaternion _rotation = LuaInterface.ToLua.ToQuaternion(L, 3);
				bool _invert = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
				float o = global::obdeRex.AirEntityManager.GetAroundZAngle(_fromDir, _toDir, _rotation, _invert);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: obdeRex.AirEntityManager.GetAroundZAngle");
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes exactly two vectors and pushes the float result; there is no invert option.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetAutoZAngle(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Vector3 _fromDir = LuaInterface.ToLua.ToVector3(L, 1);
			UnityEngine.Vector3 _toDir = LuaInterface.ToLua.ToVector3(L, 2);
			float o = global::obdeRex.AirEntityManager.GetAutoZAngle(_fromDir, _toDir);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes two vectors and a Quaternion, exactly three arguments, and pushes the float result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetAutoAroundZAngle(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.Vector3 _fromDir = LuaInterface.ToLua.ToVector3(L, 1);
			UnityEngine.Vector3 _toDir = LuaInterface.ToLua.ToVector3(L, 2);
			UnityEngine.Quaternion _rotation = LuaInterface.ToLua.ToQuaternion(L, 3);
			float o = global::obdeRex.AirEntityManager.GetAutoAroundZAngle(_fromDir, _toDir, _rotation);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Unlike the other entity wrappers here, this one takes an entity object rather than a numeric
	/// id, such as the value GetEntity pushes, followed by a vector and a Quaternion.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetEntityPosAutoZAngle(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			// CheckObject requires a BaseEntity userdata at position 1, so passing a plain numeric
			// id raises a Lua error here.
			global::obdeRex.BaseEntity _entity = (global::obdeRex.BaseEntity)LuaInterface.ToLua.CheckObject<global::obdeRex.BaseEntity>(L, 1);
			UnityEngine.Vector3 _toDir = LuaInterface.ToLua.ToVector3(L, 2);
			UnityEngine.Quaternion _rotation = LuaInterface.ToLua.ToQuaternion(L, 3);
			float o = global::obdeRex.AirEntityManager.GetEntityPosAutoZAngle(_entity, _toDir, _rotation);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes exactly two entity ids and pushes the float result as a Lua number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetEntityAutoZAngle(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			int _entityId1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			int _entityId2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float o = global::obdeRex.AirEntityManager.GetEntityAutoZAngle(_entityId1, _entityId2);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes exactly three vectors in the order from, to and axis, and pushes the signed float
	/// result. Swapping the axis with a direction is not detected here because all three are
	/// vectors.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SignedAngle(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.Vector3 _fromDir = LuaInterface.ToLua.ToVector3(L, 1);
			UnityEngine.Vector3 _toDir = LuaInterface.ToLua.ToVector3(L, 2);
			UnityEngine.Vector3 _axis = LuaInterface.ToLua.ToVector3(L, 3);
			float o = global::obdeRex.AirEntityManager.SignedAngle(_fromDir, _toDir, _axis);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Chooses by count: 4 gives two entity ids followed by two vectors, and 5 adds an invert
	/// boolean at position 5.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SignedEntityAngle(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				int _entityId = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				int _targetId = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 _from = LuaInterface.ToLua.ToVector3(L, 3);
				UnityEngine.Vector3 _to = LuaInterface.ToLua.ToVector3(L, 4);
				float o = global::obdeRex.AirEntityManager.SignedEntityAngle(_entityId, _targetId, _from, _to);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 5)
			{
				int _entityId = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				int _targetId = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3 _from = LuaInterface.ToLua.ToVector3(L, 3);
				UnityEngine.Vector3 _to = LuaInterface.ToLua.ToVector3(L, 4);
				bool _invert = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
				float o = global::obdeRex.AirEntityManager.SignedEntityAngle(_entityId, _targetId, _from, _to, _invert);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: obdeRex.AirEntityManager.SignedEntityAngle");
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Instance method: position 1 must be the manager and position 2 a Lua function. That function
	/// is converted to System.Action&lt;int&gt; and stored through SetRayHitAction.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetRayHitAction(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			global::obdeRex.AirEntityManager obj = (global::obdeRex.AirEntityManager)LuaInterface.ToLua.CheckObject<global::obdeRex.AirEntityManager>(L, 1);
			System.Action<int> _onRayHitEntity = (System.Action<int>)LuaInterface.ToLua.CheckDelegate<System.Action<int>>(L, 2);
			obj.SetRayHitAction(_onRayHitEntity);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Instance method that lets Lua invoke the manager's OnRayHitEntity directly with an entity
	/// id. Like the other instance wrappers, it needs the manager at position 1, as supplied by
	/// colon syntax.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnRayHitEntity(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			global::obdeRex.AirEntityManager obj = (global::obdeRex.AirEntityManager)LuaInterface.ToLua.CheckObject<global::obdeRex.AirEntityManager>(L, 1);
			int _entityId = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.OnRayHitEntity(_entityId);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes no arguments and pushes the AirEntityManager that GetInstance returns. That object is
	/// what the instance wrappers in this class expect at position 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetInstance(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			global::obdeRex.AirEntityManager o = global::obdeRex.AirEntityManager.GetInstance();
			// The instance is pushed as a wrapped object, so Lua can call instance wrappers on it
			// with colon syntax.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes an entity id, a copy id, and a Lua array that CheckNumberArray converts to float[].
	/// This wrapper does not check the array's length; any requirement on it is left to
	/// SetEntityBounds.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetEntityBounds(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			int _entityId = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			int _copyId = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float[] _offset = LuaInterface.ToLua.CheckNumberArray<float>(L, 3);
			global::obdeRex.AirEntityManager.SetEntityBounds(_entityId, _copyId, _offset);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Instance method. The Lua function at position 2 becomes an Action&lt;int, int, int, int&gt;,
	/// so the manager calls it with four int arguments. The stay and exit setters below use the
	/// same signature.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetTriggerEnterAction(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			global::obdeRex.AirEntityManager obj = (global::obdeRex.AirEntityManager)LuaInterface.ToLua.CheckObject<global::obdeRex.AirEntityManager>(L, 1);
			System.Action<int, int, int, int> _onTriggerEnter = (System.Action<int, int, int, int>)LuaInterface.ToLua.CheckDelegate<System.Action<int, int, int, int>>(L, 2);
			obj.SetTriggerEnterAction(_onTriggerEnter);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same layout as SetTriggerEnterAction: the manager at position 1 and a four-int callback at
	/// position 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetTriggerStayAction(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			global::obdeRex.AirEntityManager obj = (global::obdeRex.AirEntityManager)LuaInterface.ToLua.CheckObject<global::obdeRex.AirEntityManager>(L, 1);
			System.Action<int, int, int, int> _onTriggerStay = (System.Action<int, int, int, int>)LuaInterface.ToLua.CheckDelegate<System.Action<int, int, int, int>>(L, 2);
			obj.SetTriggerStayAction(_onTriggerStay);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same layout again: the manager first, then a callback that the manager will invoke with four
	/// ints.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetTriggerExitAction(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			global::obdeRex.AirEntityManager obj = (global::obdeRex.AirEntityManager)LuaInterface.ToLua.CheckObject<global::obdeRex.AirEntityManager>(L, 1);
			System.Action<int, int, int, int> _onTriggerExit = (System.Action<int, int, int, int>)LuaInterface.ToLua.CheckDelegate<System.Action<int, int, int, int>>(L, 2);
			obj.SetTriggerExitAction(_onTriggerExit);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes two layer numbers, truncated to int, and pushes the boolean result as a Lua boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetIgnoreLayerCollision(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			int _layer1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			int _layer2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			bool o = global::obdeRex.AirEntityManager.GetIgnoreLayerCollision(_layer1, _layer2);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes two layer numbers and an ignore boolean; the boolean must be a real Lua boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetIgnoreLayerCollision(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			int _layer1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			int _layer2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			bool _ignore = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			global::obdeRex.AirEntityManager.SetIgnoreLayerCollision(_layer1, _layer2, _ignore);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes exactly five values in order: two entity ids, two further ids, and the ignore boolean.
	/// The four numbers are each truncated to int, so whole numbers should be passed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetIgnoreColliderCollision(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			int _entityId1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			int _entityId2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int _id1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			int _id2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			bool _ignore = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
			global::obdeRex.AirEntityManager.SetIgnoreColliderCollision(_entityId1, _entityId2, _id1, _id2, _ignore);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reads the origin and direction as Vector2 values, with radius and distance between them. The
	/// layer value is truncated to int, and the returned int[] is pushed as a single Lua value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RayCastCircle(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			UnityEngine.Vector2 _origin = LuaInterface.ToLua.ToVector2(L, 1);
			float _radius = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector2 _direction = LuaInterface.ToLua.ToVector2(L, 3);
			float _distance = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			int _ignoreLayer = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			int[] o = global::obdeRex.AirEntityManager.RayCastCircle(_origin, _radius, _direction, _distance, _ignoreLayer);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes two Vector2 points and a layer value, then pushes the returned int array as one
	/// result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RayCastLine(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.Vector2 _point1 = LuaInterface.ToLua.ToVector2(L, 1);
			UnityEngine.Vector2 _point2 = LuaInterface.ToLua.ToVector2(L, 2);
			int _ignoreLayer = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			int[] o = global::obdeRex.AirEntityManager.RayCastLine(_point1, _point2, _ignoreLayer);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes six values in order: origin, size, angle, direction, distance and layer. The angle is
	/// a plain number sitting between the two Vector2 values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RayCastBox(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			UnityEngine.Vector2 _origin = LuaInterface.ToLua.ToVector2(L, 1);
			UnityEngine.Vector2 _size = LuaInterface.ToLua.ToVector2(L, 2);
			float _angle = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			UnityEngine.Vector2 _direction = LuaInterface.ToLua.ToVector2(L, 4);
			float _distance = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			int _ignoreLayer = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
			int[] o = global::obdeRex.AirEntityManager.RayCastBox(_origin, _size, _angle, _direction, _distance, _ignoreLayer);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same order as RayCastCircle, but the origin and direction are read as Vector3 values, not
	/// Vector2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RayCastSphere(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			UnityEngine.Vector3 _origin = LuaInterface.ToLua.ToVector3(L, 1);
			float _radius = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector3 _direction = LuaInterface.ToLua.ToVector3(L, 3);
			float _distance = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			int _ignoreLayer = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			int[] o = global::obdeRex.AirEntityManager.RayCastSphere(_origin, _radius, _direction, _distance, _ignoreLayer);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The origin and direction are read with ToVector2, not ToVector3, so Lua must pass
	/// two-component vectors here.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RayCast3D(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.Vector2 _origin = LuaInterface.ToLua.ToVector2(L, 1);
			UnityEngine.Vector2 _direction = LuaInterface.ToLua.ToVector2(L, 2);
			int _ignoreLayer = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			int[] o = global::obdeRex.AirEntityManager.RayCast3D(_origin, _direction, _ignoreLayer);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes six values in order: origin, size, direction, then a Quaternion rotation, then
	/// distance and layer. The three vectors are Vector3 values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RayCastBox3D(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			UnityEngine.Vector3 _origin = LuaInterface.ToLua.ToVector3(L, 1);
			UnityEngine.Vector3 _size = LuaInterface.ToLua.ToVector3(L, 2);
			UnityEngine.Vector3 _direction = LuaInterface.ToLua.ToVector3(L, 3);
			UnityEngine.Quaternion _rot = LuaInterface.ToLua.ToQuaternion(L, 4);
			float _distance = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			int _ignoreLayer = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
			int[] o = global::obdeRex.AirEntityManager.RayCastBox3D(_origin, _size, _direction, _rot, _distance, _ignoreLayer);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a position vector, a radius, a separate zPos number, a layer mask and a maxCount, with
	/// the last two truncated to int. The returned int array is pushed as one result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OverlapSphere(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			UnityEngine.Vector3 _position = LuaInterface.ToLua.ToVector3(L, 1);
			float _radius = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float _zPos = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			int _layerMask = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			int _maxCount = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			int[] o = global::obdeRex.AirEntityManager.OverlapSphere(_position, _radius, _zPos, _layerMask, _maxCount);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a centre vector, half extents as a Vector3, a Quaternion rotation, a layer mask and a
	/// maxCount.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OverlapBox(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			UnityEngine.Vector3 _position = LuaInterface.ToLua.ToVector3(L, 1);
			UnityEngine.Vector3 _halfExtents = LuaInterface.ToLua.ToVector3(L, 2);
			UnityEngine.Quaternion _rotation = LuaInterface.ToLua.ToQuaternion(L, 3);
			int _layerMask = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			int _maxCount = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			int[] o = global::obdeRex.AirEntityManager.OverlapBox(_position, _halfExtents, _rotation, _layerMask, _maxCount);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a centre vector, a size vector, an angle number, a layer mask and a maxCount, then
	/// pushes the returned int array.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OverlapCapsule(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			UnityEngine.Vector3 _center = LuaInterface.ToLua.ToVector3(L, 1);
			UnityEngine.Vector3 _size = LuaInterface.ToLua.ToVector3(L, 2);
			float _angle = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			int _layerMask = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			int _maxCount = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			int[] o = global::obdeRex.AirEntityManager.OverlapCapsule(_center, _size, _angle, _layerMask, _maxCount);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes no arguments and pushes the returned Vector3 as a Lua vector value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetCameraWorldPos(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			UnityEngine.Vector3 o = global::obdeRex.AirEntityManager.GetCameraWorldPos();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Instance method: the manager at position 1 and a screen-space Vector3 at position 2. The
	/// Vector3 result is pushed back to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CameraScreenPointToWorldPoint(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			global::obdeRex.AirEntityManager obj = (global::obdeRex.AirEntityManager)LuaInterface.ToLua.CheckObject<global::obdeRex.AirEntityManager>(L, 1);
			UnityEngine.Vector3 _pos = LuaInterface.ToLua.ToVector3(L, 2);
			UnityEngine.Vector3 o = obj.CameraScreenPointToWorldPoint(_pos);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Instance method that converts a world Vector3 and pushes a Vector2 result, not a Vector3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CameraWorldPointToScreenPoint(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			global::obdeRex.AirEntityManager obj = (global::obdeRex.AirEntityManager)LuaInterface.ToLua.CheckObject<global::obdeRex.AirEntityManager>(L, 1);
			UnityEngine.Vector3 _pos = LuaInterface.ToLua.ToVector3(L, 2);
			UnityEngine.Vector2 o = obj.CameraWorldPointToScreenPoint(_pos);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Instance method, so the count includes the manager itself. Two values means manager plus
	/// delta, and three adds the checkWall boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int TranslateCameraByWorld(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// With colon syntax, a call passing only the delta has a count of 2, because the
			// manager fills position 1.
			if (count == 2)
			{
				global::obdeRex.AirEntityManager obj = (global::obdeRex.AirEntityManager)LuaInterface.ToLua.CheckObject<global::obdeRex.AirEntityManager>(L, 1);
				UnityEngine.Vector3 _deltaPos = LuaInterface.ToLua.ToVector3(L, 2);
				obj.TranslateCameraByWorld(_deltaPos);
				return 0;
			}
			else if (count == 3)
			{
				global::obdeRex.AirEntityManager obj = (global::obdeRex.AirEntityManager)LuaInterface.ToLua.CheckObject<global::obdeRex.AirEntityManager>(L, 1);
				UnityEngine.Vector3 _deltaPos = LuaInterface.ToLua.ToVector3(L, 2);
				bool _checkWall = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				obj.TranslateCameraByWorld(_deltaPos, _checkWall);
				return 0;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: obdeRex.AirEntityManager.TranslateCameraByWorld");
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A static method, unlike TranslateCameraByWorld. Lua calls it with dot syntax: count 1 is the
	/// delta alone, and count 2 adds checkWall. Calling it with colon syntax shifts every value one
	/// place, so the manager lands at position 1 where the delta vector is expected.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int TranslateCameraByScreen(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				UnityEngine.Vector3 _deltaPos = LuaInterface.ToLua.ToVector3(L, 1);
				global::obdeRex.AirEntityManager.TranslateCameraByScreen(_deltaPos);
				return 0;
			}
			else if (count == 2)
			{
				UnityEngine.Vector3 _deltaPos = LuaInterface.ToLua.ToVector3(L, 1);
				bool _checkWall = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				global::obdeRex.AirEntityManager.TranslateCameraByScreen(_deltaPos, _checkWall);
				return 0;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: obdeRex.AirEntityManager.TranslateCameraByScreen");
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes an entity id and the onlyX boolean; both are required.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetCameraToEntity(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			int _entityId = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			bool _onlyX = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			global::obdeRex.AirEntityManager.SetCameraToEntity(_entityId, _onlyX);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes exactly one Vector3 and passes it as the camera's local position.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetCameraLocalPosition(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Vector3 _localPosition = LuaInterface.ToLua.ToVector3(L, 1);
			global::obdeRex.AirEntityManager.SetCameraLocalPosition(_localPosition);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The single Vector3 carries Euler angles, which are passed on as the camera's local rotation.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetCameraLocalRotation(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.Vector3 _localEulerAngles = LuaInterface.ToLua.ToVector3(L, 1);
			global::obdeRex.AirEntityManager.SetCameraLocalRotation(_localEulerAngles);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes exactly one boolean, which must be a real Lua boolean, and forwards it to
	/// ResetCameraParent.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ResetCameraParent(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			bool _worldPositionStays = LuaInterface.LuaDLL.luaL_checkboolean(L, 1);
			global::obdeRex.AirEntityManager.ResetCameraParent(_worldPositionStays);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes exactly six values in order: an effect id, a Lua array converted to int[], a target
	/// vector, a control vector, a callback taking a Vector3, and an end point. The int result is
	/// pushed as a Lua integer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PlayMoveEffect(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			int _effectId = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			int[] _moveValue = LuaInterface.ToLua.CheckNumberArray<int>(L, 2);
			UnityEngine.Vector3 _target = LuaInterface.ToLua.ToVector3(L, 3);
			UnityEngine.Vector3 _control = LuaInterface.ToLua.ToVector3(L, 4);
			// The Lua function at position 5 becomes an Action<Vector3>, so the effect code can
			// call it with Vector3 positions.
			System.Action<UnityEngine.Vector3> _computePosition = (System.Action<UnityEngine.Vector3>)LuaInterface.ToLua.CheckDelegate<System.Action<UnityEngine.Vector3>>(L, 5);
			UnityEngine.Vector3 _endPoint = LuaInterface.ToLua.ToVector3(L, 6);
			int o = global::obdeRex.AirEntityManager.PlayMoveEffect(_effectId, _moveValue, _target, _control, _computePosition, _endPoint);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes an effect id, a position, the useZPos boolean and an end position, exactly four
	/// values, and pushes the int that PlayEffect returns.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PlayEffect(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			int _effectId = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			UnityEngine.Vector3 _pos = LuaInterface.ToLua.ToVector3(L, 2);
			bool _useZPos = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			UnityEngine.Vector3 _endPos = LuaInterface.ToLua.ToVector3(L, 4);
			int o = global::obdeRex.AirEntityManager.PlayEffect(_effectId, _pos, _useZPos, _endPos);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same four-value layout as PlayEffect; the int result is pushed back to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PlayCameraEffect(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			int _effectId = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			UnityEngine.Vector3 _pos = LuaInterface.ToLua.ToVector3(L, 2);
			bool _useZPos = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			UnityEngine.Vector3 _endPos = LuaInterface.ToLua.ToVector3(L, 4);
			int o = global::obdeRex.AirEntityManager.PlayCameraEffect(_effectId, _pos, _useZPos, _endPos);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one Lua function and registers it as an Action&lt;int&gt; with the manager. The same
	/// Lua function should be passed to UnRegisterRemoveAction so that both calls can refer to the
	/// same callback.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RegisterRemoveAction(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			global::obdeRex.AirEntityManager.RegisterRemoveAction((System.Action<int>)LuaInterface.ToLua.CheckDelegate<System.Action<int>>(L, 1));
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Converts the Lua function at position 1 to Action&lt;int&gt; the same way
	/// RegisterRemoveAction does and passes it on for removal.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnRegisterRemoveAction(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			global::obdeRex.AirEntityManager.UnRegisterRemoveAction((System.Action<int>)LuaInterface.ToLua.CheckDelegate<System.Action<int>>(L, 1));
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one entity id, truncated to int, and forwards it; nothing is returned to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PostRemoveEntity(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			int _entityId = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			global::obdeRex.AirEntityManager.PostRemoveEntity(_entityId);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Implements the __eq metamethod registered above. It reads both operands, compares them as
	/// UnityEngine.Object and pushes a Lua boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject does not verify the type the way CheckObject does. A value that is not a
			// UnityEngine.Object makes this cast throw InvalidCastException, which the catch turns
			// into a Lua error.
			UnityEngine.Object a1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object a2 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// UnityEngine.Object overloads ==, so a destroyed object compares equal to null here;
			// the result follows Unity's equality rules, not bare reference identity.
			bool o = a1 == a2;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
