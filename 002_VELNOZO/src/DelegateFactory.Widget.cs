/*
 * Turns script functions into typed .NET delegates for widget, list-view, scroll-view, slot,
 * string and tween callbacks, and gives the binding layer a type check and a push for each of
 * those delegate types. Each delegate type gets three members: a public factory taking a
 * LuaFunction, an optional LuaTable and a flag; a private Check_ method that asks
 * TypeChecker.CheckDelegateType about a slot on the Lua stack for that exact type; and a private
 * Push_ method that hands a delegate to ToLua.Push. The factories keep no state between calls.
 * Each call builds a fresh wrapper object of the matching _Event type, binds its Call or
 * CallWithSelf method as the delegate, and stores that delegate's MethodInfo on the wrapper before
 * returning it.
 */
using UnityEngine;
using DG.Tweening;
using System;
using LuaInterface;
using System.Linq;

public partial class DelegateFactory {
	/// <summary>
	/// Builds a VELNOZO.OnScrollCreateGrid_Delegate from a script function. When func is null the
	/// result is a do-nothing delegate rather than null, so callers can invoke it without a null
	/// check. When flag is false the call is routed through Call and self is ignored; otherwise it
	/// goes through CallWithSelf with self bound.
	/// </summary>
	public VELNOZO.OnScrollCreateGrid_Delegate VELNOZO_OnScrollCreateGrid_Delegate(LuaFunction func, LuaTable self, bool flag)
	{
		// The null test comes first, so with a null func neither flag nor self is looked at. For
		// example, (null, someTable, true) still returns the empty delegate.
		if (func == null)
		{
			return (param0, param1) =>
			{
			};
		}

		// flag is the only switch between the two binding modes. self is used only on the true
		// path.
		if (flag == false)
		{
			// Only func goes to this constructor, so a self table passed with flag false is
			// dropped. For example, (f, t, false) gives a delegate that calls f without t.
			VELNOZO_OnScrollCreateGrid_Delegate_Event target = new VELNOZO_OnScrollCreateGrid_Delegate_Event(func);
			// Converting the method group target.Call to a delegate makes the delegate's Target
			// this wrapper. The wrapper, and through it func, therefore stays reachable for as
			// long as the delegate does.
			VELNOZO.OnScrollCreateGrid_Delegate fn = target.Call;
			// fn.Method is the MethodInfo of Call on the wrapper type. It can only be read after
			// fn exists, which is why this assignment follows the conversion.
			target.method = fn.Method;
			return fn;
		}

		// self is handed over as given. Nothing here checks it for null.
		VELNOZO_OnScrollCreateGrid_Delegate_Event targetSelf = new VELNOZO_OnScrollCreateGrid_Delegate_Event(func, self);
		// CallWithSelf must have the same parameter list as VELNOZO.OnScrollCreateGrid_Delegate,
		// or this method group conversion would not compile.
		VELNOZO.OnScrollCreateGrid_Delegate fnSelf = targetSelf.CallWithSelf;
		targetSelf.method = fnSelf.Method;
		return fnSelf;
	}


	/// <summary>
	/// L is the Lua state and pos a stack index in it. The answer is whatever
	/// TypeChecker.CheckDelegateType reports for the exact type
	/// VELNOZO.OnScrollCreateGrid_Delegate.
	/// </summary>
	private bool Check_VELNOZO_OnScrollCreateGrid_Delegate(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(VELNOZO.OnScrollCreateGrid_Delegate), L, pos);
	}

	/// <summary>
	/// Puts o on the stack of L through the general ToLua.Push overload. This method adds no
	/// handling of its own.
	/// </summary>
	private void Push_VELNOZO_OnScrollCreateGrid_Delegate(IntPtr L, VELNOZO.OnScrollCreateGrid_Delegate o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// The factory methods below follow the same rules as VELNOZO_OnScrollCreateGrid_Delegate. A null
	/// func gives an empty delegate whose parameter count matches the target type. flag false binds
	/// Call and ignores self. flag true binds CallWithSelf with self.
	/// </summary>
	public Action<System.Boolean, System.Boolean> System_Action_bool_bool(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			// The two parameters make this lambda convert to Action<bool, bool>. Invoking it with
			// (true, false) returns at once with no effect.
			return (param0, param1) =>
			{
			};
		}

		if (flag == false)
		{
			System_Action_bool_bool_Event target = new System_Action_bool_bool_Event(func);
			Action<System.Boolean, System.Boolean> fn = target.Call;
			target.method = fn.Method;
			return fn;
		}

		System_Action_bool_bool_Event targetSelf = new System_Action_bool_bool_Event(func, self);
		// After this conversion the delegate holds targetSelf, which holds both func and self.
		// Both stay reachable while the delegate is kept anywhere.
		Action<System.Boolean, System.Boolean> fnSelf = targetSelf.CallWithSelf;
		targetSelf.method = fnSelf.Method;
		return fnSelf;
	}


	private bool Check_System_Action_bool_bool(IntPtr L, int pos)
	{
		// Each closed generic such as Action<bool, bool> is its own runtime type. That is why
		// every Action shape in this class has its own Check_ method.
		return TypeChecker.CheckDelegateType(typeof(Action<System.Boolean, System.Boolean>), L, pos);
	}

	private void Push_System_Action_bool_bool(IntPtr L, Action<System.Boolean, System.Boolean> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// The Action&lt;int, int, long&gt; shape has three parameters, so the empty fallback below
	/// takes three. With a script function, all three values, including the 64-bit third one, reach
	/// Call or CallWithSelf when the delegate is invoked.
	/// </summary>
	public Action<System.Int32, System.Int32, System.Int64> System_Action_int_int_long(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			return (param0, param1, param2) =>
			{
			};
		}

		if (flag == false)
		{
			System_Action_int_int_long_Event target = new System_Action_int_int_long_Event(func);
			Action<System.Int32, System.Int32, System.Int64> fn = target.Call;
			// The pattern is the same as in the factories above: the MethodInfo is taken from the
			// delegate just built and stored on the wrapper before the delegate leaves this
			// method.
			target.method = fn.Method;
			return fn;
		}

		System_Action_int_int_long_Event targetSelf = new System_Action_int_int_long_Event(func, self);
		Action<System.Int32, System.Int32, System.Int64> fnSelf = targetSelf.CallWithSelf;
		targetSelf.method = fnSelf.Method;
		return fnSelf;
	}


	private bool Check_System_Action_int_int_long(IntPtr L, int pos)
	{
		// The long in this type argument is part of the checked type. A check for an Action with
		// an int third parameter would be a different check.
		return TypeChecker.CheckDelegateType(typeof(Action<System.Int32, System.Int32, System.Int64>), L, pos);
	}

	private void Push_System_Action_int_int_long(IntPtr L, Action<System.Int32, System.Int32, System.Int64> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// TweenCallback takes no arguments, so the fallback is a parameterless lambda. The Call and
	/// CallWithSelf methods of DG_Tweening_TweenCallback_Event must also be parameterless to bind
	/// below.
	/// </summary>
	public DG.Tweening.TweenCallback DG_Tweening_TweenCallback(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Returning an empty callback instead of null lets the result be stored and invoked
			// later without a null check.
			return () =>
			{
			};
		}

		if (flag == false)
		{
			DG_Tweening_TweenCallback_Event target = new DG_Tweening_TweenCallback_Event(func);
			DG.Tweening.TweenCallback fn = target.Call;
			target.method = fn.Method;
			return fn;
		}

		DG_Tweening_TweenCallback_Event targetSelf = new DG_Tweening_TweenCallback_Event(func, self);
		// With flag true, the only difference from the path above is that self is stored with
		// func. The delegate shape stays the same.
		DG.Tweening.TweenCallback fnSelf = targetSelf.CallWithSelf;
		targetSelf.method = fnSelf.Method;
		return fnSelf;
	}


	private bool Check_DG_Tweening_TweenCallback(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.TweenCallback), L, pos);
	}

	private void Push_DG_Tweening_TweenCallback(IntPtr L, DG.Tweening.TweenCallback o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Action&lt;int, Vector3&gt; and Action&lt;int, Vector2&gt; further down are unrelated types
	/// even though their first parameters match. Each needs its own factory, check and push.
	/// </summary>
	public Action<System.Int32, UnityEngine.Vector3> System_Action_int_UnityEngine_Vector3(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			return (param0, param1) =>
			{
			};
		}

		if (flag == false)
		{
			System_Action_int_UnityEngine_Vector3_Event target = new System_Action_int_UnityEngine_Vector3_Event(func);
			Action<System.Int32, UnityEngine.Vector3> fn = target.Call;
			target.method = fn.Method;
			return fn;
		}

		System_Action_int_UnityEngine_Vector3_Event targetSelf = new System_Action_int_UnityEngine_Vector3_Event(func, self);
		Action<System.Int32, UnityEngine.Vector3> fnSelf = targetSelf.CallWithSelf;
		targetSelf.method = fnSelf.Method;
		return fnSelf;
	}


	private bool Check_System_Action_int_UnityEngine_Vector3(IntPtr L, int pos)
	{
		// A delegate built for Action<int, Vector2> is a different type from the one checked here.
		return TypeChecker.CheckDelegateType(typeof(Action<System.Int32, UnityEngine.Vector3>), L, pos);
	}

	private void Push_System_Action_int_UnityEngine_Vector3(IntPtr L, Action<System.Int32, UnityEngine.Vector3> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// This is the Vector2 counterpart of the factory above. The values passed on invocation are
	/// forwarded unchanged to the wrapper's bound method.
	/// </summary>
	public Action<System.Int32, UnityEngine.Vector2> System_Action_int_UnityEngine_Vector2(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			return (param0, param1) =>
			{
			};
		}

		if (flag == false)
		{
			System_Action_int_UnityEngine_Vector2_Event target = new System_Action_int_UnityEngine_Vector2_Event(func);
			Action<System.Int32, UnityEngine.Vector2> fn = target.Call;
			target.method = fn.Method;
			return fn;
		}

		System_Action_int_UnityEngine_Vector2_Event targetSelf = new System_Action_int_UnityEngine_Vector2_Event(func, self);
		Action<System.Int32, UnityEngine.Vector2> fnSelf = targetSelf.CallWithSelf;
		targetSelf.method = fnSelf.Method;
		return fnSelf;
	}


	private bool Check_System_Action_int_UnityEngine_Vector2(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(Action<System.Int32, UnityEngine.Vector2>), L, pos);
	}

	private void Push_System_Action_int_UnityEngine_Vector2(IntPtr L, Action<System.Int32, UnityEngine.Vector2> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Three parameters, int, Vector2 and float, so the empty fallback takes three. This shape
	/// differs from Action&lt;int, Vector2&gt; only by the trailing float, yet it is a separate
	/// type.
	/// </summary>
	public Action<System.Int32, UnityEngine.Vector2, System.Single> System_Action_int_UnityEngine_Vector2_float(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			return (param0, param1, param2) =>
			{
			};
		}

		if (flag == false)
		{
			System_Action_int_UnityEngine_Vector2_float_Event target = new System_Action_int_UnityEngine_Vector2_float_Event(func);
			Action<System.Int32, UnityEngine.Vector2, System.Single> fn = target.Call;
			target.method = fn.Method;
			return fn;
		}

		System_Action_int_UnityEngine_Vector2_float_Event targetSelf = new System_Action_int_UnityEngine_Vector2_float_Event(func, self);
		Action<System.Int32, UnityEngine.Vector2, System.Single> fnSelf = targetSelf.CallWithSelf;
		targetSelf.method = fnSelf.Method;
		return fnSelf;
	}


	private bool Check_System_Action_int_UnityEngine_Vector2_float(IntPtr L, int pos)
	{
		// The float in this type argument is System.Single. A shape with a double would be a
		// different type to this check.
		return TypeChecker.CheckDelegateType(typeof(Action<System.Int32, UnityEngine.Vector2, System.Single>), L, pos);
	}

	private void Push_System_Action_int_UnityEngine_Vector2_float(IntPtr L, Action<System.Int32, UnityEngine.Vector2, System.Single> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Action&lt;T&gt; is contravariant in T. The delegate returned here can therefore also be
	/// assigned where an Action of a type derived from VELNOZO.VELNOZOWidgetBase is expected.
	/// </summary>
	public Action<VELNOZO.VELNOZOWidgetBase> System_Action_VELNOZO_VELNOZOWidgetBase(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			return (param0) =>
			{
			};
		}

		if (flag == false)
		{
			System_Action_VELNOZO_VELNOZOWidgetBase_Event target = new System_Action_VELNOZO_VELNOZOWidgetBase_Event(func);
			Action<VELNOZO.VELNOZOWidgetBase> fn = target.Call;
			target.method = fn.Method;
			return fn;
		}

		System_Action_VELNOZO_VELNOZOWidgetBase_Event targetSelf = new System_Action_VELNOZO_VELNOZOWidgetBase_Event(func, self);
		Action<VELNOZO.VELNOZOWidgetBase> fnSelf = targetSelf.CallWithSelf;
		targetSelf.method = fnSelf.Method;
		return fnSelf;
	}


	private bool Check_System_Action_VELNOZO_VELNOZOWidgetBase(IntPtr L, int pos)
	{
		// The check names Action<VELNOZO.VELNOZOWidgetBase> itself. It does not name any derived
		// parameter type.
		return TypeChecker.CheckDelegateType(typeof(Action<VELNOZO.VELNOZOWidgetBase>), L, pos);
	}

	private void Push_System_Action_VELNOZO_VELNOZOWidgetBase(IntPtr L, Action<VELNOZO.VELNOZOWidgetBase> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// This factory takes two Vector3 parameters. The five-parameter shape below adds three floats
	/// after them and is a separate type.
	/// </summary>
	public Action<UnityEngine.Vector3, UnityEngine.Vector3> System_Action_UnityEngine_Vector3_UnityEngine_Vector3(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			return (param0, param1) =>
			{
			};
		}

		if (flag == false)
		{
			System_Action_UnityEngine_Vector3_UnityEngine_Vector3_Event target = new System_Action_UnityEngine_Vector3_UnityEngine_Vector3_Event(func);
			Action<UnityEngine.Vector3, UnityEngine.Vector3> fn = target.Call;
			target.method = fn.Method;
			return fn;
		}

		System_Action_UnityEngine_Vector3_UnityEngine_Vector3_Event targetSelf = new System_Action_UnityEngine_Vector3_UnityEngine_Vector3_Event(func, self);
		Action<UnityEngine.Vector3, UnityEngine.Vector3> fnSelf = targetSelf.CallWithSelf;
		targetSelf.method = fnSelf.Method;
		return fnSelf;
	}


	private bool Check_System_Action_UnityEngine_Vector3_UnityEngine_Vector3(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(Action<UnityEngine.Vector3, UnityEngine.Vector3>), L, pos);
	}

	private void Push_System_Action_UnityEngine_Vector3_UnityEngine_Vector3(IntPtr L, Action<UnityEngine.Vector3, UnityEngine.Vector3> o)
	{
		ToLua.Push(L, o);
	}

	public Action<UnityEngine.Vector3, UnityEngine.Vector3, System.Single, System.Single, System.Single> System_Action_UnityEngine_Vector3_UnityEngine_Vector3_float_float_float(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			// The empty fallback needs all five parameters to convert to Action<Vector3, Vector3,
			// float, float, float>.
			return (param0, param1, param2, param3, param4) =>
			{
			};
		}

		if (flag == false)
		{
			System_Action_UnityEngine_Vector3_UnityEngine_Vector3_float_float_float_Event target = new System_Action_UnityEngine_Vector3_UnityEngine_Vector3_float_float_float_Event(func);
			Action<UnityEngine.Vector3, UnityEngine.Vector3, System.Single, System.Single, System.Single> fn = target.Call;
			target.method = fn.Method;
			return fn;
		}

		System_Action_UnityEngine_Vector3_UnityEngine_Vector3_float_float_float_Event targetSelf = new System_Action_UnityEngine_Vector3_UnityEngine_Vector3_float_float_float_Event(func, self);
		// The five arguments supplied on each invocation go to CallWithSelf in order, together
		// with the self stored in targetSelf.
		Action<UnityEngine.Vector3, UnityEngine.Vector3, System.Single, System.Single, System.Single> fnSelf = targetSelf.CallWithSelf;
		targetSelf.method = fnSelf.Method;
		return fnSelf;
	}


	private bool Check_System_Action_UnityEngine_Vector3_UnityEngine_Vector3_float_float_float(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(Action<UnityEngine.Vector3, UnityEngine.Vector3, System.Single, System.Single, System.Single>), L, pos);
	}

	private void Push_System_Action_UnityEngine_Vector3_UnityEngine_Vector3_float_float_float(IntPtr L, Action<UnityEngine.Vector3, UnityEngine.Vector3, System.Single, System.Single, System.Single> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// This is the single-Vector3 shape. Its fallback lambda takes one parameter.
	/// </summary>
	public Action<UnityEngine.Vector3> System_Action_UnityEngine_Vector3(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			return (param0) =>
			{
			};
		}

		if (flag == false)
		{
			System_Action_UnityEngine_Vector3_Event target = new System_Action_UnityEngine_Vector3_Event(func);
			Action<UnityEngine.Vector3> fn = target.Call;
			target.method = fn.Method;
			return fn;
		}

		System_Action_UnityEngine_Vector3_Event targetSelf = new System_Action_UnityEngine_Vector3_Event(func, self);
		Action<UnityEngine.Vector3> fnSelf = targetSelf.CallWithSelf;
		targetSelf.method = fnSelf.Method;
		return fnSelf;
	}


	private bool Check_System_Action_UnityEngine_Vector3(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(Action<UnityEngine.Vector3>), L, pos);
	}

	private void Push_System_Action_UnityEngine_Vector3(IntPtr L, Action<UnityEngine.Vector3> o)
	{
		ToLua.Push(L, o);
	}

	public VELNOZO.OnSlotEventDelegate VELNOZO_OnSlotEventDelegate(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Seven parameters here. Dropping one would stop this lambda from converting to
			// VELNOZO.OnSlotEventDelegate.
			return (param0, param1, param2, param3, param4, param5, param6) =>
			{
			};
		}

		if (flag == false)
		{
			// The wrapper type matches VELNOZO.OnSlotEventDelegate, so Call on it must take the
			// same seven parameters to bind on the next line.
			VELNOZO_OnSlotEventDelegate_Event target = new VELNOZO_OnSlotEventDelegate_Event(func);
			VELNOZO.OnSlotEventDelegate fn = target.Call;
			target.method = fn.Method;
			return fn;
		}

		VELNOZO_OnSlotEventDelegate_Event targetSelf = new VELNOZO_OnSlotEventDelegate_Event(func, self);
		VELNOZO.OnSlotEventDelegate fnSelf = targetSelf.CallWithSelf;
		targetSelf.method = fnSelf.Method;
		return fnSelf;
	}


	private bool Check_VELNOZO_OnSlotEventDelegate(IntPtr L, int pos)
	{
		// This checks against the named delegate type VELNOZO.OnSlotEventDelegate. Named delegate
		// types are distinct from one another even when their signatures are alike.
		return TypeChecker.CheckDelegateType(typeof(VELNOZO.OnSlotEventDelegate), L, pos);
	}

	private void Push_VELNOZO_OnSlotEventDelegate(IntPtr L, VELNOZO.OnSlotEventDelegate o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// OnItemClippedDelegate is nested in VELNOZO.VELNOZOListView, hence the qualified type name.
	/// Its empty fallback takes three parameters.
	/// </summary>
	public VELNOZO.VELNOZOListView.OnItemClippedDelegate VELNOZO_VELNOZOListView_OnItemClippedDelegate(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			return (param0, param1, param2) =>
			{
			};
		}

		if (flag == false)
		{
			VELNOZO_VELNOZOListView_OnItemClippedDelegate_Event target = new VELNOZO_VELNOZOListView_OnItemClippedDelegate_Event(func);
			VELNOZO.VELNOZOListView.OnItemClippedDelegate fn = target.Call;
			target.method = fn.Method;
			return fn;
		}

		VELNOZO_VELNOZOListView_OnItemClippedDelegate_Event targetSelf = new VELNOZO_VELNOZOListView_OnItemClippedDelegate_Event(func, self);
		VELNOZO.VELNOZOListView.OnItemClippedDelegate fnSelf = targetSelf.CallWithSelf;
		targetSelf.method = fnSelf.Method;
		return fnSelf;
	}


	private bool Check_VELNOZO_VELNOZOListView_OnItemClippedDelegate(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(VELNOZO.VELNOZOListView.OnItemClippedDelegate), L, pos);
	}

	private void Push_VELNOZO_VELNOZOListView_OnItemClippedDelegate(IntPtr L, VELNOZO.VELNOZOListView.OnItemClippedDelegate o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// This is the refresh counterpart, also nested in VELNOZO.VELNOZOListView. It has two
	/// parameters.
	/// </summary>
	public VELNOZO.VELNOZOListView.OnItemRefreshDelegate VELNOZO_VELNOZOListView_OnItemRefreshDelegate(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			return (param0, param1) =>
			{
			};
		}

		if (flag == false)
		{
			VELNOZO_VELNOZOListView_OnItemRefreshDelegate_Event target = new VELNOZO_VELNOZOListView_OnItemRefreshDelegate_Event(func);
			VELNOZO.VELNOZOListView.OnItemRefreshDelegate fn = target.Call;
			target.method = fn.Method;
			return fn;
		}

		VELNOZO_VELNOZOListView_OnItemRefreshDelegate_Event targetSelf = new VELNOZO_VELNOZOListView_OnItemRefreshDelegate_Event(func, self);
		VELNOZO.VELNOZOListView.OnItemRefreshDelegate fnSelf = targetSelf.CallWithSelf;
		targetSelf.method = fnSelf.Method;
		return fnSelf;
	}


	private bool Check_VELNOZO_VELNOZOListView_OnItemRefreshDelegate(IntPtr L, int pos)
	{
		// A delegate built for OnItemClippedDelegate is a different type from
		// OnItemRefreshDelegate, so each has its own check.
		return TypeChecker.CheckDelegateType(typeof(VELNOZO.VELNOZOListView.OnItemRefreshDelegate), L, pos);
	}

	private void Push_VELNOZO_VELNOZOListView_OnItemRefreshDelegate(IntPtr L, VELNOZO.VELNOZOListView.OnItemRefreshDelegate o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// BindDataDelegate is nested in VELNOZO.BaseScrollView and takes one parameter, so its
	/// fallback takes one.
	/// </summary>
	public VELNOZO.BaseScrollView.BindDataDelegate VELNOZO_BaseScrollView_BindDataDelegate(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			return (param0) =>
			{
			};
		}

		if (flag == false)
		{
			VELNOZO_BaseScrollView_BindDataDelegate_Event target = new VELNOZO_BaseScrollView_BindDataDelegate_Event(func);
			VELNOZO.BaseScrollView.BindDataDelegate fn = target.Call;
			target.method = fn.Method;
			return fn;
		}

		VELNOZO_BaseScrollView_BindDataDelegate_Event targetSelf = new VELNOZO_BaseScrollView_BindDataDelegate_Event(func, self);
		VELNOZO.BaseScrollView.BindDataDelegate fnSelf = targetSelf.CallWithSelf;
		targetSelf.method = fnSelf.Method;
		return fnSelf;
	}


	private bool Check_VELNOZO_BaseScrollView_BindDataDelegate(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(VELNOZO.BaseScrollView.BindDataDelegate), L, pos);
	}

	private void Push_VELNOZO_BaseScrollView_BindDataDelegate(IntPtr L, VELNOZO.BaseScrollView.BindDataDelegate o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// The factory never looks at argument values. A string passed when the delegate is invoked
	/// goes straight to Call or CallWithSelf.
	/// </summary>
	public Action<System.String> System_Action_string(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			return (param0) =>
			{
			};
		}

		if (flag == false)
		{
			System_Action_string_Event target = new System_Action_string_Event(func);
			Action<System.String> fn = target.Call;
			target.method = fn.Method;
			return fn;
		}

		System_Action_string_Event targetSelf = new System_Action_string_Event(func, self);
		Action<System.String> fnSelf = targetSelf.CallWithSelf;
		targetSelf.method = fnSelf.Method;
		return fnSelf;
	}


	private bool Check_System_Action_string(IntPtr L, int pos)
	{
		// Action<string> as a type argument is written here with System.String, which names the
		// same type.
		return TypeChecker.CheckDelegateType(typeof(Action<System.String>), L, pos);
	}

	private void Push_System_Action_string(IntPtr L, Action<System.String> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// This factory is for VELNOZO.OnPointerVELNOZOItemBaseDelegate, which takes a single
	/// parameter.
	/// </summary>
	public VELNOZO.OnPointerVELNOZOItemBaseDelegate VELNOZO_OnPointerVELNOZOItemBaseDelegate(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			return (param0) =>
			{
			};
		}

		if (flag == false)
		{
			VELNOZO_OnPointerVELNOZOItemBaseDelegate_Event target = new VELNOZO_OnPointerVELNOZOItemBaseDelegate_Event(func);
			VELNOZO.OnPointerVELNOZOItemBaseDelegate fn = target.Call;
			target.method = fn.Method;
			return fn;
		}

		VELNOZO_OnPointerVELNOZOItemBaseDelegate_Event targetSelf = new VELNOZO_OnPointerVELNOZOItemBaseDelegate_Event(func, self);
		VELNOZO.OnPointerVELNOZOItemBaseDelegate fnSelf = targetSelf.CallWithSelf;
		targetSelf.method = fnSelf.Method;
		return fnSelf;
	}


	private bool Check_VELNOZO_OnPointerVELNOZOItemBaseDelegate(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(VELNOZO.OnPointerVELNOZOItemBaseDelegate), L, pos);
	}

	private void Push_VELNOZO_OnPointerVELNOZOItemBaseDelegate(IntPtr L, VELNOZO.OnPointerVELNOZOItemBaseDelegate o)
	{
		ToLua.Push(L, o);
	}

	public VELNOZO.OnVELNOZOItemBaseEventDelegate VELNOZO_OnVELNOZOItemBaseEventDelegate(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			// The parameter count must match VELNOZO.OnVELNOZOItemBaseEventDelegate, or the lambda
			// will not compile as that type.
			return (param0, param1, param2, param3, param4, param5, param6) =>
			{
			};
		}

		if (flag == false)
		{
			// The same seven-parameter rule as in the null branch holds for Call on this wrapper.
			// A mismatch would stop the conversion on the next line from compiling.
			VELNOZO_OnVELNOZOItemBaseEventDelegate_Event target = new VELNOZO_OnVELNOZOItemBaseEventDelegate_Event(func);
			VELNOZO.OnVELNOZOItemBaseEventDelegate fn = target.Call;
			target.method = fn.Method;
			return fn;
		}

		VELNOZO_OnVELNOZOItemBaseEventDelegate_Event targetSelf = new VELNOZO_OnVELNOZOItemBaseEventDelegate_Event(func, self);
		VELNOZO.OnVELNOZOItemBaseEventDelegate fnSelf = targetSelf.CallWithSelf;
		targetSelf.method = fnSelf.Method;
		return fnSelf;
	}


	private bool Check_VELNOZO_OnVELNOZOItemBaseEventDelegate(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(VELNOZO.OnVELNOZOItemBaseEventDelegate), L, pos);
	}

	private void Push_VELNOZO_OnVELNOZOItemBaseEventDelegate(IntPtr L, VELNOZO.OnVELNOZOItemBaseEventDelegate o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// OnPointerDownDelegate is nested in VELNOZO.VELNOZOComboMainItem. Its empty fallback takes
	/// one parameter.
	/// </summary>
	public VELNOZO.VELNOZOComboMainItem.OnPointerDownDelegate VELNOZO_VELNOZOComboMainItem_OnPointerDownDelegate(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			return (param0) =>
			{
			};
		}

		if (flag == false)
		{
			VELNOZO_VELNOZOComboMainItem_OnPointerDownDelegate_Event target = new VELNOZO_VELNOZOComboMainItem_OnPointerDownDelegate_Event(func);
			VELNOZO.VELNOZOComboMainItem.OnPointerDownDelegate fn = target.Call;
			target.method = fn.Method;
			return fn;
		}

		VELNOZO_VELNOZOComboMainItem_OnPointerDownDelegate_Event targetSelf = new VELNOZO_VELNOZOComboMainItem_OnPointerDownDelegate_Event(func, self);
		// As in every factory here, the delegate returned with flag true keeps targetSelf, and so
		// func and self, reachable until the delegate itself is no longer referenced.
		VELNOZO.VELNOZOComboMainItem.OnPointerDownDelegate fnSelf = targetSelf.CallWithSelf;
		targetSelf.method = fnSelf.Method;
		return fnSelf;
	}


	private bool Check_VELNOZO_VELNOZOComboMainItem_OnPointerDownDelegate(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(VELNOZO.VELNOZOComboMainItem.OnPointerDownDelegate), L, pos);
	}

	private void Push_VELNOZO_VELNOZOComboMainItem_OnPointerDownDelegate(IntPtr L, VELNOZO.VELNOZOComboMainItem.OnPointerDownDelegate o)
	{
		// Like every Push_ method in this class, this one is a one-line pass-through. Any change
		// to how delegates reach Lua happens inside ToLua.Push.
		ToLua.Push(L, o);
	}
}
