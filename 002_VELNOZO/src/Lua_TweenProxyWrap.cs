// Generated from the built assembly in ToLua's wrap form: binds Lua.TweenProxy with its base, System.Object.
public class Lua_TweenProxyWrap
{
	/// <summary>
	/// Called once per Lua state to expose Lua.TweenProxy to scripts. Each RegFunction pairs a
	/// Lua-visible name with one of the static callbacks below, so renaming a string here changes
	/// what Lua code must call, while the C# method name can stay as it is.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Opens the class table for Lua.TweenProxy with System.Object as its base, so every
		// RegFunction that follows attaches to this class; the registrations must sit between this
		// call and EndClass.
		L.BeginClass(typeof(Lua.TweenProxy), typeof(System.Object));
		L.RegFunction("SetAutoKill", new LuaInterface.LuaCSFunction(SetAutoKill));
		L.RegFunction("SetDelay", new LuaInterface.LuaCSFunction(SetDelay));
		L.RegFunction("SetEase", new LuaInterface.LuaCSFunction(SetEase));
		L.RegFunction("OnComplete", new LuaInterface.LuaCSFunction(OnComplete));
		L.RegFunction("AddComplete", new LuaInterface.LuaCSFunction(AddComplete));
		L.RegFunction("OnStepComplete", new LuaInterface.LuaCSFunction(OnStepComplete));
		L.RegFunction("OnWaypointChange", new LuaInterface.LuaCSFunction(OnWaypointChange));
		L.RegFunction("OnUpdate", new LuaInterface.LuaCSFunction(OnUpdate));
		L.RegFunction("Complete", new LuaInterface.LuaCSFunction(Complete));
		L.RegFunction("CompletedLoops", new LuaInterface.LuaCSFunction(CompletedLoops));
		L.RegFunction("Delay", new LuaInterface.LuaCSFunction(Delay));
		L.RegFunction("Duration", new LuaInterface.LuaCSFunction(Duration));
		L.RegFunction("Elapsed", new LuaInterface.LuaCSFunction(Elapsed));
		L.RegFunction("ElapsedDirectionalPercentage", new LuaInterface.LuaCSFunction(ElapsedDirectionalPercentage));
		L.RegFunction("ElapsedPercentage", new LuaInterface.LuaCSFunction(ElapsedPercentage));
		L.RegFunction("Flip", new LuaInterface.LuaCSFunction(Flip));
		L.RegFunction("ForceInit", new LuaInterface.LuaCSFunction(ForceInit));
		L.RegFunction("Goto", new LuaInterface.LuaCSFunction(Goto));
		L.RegFunction("GotoWaypoint", new LuaInterface.LuaCSFunction(GotoWaypoint));
		L.RegFunction("IsActive", new LuaInterface.LuaCSFunction(IsActive));
		L.RegFunction("IsBackwards", new LuaInterface.LuaCSFunction(IsBackwards));
		L.RegFunction("IsComplete", new LuaInterface.LuaCSFunction(IsComplete));
		L.RegFunction("IsInitialized", new LuaInterface.LuaCSFunction(IsInitialized));
		L.RegFunction("IsPlaying", new LuaInterface.LuaCSFunction(IsPlaying));
		L.RegFunction("Kill", new LuaInterface.LuaCSFunction(Kill));
		L.RegFunction("Loops", new LuaInterface.LuaCSFunction(Loops));
		L.RegFunction("PathGetDrawPoints", new LuaInterface.LuaCSFunction(PathGetDrawPoints));
		L.RegFunction("PathGetPoint", new LuaInterface.LuaCSFunction(PathGetPoint));
		L.RegFunction("PathLength", new LuaInterface.LuaCSFunction(PathLength));
		L.RegFunction("PlayBackwards", new LuaInterface.LuaCSFunction(PlayBackwards));
		L.RegFunction("PlayForward", new LuaInterface.LuaCSFunction(PlayForward));
		L.RegFunction("Restart", new LuaInterface.LuaCSFunction(Restart));
		L.RegFunction("Rewind", new LuaInterface.LuaCSFunction(Rewind));
		L.RegFunction("SmoothRewind", new LuaInterface.LuaCSFunction(SmoothRewind));
		L.RegFunction("TogglePause", new LuaInterface.LuaCSFunction(TogglePause));
		L.RegFunction("SetId", new LuaInterface.LuaCSFunction(SetId));
		L.RegFunction("SetUpdate", new LuaInterface.LuaCSFunction(SetUpdate));
		// Lua scripts construct instances through TweenProxy.New(), which maps to the
		// _CreateLua_TweenProxy callback rather than to a method of the same name.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateLua_TweenProxy));
		// Lua's tostring on a TweenProxy userdata goes through the shared ToLua helper instead of
		// a callback defined in this class.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Closes the class begun by BeginClass; registrations placed after this line would not
		// attach to Lua.TweenProxy.
		L.EndClass();
	}

	/// <summary>
	/// The callback attribute on each method lets native Lua code call these static functions. Each
	/// returns how many values it left on the Lua stack. SetAutoKill picks an overload by argument
	/// count, and that count includes the proxy itself, because obj:SetAutoKill(true) passes obj at
	/// index 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetAutoKill(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments, self included. obj:SetAutoKill() yields 1
			// and obj:SetAutoKill(false) yields 2.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
				obj.SetAutoKill();
				return 0;
			}
			else if (count == 2)
			{
				// Index 1 must hold a TweenProxy. A dot-call such as obj.SetAutoKill(true) shifts
				// the arguments, so index 1 holds the boolean and CheckObject raises a Lua error.
				Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
				System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				obj.SetAutoKill(arg0);
				return 0;
			}
			// Any count other than 1 or 2 ends up here, for example obj:SetAutoKill(true, 1) with
			// a count of 3. The result of luaL_throw is returned so the callback still ends with
			// an int.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Lua.TweenProxy.SetAutoKill");
		}
		catch (System.Exception e)
		{
			// A managed exception from the proxy or from argument checks is turned into a Lua
			// error here, rather than being allowed to unwind through the native Lua frames that
			// called this callback.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Binds SetDelay with exactly one argument after self. Two stack slots are required, so
	/// obj:SetDelay() fails the count check before any conversion runs.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetDelay(System.IntPtr L)
	{
		try
		{
			// CheckArgsCount raises an error unless the stack holds exactly 2 values: the proxy
			// plus the delay.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
			// Lua numbers arrive as double and are narrowed to float here, so a value such as 0.1
			// reaches SetDelay with float precision.
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetDelay(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// SetEase has several overloads. The two-value case is settled by the runtime type of argument
	/// 2, while the three- and four-value cases use the count alone.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetEase(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The Int32 test runs before the Ease test, so a plain Lua number such as 5 takes this
			// branch. An Ease value pushed from C# falls to the next branch. Swapping these
			// branches would change which overload receives numeric input.
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes<System.Int32>(L, 2))
			{
				Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
				// The double is truncated toward zero by the cast, so 2.9 from Lua reaches SetEase
				// as 2.
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				obj.SetEase(arg0);
				return 0;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<DG.Tweening.Ease>(L, 2))
			{
				Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
				// CheckObject with the enum type converts argument 2 to DG.Tweening.Ease, and the
				// unboxing cast turns the result into the enum value.
				DG.Tweening.Ease arg0 = (DG.Tweening.Ease)LuaInterface.ToLua.CheckObject(L, 2, typeof(DG.Tweening.Ease));
				obj.SetEase(arg0);
				return 0;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<LuaInterface.LuaFunction>(L, 2))
			{
				Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
				// A Lua function as argument 2 is passed on as a LuaFunction reference, so the
				// proxy receives the Lua closure itself rather than a converted delegate.
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
				obj.SetEase(arg0);
				return 0;
			}
			else if (count == 3)
			{
				// With three values there is no type pre-check: argument 2 must convert to Ease
				// and argument 3 to a number, otherwise the Check calls raise a Lua error. For
				// example obj:SetEase(ease, 1.5) arrives as (Ease, 1.5f).
				Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
				DG.Tweening.Ease arg0 = (DG.Tweening.Ease)LuaInterface.ToLua.CheckObject(L, 2, typeof(DG.Tweening.Ease));
				System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.SetEase(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				// The four-value form adds a second float. obj:SetEase(ease, 1.7, 0.3) reaches
				// SetEase(ease, 1.7f, 0.3f), with both values narrowed from double.
				Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
				DG.Tweening.Ease arg0 = (DG.Tweening.Ease)LuaInterface.ToLua.CheckObject(L, 2, typeof(DG.Tweening.Ease));
				System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				obj.SetEase(arg0, arg1, arg2);
				return 0;
			}
			// This is reached for a count of 2 whose second argument is none of Int32, Ease or
			// LuaFunction (for example a string), and for counts of 1 or 5 and above.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Lua.TweenProxy.SetEase");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Binds OnComplete. The Lua side supplies a function that CheckDelegate wraps as a
	/// DG.Tweening.TweenCallback before it is handed to the proxy.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnComplete(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
			// CheckDelegate converts argument 2 into a TweenCallback. A non-function value makes
			// it raise an error, which the catch below reports to Lua.
			DG.Tweening.TweenCallback arg0 = (DG.Tweening.TweenCallback)LuaInterface.ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 2);
			obj.OnComplete(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Marshals its arguments the same way as OnComplete and differs only in calling the proxy's
	/// AddComplete member.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddComplete(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
			DG.Tweening.TweenCallback arg0 = (DG.Tweening.TweenCallback)LuaInterface.ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 2);
			obj.AddComplete(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Binds OnStepComplete with the same shape as OnComplete: self plus one callback, exactly 2
	/// stack values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnStepComplete(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
			DG.Tweening.TweenCallback arg0 = (DG.Tweening.TweenCallback)LuaInterface.ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 2);
			obj.OnStepComplete(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Binds OnWaypointChange, whose callback carries an int. The delegate type is
	/// TweenCallback&lt;Int32&gt;, so the wrapped Lua function receives that int when the proxy
	/// invokes it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnWaypointChange(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
			// The generic delegate type given to CheckDelegate must match the parameter type of
			// OnWaypointChange, because the result is cast to it directly.
			DG.Tweening.TweenCallback<System.Int32> arg0 = (DG.Tweening.TweenCallback<System.Int32>)LuaInterface.ToLua.CheckDelegate<DG.Tweening.TweenCallback<System.Int32>>(L, 2);
			obj.OnWaypointChange(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Binds OnUpdate. It requires exactly one callback after self and returns nothing to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnUpdate(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
			DG.Tweening.TweenCallback arg0 = (DG.Tweening.TweenCallback)LuaInterface.ToLua.CheckDelegate<DG.Tweening.TweenCallback>(L, 2);
			obj.OnUpdate(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Binds Complete in two forms: with no argument, or with one boolean after self. Any other
	/// count falls through to the error.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Complete(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
				obj.Complete();
				return 0;
			}
			else if (count == 2)
			{
				Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
				System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				obj.Complete(arg0);
				return 0;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Lua.TweenProxy.Complete");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Binds CompletedLoops as a getter. It returns 1 because exactly one value is pushed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CompletedLoops(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
			System.Int32 o = obj.CompletedLoops();
			// The Int32 result is pushed as a Lua integer, so Lua sees a whole number rather than
			// a float.
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Binds Delay as a zero-argument getter; the count check rejects obj:Delay(1).
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Delay(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
			System.Single o = obj.Delay();
			// The float result is widened to a Lua number. A delay stored as 0.1f therefore reads
			// back in Lua as the float's exact value, not as 0.1.
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Binds Duration with an optional boolean. Both branches push one float and return 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Duration(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
				System.Single o = obj.Duration();
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 2)
			{
				Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
				System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				System.Single o = obj.Duration(arg0);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Lua.TweenProxy.Duration");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Binds Elapsed with the same one-or-two count pattern as Duration. Passing a non-boolean as
	/// argument 2 raises an error from luaL_checkboolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Elapsed(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
				System.Single o = obj.Elapsed();
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 2)
			{
				Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
				System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				System.Single o = obj.Elapsed(arg0);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Lua.TweenProxy.Elapsed");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Binds ElapsedDirectionalPercentage as a getter that takes no argument beyond self and pushes
	/// one number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ElapsedDirectionalPercentage(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
			System.Single o = obj.ElapsedDirectionalPercentage();
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Binds ElapsedPercentage with an optional boolean, and dispatches by count exactly as Elapsed
	/// does.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ElapsedPercentage(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
				System.Single o = obj.ElapsedPercentage();
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 2)
			{
				Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
				System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				System.Single o = obj.ElapsedPercentage(arg0);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Lua.TweenProxy.ElapsedPercentage");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Binds Flip; it takes only self and pushes nothing, so the callback returns 0.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Flip(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
			obj.Flip();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Binds ForceInit; it takes only self, and any extra argument fails the CheckArgsCount test.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ForceInit(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
			obj.ForceInit();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Binds Goto. The position is required, and a boolean may follow it as a third stack value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Goto(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
				// The position is narrowed from double to float before Goto receives it.
				System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				obj.Goto(arg0);
				return 0;
			}
			else if (count == 3)
			{
				Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
				System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				obj.Goto(arg0, arg1);
				return 0;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Lua.TweenProxy.Goto");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Binds GotoWaypoint. The waypoint index is required and a boolean is optional.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GotoWaypoint(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
				// The index is truncated by the int cast, so obj:GotoWaypoint(2.9) targets
				// waypoint 2 and -0.5 becomes 0.
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				obj.GotoWaypoint(arg0);
				return 0;
			}
			else if (count == 3)
			{
				Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				obj.GotoWaypoint(arg0, arg1);
				return 0;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Lua.TweenProxy.GotoWaypoint");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Binds IsActive as a boolean getter that pushes one value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsActive(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
			System.Boolean o = obj.IsActive();
			// The C# bool becomes a Lua boolean, so Lua tests it directly, without comparing
			// against a number.
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Binds IsBackwards as a boolean getter that takes only self.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsBackwards(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
			System.Boolean o = obj.IsBackwards();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Binds IsComplete as a boolean getter that takes only self.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsComplete(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
			System.Boolean o = obj.IsComplete();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Binds IsInitialized as a boolean getter that takes only self.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsInitialized(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
			System.Boolean o = obj.IsInitialized();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Binds IsPlaying as a boolean getter that takes only self.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsPlaying(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
			System.Boolean o = obj.IsPlaying();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Binds Kill with an optional boolean, using the same count dispatch as Complete.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Kill(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
				obj.Kill();
				return 0;
			}
			else if (count == 2)
			{
				Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
				System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				obj.Kill(arg0);
				return 0;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Lua.TweenProxy.Kill");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Binds Loops as an integer getter, pushed with lua_pushinteger like CompletedLoops.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Loops(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
			System.Int32 o = obj.Loops();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Binds PathGetDrawPoints. With self only it calls the parameterless overload; with one extra
	/// number it passes that number, truncated to int.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PathGetDrawPoints(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
				UnityEngine.Vector3[] o = obj.PathGetDrawPoints();
				// ToLua.Push receives the whole Vector3 array as one value, so the callback
				// returns 1 rather than one result per point.
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2)
			{
				Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				UnityEngine.Vector3[] o = obj.PathGetDrawPoints(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Lua.TweenProxy.PathGetDrawPoints");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Binds PathGetPoint. Exactly one number is required after self, and it is narrowed to float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PathGetPoint(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
			System.Single arg0 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector3 o = obj.PathGetPoint(arg0);
			// The Vector3 result is pushed as a single Lua value.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Binds PathLength as a float getter.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PathLength(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
			System.Single o = obj.PathLength();
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Binds PlayBackwards; it takes only self and returns no values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PlayBackwards(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
			obj.PlayBackwards();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Binds PlayForward; it takes only self and returns no values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PlayForward(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
			obj.PlayForward();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Binds Restart with an optional boolean. A count of 3 or more reaches the error on the last
	/// line.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Restart(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
				obj.Restart();
				return 0;
			}
			else if (count == 2)
			{
				Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
				System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				obj.Restart(arg0);
				return 0;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Lua.TweenProxy.Restart");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Binds Rewind with an optional boolean, dispatched by count exactly as Restart.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Rewind(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
				obj.Rewind();
				return 0;
			}
			else if (count == 2)
			{
				Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
				System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				obj.Rewind(arg0);
				return 0;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Lua.TweenProxy.Rewind");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Binds SmoothRewind; it takes only self and returns no values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SmoothRewind(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
			obj.SmoothRewind();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Binds TogglePause; it takes only self and returns no values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int TogglePause(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
			obj.TogglePause();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Binds SetId, which takes one string after self.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetId(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
			// CheckString reads argument 2 as the string handed to SetId; a value that is not a
			// string makes it raise an error.
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.SetId(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Binds SetUpdate in three forms: self only, self plus a boolean, or self plus a boolean and
	/// an UpdateType. The count alone chooses among them.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetUpdate(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
				obj.SetUpdate();
				return 0;
			}
			else if (count == 2)
			{
				Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
				System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				obj.SetUpdate(arg0);
				return 0;
			}
			else if (count == 3)
			{
				Lua.TweenProxy obj = (Lua.TweenProxy)LuaInterface.ToLua.CheckObject<Lua.TweenProxy>(L, 1);
				System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				// The third value must convert to DG.Tweening.UpdateType; the unboxing cast turns
				// the converted object into the enum.
				DG.Tweening.UpdateType arg1 = (DG.Tweening.UpdateType)LuaInterface.ToLua.CheckObject(L, 3, typeof(DG.Tweening.UpdateType));
				obj.SetUpdate(arg0, arg1);
				return 0;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Lua.TweenProxy.SetUpdate");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Backs the Lua name New registered above. It builds a fresh TweenProxy with the parameterless
	/// constructor.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateLua_TweenProxy(System.IntPtr L)
	{
		try
		{
			// Zero arguments are required, so TweenProxy.New() succeeds. A colon call,
			// TweenProxy:New(), passes the class table as an argument and fails this check.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			Lua.TweenProxy o = new Lua.TweenProxy();
			// The new instance is pushed as userdata, and the callback returns 1 for that single
			// result.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
