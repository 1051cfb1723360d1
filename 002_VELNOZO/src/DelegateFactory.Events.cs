/*
 * Lets Lua functions be called through many delegate signatures. Each nested class derives from
 * LuaDelegate, holds a LuaFunction and, when built with the two-argument constructor, a LuaTable
 * self. Each class exposes Call and CallWithSelf with matching parameter lists. Each of those
 * methods brackets one protected Lua call: BeginPCall opens it, Push adds arguments left to right,
 * PCall runs the function and EndPCall closes it. CallWithSelf differs from Call only in pushing
 * self ahead of the arguments. Where a method returns a value, CheckValue reads it between PCall
 * and EndPCall, while the Lua result is still on the stack.
 */
using System;
using LuaInterface;

/// <summary>
/// Generated: for each delegate type of DelegateFactory, the LuaDelegate whose Call/CallWithSelf calls the Lua function.
/// </summary>
public partial class DelegateFactory
{
	/// <summary>
	/// Wraps a Lua function for a parameterless System.Action. Nothing is pushed, so PCall runs the
	/// function with no arguments. Call returns void and reads nothing after PCall, so any values
	/// the Lua function returns never reach C#.
	/// </summary>
	class System_Action_Event : LuaDelegate
	{
		public System_Action_Event(LuaFunction func) : base(func) { }
		/// <summary>
		/// Only this constructor supplies a self table. CallWithSelf pushes it, and Call never
		/// does.
		/// </summary>
		public System_Action_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call()
		{
			func.BeginPCall();
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf()
		{
			func.BeginPCall();
			// Self is the only argument here, so a Lua function declared with colon syntax sees it
			// as self and has no other parameters.
			func.Push(self);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The body matches System_Action_Event. C# delegate types with equal signatures do not convert
	/// into one another, so UnityAction needs its own wrapper.
	/// </summary>
	class UnityEngine_Events_UnityAction_Event : LuaDelegate
	{
		public UnityEngine_Events_UnityAction_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call()
		{
			func.BeginPCall();
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf()
		{
			func.BeginPCall();
			func.Push(self);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Backs a Predicate&lt;int&gt;: the Lua function receives the int, and its first result is the
	/// predicate's answer. For example, a Lua function that returns true for 4 makes List.FindAll
	/// keep 4.
	/// </summary>
	class System_Predicate_int_Event : LuaDelegate
	{
		public System_Predicate_int_Event(LuaFunction func) : base(func) { }
		public System_Predicate_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public System.Boolean Call(System.Int32 param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			// The result is read before EndPCall closes the call, while the Lua return value is
			// still on the stack. CheckValue converts it to bool.
			System.Boolean ret = func.CheckValue<System.Boolean>();
			func.EndPCall();
			return ret;
		}

		public System.Boolean CallWithSelf(System.Int32 param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			System.Boolean ret = func.CheckValue<System.Boolean>();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// There is one int argument. Call(7) reaches function(n) with n = 7, while CallWithSelf(7)
	/// reaches function(self, n) with the same n, because self takes the first slot.
	/// </summary>
	class System_Action_int_Event : LuaDelegate
	{
		public System_Action_int_Event(LuaFunction func) : base(func) { }
		public System_Action_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.Int32 param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.Int32 param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Follows the Comparison&lt;int&gt; contract, where the sign of the Lua result orders the
	/// pair. Call(3, 5) returning -1 puts 3 before 5 in List.Sort, 0 treats them as equal, and a
	/// positive value puts 5 first.
	/// </summary>
	class System_Comparison_int_Event : LuaDelegate
	{
		public System_Comparison_int_Event(LuaFunction func) : base(func) { }
		public System_Comparison_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public System.Int32 Call(System.Int32 param0, System.Int32 param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			// CheckValue converts the first Lua result to an int before EndPCall discards the
			// call's stack values.
			System.Int32 ret = func.CheckValue<System.Int32>();
			func.EndPCall();
			return ret;
		}

		public System.Int32 CallWithSelf(System.Int32 param0, System.Int32 param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			System.Int32 ret = func.CheckValue<System.Int32>();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// Same flow as System_Predicate_int_Event, except that the first Lua result is converted to an
	/// int. Call(2) with a Lua function returning 4 gives 4 back to the caller.
	/// </summary>
	class System_Func_int_int_Event : LuaDelegate
	{
		public System_Func_int_int_Event(LuaFunction func) : base(func) { }
		public System_Func_int_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public System.Int32 Call(System.Int32 param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			System.Int32 ret = func.CheckValue<System.Int32>();
			func.EndPCall();
			return ret;
		}

		public System.Int32 CallWithSelf(System.Int32 param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			System.Int32 ret = func.CheckValue<System.Int32>();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// Matches RectTransform.reapplyDrivenProperties, which hands over a RectTransform. The Lua
	/// function gets that object as its only argument, or as the second one after self.
	/// </summary>
	class UnityEngine_RectTransform_ReapplyDrivenProperties_Event : LuaDelegate
	{
		public UnityEngine_RectTransform_ReapplyDrivenProperties_Event(LuaFunction func) : base(func) { }
		public UnityEngine_RectTransform_ReapplyDrivenProperties_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.RectTransform param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.RectTransform param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// InputField's validation hook passes the text so far, the insertion index and the typed char,
	/// and gets back the char to insert. Typing 'x' at index 3 of "abc" gives Call("abc", 3, 'x').
	/// A result of '\0' makes InputField drop the character.
	/// </summary>
	class UnityEngine_UI_InputField_OnValidateInput_Event : LuaDelegate
	{
		public UnityEngine_UI_InputField_OnValidateInput_Event(LuaFunction func) : base(func) { }
		public UnityEngine_UI_InputField_OnValidateInput_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public System.Char Call(System.String param0, System.Int32 param1, System.Char param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			// The three pushes follow the parameter order. Reordering them would hand the Lua
			// function the index where it expects the text.
			System.Char ret = func.CheckValue<System.Char>();
			func.EndPCall();
			return ret;
		}

		public System.Char CallWithSelf(System.String param0, System.Int32 param1, System.Char param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			System.Char ret = func.CheckValue<System.Char>();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// Has the listener shape of UnityEvent&lt;bool&gt;, such as Toggle.onValueChanged. The new
	/// bool arrives as the first Lua argument, or as the second after self.
	/// </summary>
	class UnityEngine_Events_UnityAction_bool_Event : LuaDelegate
	{
		public UnityEngine_Events_UnityAction_bool_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_bool_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.Boolean param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.Boolean param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Has the listener shape of UnityEvent&lt;float&gt;, such as Slider.onValueChanged. A slider
	/// moved to 0.25 hands the Lua function 0.25 unchanged.
	/// </summary>
	class UnityEngine_Events_UnityAction_float_Event : LuaDelegate
	{
		public UnityEngine_Events_UnityAction_float_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.Single param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.Single param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The int and the string go in, in that order. The first Lua result, converted by CheckValue
	/// to TMP_FontAsset, is returned to the caller.
	/// </summary>
	class System_Func_int_string_TMPro_TMP_FontAsset_Event : LuaDelegate
	{
		public System_Func_int_string_TMPro_TMP_FontAsset_Event(LuaFunction func) : base(func) { }
		public System_Func_int_string_TMPro_TMP_FontAsset_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public TMPro.TMP_FontAsset Call(System.Int32 param0, System.String param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			TMPro.TMP_FontAsset ret = func.CheckValue<TMPro.TMP_FontAsset>();
			func.EndPCall();
			return ret;
		}

		public TMPro.TMP_FontAsset CallWithSelf(System.Int32 param0, System.String param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			TMPro.TMP_FontAsset ret = func.CheckValue<TMPro.TMP_FontAsset>();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// Same as the font-asset wrapper, except that CheckValue converts the result to
	/// TMP_SpriteAsset. The two cannot share one class because their delegate types differ.
	/// </summary>
	class System_Func_int_string_TMPro_TMP_SpriteAsset_Event : LuaDelegate
	{
		public System_Func_int_string_TMPro_TMP_SpriteAsset_Event(LuaFunction func) : base(func) { }
		public System_Func_int_string_TMPro_TMP_SpriteAsset_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public TMPro.TMP_SpriteAsset Call(System.Int32 param0, System.String param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			TMPro.TMP_SpriteAsset ret = func.CheckValue<TMPro.TMP_SpriteAsset>();
			func.EndPCall();
			return ret;
		}

		public TMPro.TMP_SpriteAsset CallWithSelf(System.Int32 param0, System.String param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			TMPro.TMP_SpriteAsset ret = func.CheckValue<TMPro.TMP_SpriteAsset>();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// The TMP_TextInfo is the single argument. Call is void, so whatever the Lua function returns
	/// is left unread.
	/// </summary>
	class System_Action_TMPro_TMP_TextInfo_Event : LuaDelegate
	{
		public System_Action_TMPro_TMP_TextInfo_Event(LuaFunction func) : base(func) { }
		public System_Action_TMPro_TMP_TextInfo_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(TMPro.TMP_TextInfo param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(TMPro.TMP_TextInfo param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The two RectTransforms keep their order: Call(a, b) reaches function(a, b), and
	/// CallWithSelf(a, b) reaches function(self, a, b).
	/// </summary>
	class UnityEngine_Events_UnityAction_UnityEngine_RectTransform_UnityEngine_RectTransform_Event : LuaDelegate
	{
		public UnityEngine_Events_UnityAction_UnityEngine_RectTransform_UnityEngine_RectTransform_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_UnityEngine_RectTransform_UnityEngine_RectTransform_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.RectTransform param0, UnityEngine.RectTransform param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.RectTransform param0, UnityEngine.RectTransform param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The object array goes through one Push, so the Lua function receives it as a single
	/// argument, not as one argument per element.
	/// </summary>
	class MessageSystem_MsgDispatcher_EventHandler_Event : LuaDelegate
	{
		public MessageSystem_MsgDispatcher_EventHandler_Event(LuaFunction func) : base(func) { }
		public MessageSystem_MsgDispatcher_EventHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.Object[] param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.Object[] param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The AudioSource comes first and the float second. CallWithSelf makes them the second and
	/// third Lua parameters.
	/// </summary>
	class System_Action_UnityEngine_AudioSource_float_Event : LuaDelegate
	{
		public System_Action_UnityEngine_AudioSource_float_Event(LuaFunction func) : base(func) { }
		public System_Action_UnityEngine_AudioSource_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.AudioSource param0, System.Single param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.AudioSource param0, System.Single param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// A string then an int: Call("hp", 10) reaches function(s, n) with s = "hp" and n = 10.
	/// </summary>
	class System_Action_string_int_Event : LuaDelegate
	{
		public System_Action_string_int_Event(LuaFunction func) : base(func) { }
		public System_Action_string_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.String param0, System.Int32 param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.String param0, System.Int32 param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The clicked VELNOZOComboMainItem is the sole argument. CallWithSelf places it after self.
	/// </summary>
	class VELNOZO_OnComboMainItemClickDelegate_Event : LuaDelegate
	{
		public VELNOZO_OnComboMainItemClickDelegate_Event(LuaFunction func) : base(func) { }
		public VELNOZO_OnComboMainItemClickDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(VELNOZO.VELNOZOComboMainItem param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(VELNOZO.VELNOZOComboMainItem param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The body matches the main-item click wrapper but is typed to VELNOZOComboSubItem. That
	/// typing, and the separate delegate type, is why the two classes stay apart.
	/// </summary>
	class VELNOZO_OnComboSubItemClickDelegate_Event : LuaDelegate
	{
		public VELNOZO_OnComboSubItemClickDelegate_Event(LuaFunction func) : base(func) { }
		public VELNOZO_OnComboSubItemClickDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(VELNOZO.VELNOZOComboSubItem param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(VELNOZO.VELNOZOComboSubItem param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The pushes are the same as System_Action_int_Event under UnityAction&lt;int&gt;. This is the
	/// listener shape of a UnityEvent&lt;int&gt;, such as Dropdown.onValueChanged.
	/// </summary>
	class UnityEngine_Events_UnityAction_int_Event : LuaDelegate
	{
		public UnityEngine_Events_UnityAction_int_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.Int32 param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.Int32 param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Four arguments in declared order: int, int, long, string. With self, the string becomes the
	/// fifth Lua parameter, and the long stays third among the delegate's own values.
	/// </summary>
	class VELNOZO_OnPointer_VELNOZOBaseItem_Delegate_Event : LuaDelegate
	{
		public VELNOZO_OnPointer_VELNOZOBaseItem_Delegate_Event(LuaFunction func) : base(func) { }
		public VELNOZO_OnPointer_VELNOZOBaseItem_Delegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.Int32 param0, System.Int32 param1, System.Int64 param2, System.String param3)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.Push(param3);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.Int32 param0, System.Int32 param1, System.Int64 param2, System.String param3)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.Push(param3);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The int is pushed before the VELNOZOBaseItem, matching the parameter order, so the Lua
	/// function takes (n, item), or (self, n, item) through CallWithSelf.
	/// </summary>
	class VELNOZO_OnVELNOZOBaseItem_Bind_Delegate_Event : LuaDelegate
	{
		public VELNOZO_OnVELNOZOBaseItem_Bind_Delegate_Event(LuaFunction func) : base(func) { }
		public VELNOZO_OnVELNOZOBaseItem_Bind_Delegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.Int32 param0, VELNOZO.VELNOZOBaseItem param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.Int32 param0, VELNOZO.VELNOZOBaseItem param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Identical to VELNOZO_OnVELNOZOBaseItem_Bind_Delegate_Event except for the delegate type it
	/// serves. A change to the push order in one must be made in the other to keep Lua handlers
	/// interchangeable.
	/// </summary>
	class VELNOZO_On_VELNOZOBaseItem_Bind_Delegate_Event : LuaDelegate
	{
		public VELNOZO_On_VELNOZOBaseItem_Bind_Delegate_Event(LuaFunction func) : base(func) { }
		public VELNOZO_On_VELNOZOBaseItem_Bind_Delegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.Int32 param0, VELNOZO.VELNOZOBaseItem param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.Int32 param0, VELNOZO.VELNOZOBaseItem param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The pushes are the same as UnityEngine_Events_UnityAction_bool_Event, for
	/// System.Action&lt;bool&gt;. The bool is the only argument to the Lua function.
	/// </summary>
	class System_Action_bool_Event : LuaDelegate
	{
		public System_Action_bool_Event(LuaFunction func) : base(func) { }
		public System_Action_bool_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.Boolean param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.Boolean param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Same code path as System_Predicate_int_Event. Func&lt;int, bool&gt; and Predicate&lt;int&gt;
	/// are distinct delegate types, so each needs its own wrapper even though the Lua side is the
	/// same.
	/// </summary>
	class System_Func_int_bool_Event : LuaDelegate
	{
		public System_Func_int_bool_Event(LuaFunction func) : base(func) { }
		public System_Func_int_bool_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public System.Boolean Call(System.Int32 param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			// CheckValue must run before EndPCall. After EndPCall the Lua result is no longer
			// available to read.
			System.Boolean ret = func.CheckValue<System.Boolean>();
			func.EndPCall();
			return ret;
		}

		public System.Boolean CallWithSelf(System.Int32 param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			System.Boolean ret = func.CheckValue<System.Boolean>();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// No arguments and one result: the first Lua return value is converted to bool and handed back
	/// once EndPCall has closed the call.
	/// </summary>
	class System_Func_bool_Event : LuaDelegate
	{
		public System_Func_bool_Event(LuaFunction func) : base(func) { }
		public System_Func_bool_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public System.Boolean Call()
		{
			func.BeginPCall();
			func.PCall();
			System.Boolean ret = func.CheckValue<System.Boolean>();
			func.EndPCall();
			return ret;
		}

		public System.Boolean CallWithSelf()
		{
			func.BeginPCall();
			func.Push(self);
			func.PCall();
			System.Boolean ret = func.CheckValue<System.Boolean>();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// Has the listener shape of UnityEvent&lt;string&gt;, such as InputField.onEndEdit. The string
	/// is the single argument passed to Lua.
	/// </summary>
	class UnityEngine_Events_UnityAction_string_Event : LuaDelegate
	{
		public UnityEngine_Events_UnityAction_string_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.String param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.String param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The string is pushed before the bool. Call("name", true) reaches function(s, b) with b =
	/// true.
	/// </summary>
	class UnityEngine_Events_UnityAction_string_bool_Event : LuaDelegate
	{
		public UnityEngine_Events_UnityAction_string_bool_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_string_bool_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.String param0, System.Boolean param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.String param0, System.Boolean param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Two floats in order. CallWithSelf(1.5, 2) reaches function(self, x, y) with x = 1.5 and y =
	/// 2.
	/// </summary>
	class UnityEngine_Events_UnityAction_float_float_Event : LuaDelegate
	{
		public UnityEngine_Events_UnityAction_float_float_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_float_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.Single param0, System.Single param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.Single param0, System.Single param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Hands over a UI.Text and two floats in that order. The Text reference is the first Lua
	/// argument, and the floats follow as the second and third.
	/// </summary>
	class VELNOZO_VELNOZOProgressbarBase_OnValueChangeDelegate_Event : LuaDelegate
	{
		public VELNOZO_VELNOZOProgressbarBase_OnValueChangeDelegate_Event(LuaFunction func) : base(func) { }
		public VELNOZO_VELNOZOProgressbarBase_OnValueChangeDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.UI.Text param0, System.Single param1, System.Single param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.UI.Text param0, System.Single param1, System.Single param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Three arguments in declared order: a VELNOZOEvent, an int and a VELNOZOWidgetBase. With
	/// self, the widget becomes the fourth Lua parameter.
	/// </summary>
	class UnityEngine_Events_UnityAction_VELNOZO_VELNOZOEvent_int_VELNOZO_VELNOZOWidgetBase_Event : LuaDelegate
	{
		public UnityEngine_Events_UnityAction_VELNOZO_VELNOZOEvent_int_VELNOZO_VELNOZOWidgetBase_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_VELNOZO_VELNOZOEvent_int_VELNOZO_VELNOZOWidgetBase_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(VELNOZO.VELNOZOEvent param0, System.Int32 param1, VELNOZO.VELNOZOWidgetBase param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(VELNOZO.VELNOZOEvent param0, System.Int32 param1, VELNOZO.VELNOZOWidgetBase param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// String, int, string, in that order. A Lua handler reading two strings first would get the
	/// int in its second slot.
	/// </summary>
	class GameLogic_CloneObjectDelegate_Event : LuaDelegate
	{
		public GameLogic_CloneObjectDelegate_Event(LuaFunction func) : base(func) { }
		public GameLogic_CloneObjectDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.String param0, System.Int32 param1, System.String param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.String param0, System.Int32 param1, System.String param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// An int followed by two floats. Call(2, 0.5, 1) reaches function(i, a, b) with i = 2, a = 0.5
	/// and b = 1.
	/// </summary>
	class UnityEngine_Events_UnityAction_int_float_float_Event : LuaDelegate
	{
		public UnityEngine_Events_UnityAction_int_float_float_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_int_float_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.Int32 param0, System.Single param1, System.Single param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.Int32 param0, System.Single param1, System.Single param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Four floats in order. With self the Lua function has five parameters: CallWithSelf(0, 0, 1,
	/// 1) reaches function(self, a, b, c, d) with a = 0 and d = 1.
	/// </summary>
	class UnityEngine_Events_UnityAction_float_float_float_float_Event : LuaDelegate
	{
		public UnityEngine_Events_UnityAction_float_float_float_float_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_float_float_float_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.Single param0, System.Single param1, System.Single param2, System.Single param3)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.Push(param3);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.Single param0, System.Single param1, System.Single param2, System.Single param3)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.Push(param3);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Two ints and then the VELNOZOSlotItemBase. The slot item ends up third in Call and fourth in
	/// CallWithSelf.
	/// </summary>
	class VELNOZO_OnPointerEventDelegate_Event : LuaDelegate
	{
		public VELNOZO_OnPointerEventDelegate_Event(LuaFunction func) : base(func) { }
		public VELNOZO_OnPointerEventDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.Int32 param0, System.Int32 param1, VELNOZO.VELNOZOSlotItemBase param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.Int32 param0, System.Int32 param1, VELNOZO.VELNOZOSlotItemBase param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The GameObject is pushed without any check, so the Lua function receives whatever reference
	/// the caller passed.
	/// </summary>
	class System_Action_UnityEngine_GameObject_Event : LuaDelegate
	{
		public System_Action_UnityEngine_GameObject_Event(LuaFunction func) : base(func) { }
		public System_Action_UnityEngine_GameObject_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.GameObject param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.GameObject param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Two ints in order. Swapping the pushes would swap the meaning of the Lua function's two
	/// parameters.
	/// </summary>
	class VELNOZO_OnScrollItemTouch_Delegate_Event : LuaDelegate
	{
		public VELNOZO_OnScrollItemTouch_Delegate_Event(LuaFunction func) : base(func) { }
		public VELNOZO_OnScrollItemTouch_Delegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.Int32 param0, System.Int32 param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.Int32 param0, System.Int32 param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The int comes before the VELNOZOWidgetBase. CallWithSelf shifts both by one Lua parameter.
	/// </summary>
	class VELNOZO_OnScrollCreateGrid_Delegate_Event : LuaDelegate
	{
		public VELNOZO_OnScrollCreateGrid_Delegate_Event(LuaFunction func) : base(func) { }
		public VELNOZO_OnScrollCreateGrid_Delegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.Int32 param0, VELNOZO.VELNOZOWidgetBase param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.Int32 param0, VELNOZO.VELNOZOWidgetBase param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Two bools in order. Call(true, false) reaches function(a, b) with a = true and b = false.
	/// </summary>
	class System_Action_bool_bool_Event : LuaDelegate
	{
		public System_Action_bool_bool_Event(LuaFunction func) : base(func) { }
		public System_Action_bool_bool_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.Boolean param0, System.Boolean param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.Boolean param0, System.Boolean param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Int, int, long, in that order. The long is the last Lua argument, or the fourth with self.
	/// </summary>
	class System_Action_int_int_long_Event : LuaDelegate
	{
		public System_Action_int_int_long_Event(LuaFunction func) : base(func) { }
		public System_Action_int_int_long_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.Int32 param0, System.Int32 param1, System.Int64 param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.Int32 param0, System.Int32 param1, System.Int64 param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// DOTween's callback type, as used by OnComplete and similar hooks. The Lua function runs with
	/// no arguments unless CallWithSelf supplies self.
	/// </summary>
	class DG_Tweening_TweenCallback_Event : LuaDelegate
	{
		public DG_Tweening_TweenCallback_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_TweenCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call()
		{
			func.BeginPCall();
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf()
		{
			func.BeginPCall();
			func.Push(self);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The Vector3 is a struct passed into Call by value, so nothing the Lua function does to its
	/// argument changes the caller's vector.
	/// </summary>
	class System_Action_int_UnityEngine_Vector3_Event : LuaDelegate
	{
		public System_Action_int_UnityEngine_Vector3_Event(LuaFunction func) : base(func) { }
		public System_Action_int_UnityEngine_Vector3_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.Int32 param0, UnityEngine.Vector3 param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.Int32 param0, UnityEngine.Vector3 param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The int comes first and the Vector2 second. The Vector2 is a value copy made at the Call
	/// boundary.
	/// </summary>
	class System_Action_int_UnityEngine_Vector2_Event : LuaDelegate
	{
		public System_Action_int_UnityEngine_Vector2_Event(LuaFunction func) : base(func) { }
		public System_Action_int_UnityEngine_Vector2_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.Int32 param0, UnityEngine.Vector2 param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.Int32 param0, UnityEngine.Vector2 param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Int, Vector2 and float, in that order. With self the float becomes the fourth Lua parameter.
	/// </summary>
	class System_Action_int_UnityEngine_Vector2_float_Event : LuaDelegate
	{
		public System_Action_int_UnityEngine_Vector2_float_Event(LuaFunction func) : base(func) { }
		public System_Action_int_UnityEngine_Vector2_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.Int32 param0, UnityEngine.Vector2 param1, System.Single param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.Int32 param0, UnityEngine.Vector2 param1, System.Single param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The VELNOZOWidgetBase is the single argument.
	/// </summary>
	class System_Action_VELNOZO_VELNOZOWidgetBase_Event : LuaDelegate
	{
		public System_Action_VELNOZO_VELNOZOWidgetBase_Event(LuaFunction func) : base(func) { }
		public System_Action_VELNOZO_VELNOZOWidgetBase_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(VELNOZO.VELNOZOWidgetBase param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(VELNOZO.VELNOZOWidgetBase param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Two Vector3 values, in order. Call(a, b) reaches function(a, b), and each is a copy of the
	/// caller's struct.
	/// </summary>
	class System_Action_UnityEngine_Vector3_UnityEngine_Vector3_Event : LuaDelegate
	{
		public System_Action_UnityEngine_Vector3_UnityEngine_Vector3_Event(LuaFunction func) : base(func) { }
		public System_Action_UnityEngine_Vector3_UnityEngine_Vector3_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.Vector3 param0, UnityEngine.Vector3 param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.Vector3 param0, UnityEngine.Vector3 param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Five arguments: two vectors, then three floats. With self the Lua function takes six
	/// parameters.
	/// </summary>
	class System_Action_UnityEngine_Vector3_UnityEngine_Vector3_float_float_float_Event : LuaDelegate
	{
		public System_Action_UnityEngine_Vector3_UnityEngine_Vector3_float_float_float_Event(LuaFunction func) : base(func) { }
		public System_Action_UnityEngine_Vector3_UnityEngine_Vector3_float_float_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.Vector3 param0, UnityEngine.Vector3 param1, System.Single param2, System.Single param3, System.Single param4)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.Push(param3);
			func.Push(param4);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.Vector3 param0, UnityEngine.Vector3 param1, System.Single param2, System.Single param3, System.Single param4)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.Push(param3);
			func.Push(param4);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// One Vector3, copied into Call. Lua changes to it do not flow back to C#.
	/// </summary>
	class System_Action_UnityEngine_Vector3_Event : LuaDelegate
	{
		public System_Action_UnityEngine_Vector3_Event(LuaFunction func) : base(func) { }
		public System_Action_UnityEngine_Vector3_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.Vector3 param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.Vector3 param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Seven arguments in declared order: float, float, int, int, long, int, slot item.
	/// CallWithSelf pushes eight values, so the slot item becomes the eighth Lua parameter.
	/// </summary>
	class VELNOZO_OnSlotEventDelegate_Event : LuaDelegate
	{
		public VELNOZO_OnSlotEventDelegate_Event(LuaFunction func) : base(func) { }
		public VELNOZO_OnSlotEventDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.Single param0, System.Single param1, System.Int32 param2, System.Int32 param3, System.Int64 param4, System.Int32 param5, VELNOZO.VELNOZOSlotItemBase param6)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.Push(param3);
			func.Push(param4);
			func.Push(param5);
			func.Push(param6);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.Single param0, System.Single param1, System.Int32 param2, System.Int32 param3, System.Int64 param4, System.Int32 param5, VELNOZO.VELNOZOSlotItemBase param6)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.Push(param3);
			func.Push(param4);
			func.Push(param5);
			func.Push(param6);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// List item, int and bool, in that order. With self the bool is the fourth Lua parameter.
	/// </summary>
	class VELNOZO_VELNOZOListView_OnItemClippedDelegate_Event : LuaDelegate
	{
		public VELNOZO_VELNOZOListView_OnItemClippedDelegate_Event(LuaFunction func) : base(func) { }
		public VELNOZO_VELNOZOListView_OnItemClippedDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(VELNOZO.VELNOZOListItem param0, System.Int32 param1, System.Boolean param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(VELNOZO.VELNOZOListItem param0, System.Int32 param1, System.Boolean param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The list item comes first and the int second. This order is the reverse of the int-then-item
	/// bind wrappers above.
	/// </summary>
	class VELNOZO_VELNOZOListView_OnItemRefreshDelegate_Event : LuaDelegate
	{
		public VELNOZO_VELNOZOListView_OnItemRefreshDelegate_Event(LuaFunction func) : base(func) { }
		public VELNOZO_VELNOZOListView_OnItemRefreshDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(VELNOZO.VELNOZOListItem param0, System.Int32 param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(VELNOZO.VELNOZOListItem param0, System.Int32 param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The List&lt;GameObject&gt; goes through one Push, so the Lua function gets the list as one
	/// argument.
	/// </summary>
	class VELNOZO_BaseScrollView_BindDataDelegate_Event : LuaDelegate
	{
		public VELNOZO_BaseScrollView_BindDataDelegate_Event(LuaFunction func) : base(func) { }
		public VELNOZO_BaseScrollView_BindDataDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.Collections.Generic.List<UnityEngine.GameObject> param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.Collections.Generic.List<UnityEngine.GameObject> param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Same pushes as UnityEngine_Events_UnityAction_string_Event, but for
	/// System.Action&lt;string&gt;, a distinct delegate type.
	/// </summary>
	class System_Action_string_Event : LuaDelegate
	{
		public System_Action_string_Event(LuaFunction func) : base(func) { }
		public System_Action_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.String param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.String param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// A single int argument.
	/// </summary>
	class VELNOZO_OnPointerVELNOZOItemBaseDelegate_Event : LuaDelegate
	{
		public VELNOZO_OnPointerVELNOZOItemBaseDelegate_Event(LuaFunction func) : base(func) { }
		public VELNOZO_OnPointerVELNOZOItemBaseDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.Int32 param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.Int32 param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Same seven-argument sequence as VELNOZO_OnSlotEventDelegate_Event, except that the last
	/// argument is a VELNOZOItemBase, not a slot item.
	/// </summary>
	class VELNOZO_OnVELNOZOItemBaseEventDelegate_Event : LuaDelegate
	{
		public VELNOZO_OnVELNOZOItemBaseEventDelegate_Event(LuaFunction func) : base(func) { }
		public VELNOZO_OnVELNOZOItemBaseEventDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.Single param0, System.Single param1, System.Int32 param2, System.Int32 param3, System.Int64 param4, System.Int32 param5, VELNOZO.VELNOZOItemBase param6)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.Push(param3);
			func.Push(param4);
			func.Push(param5);
			func.Push(param6);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.Single param0, System.Single param1, System.Int32 param2, System.Int32 param3, System.Int64 param4, System.Int32 param5, VELNOZO.VELNOZOItemBase param6)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.Push(param3);
			func.Push(param4);
			func.Push(param5);
			func.Push(param6);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Pointer-down for the main combo item hands over the item itself. The matching pointer-up
	/// wrapper has the same body.
	/// </summary>
	class VELNOZO_VELNOZOComboMainItem_OnPointerDownDelegate_Event : LuaDelegate
	{
		public VELNOZO_VELNOZOComboMainItem_OnPointerDownDelegate_Event(LuaFunction func) : base(func) { }
		public VELNOZO_VELNOZOComboMainItem_OnPointerDownDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(VELNOZO.VELNOZOComboMainItem param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(VELNOZO.VELNOZOComboMainItem param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The body matches the pointer-down wrapper. It stays a separate class because the delegate
	/// type differs.
	/// </summary>
	class VELNOZO_VELNOZOComboMainItem_OnPointerUpDelegate_Event : LuaDelegate
	{
		public VELNOZO_VELNOZOComboMainItem_OnPointerUpDelegate_Event(LuaFunction func) : base(func) { }
		public VELNOZO_VELNOZOComboMainItem_OnPointerUpDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(VELNOZO.VELNOZOComboMainItem param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(VELNOZO.VELNOZOComboMainItem param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The same pattern as the main-item pointer wrappers, typed to VELNOZOComboSubItem.
	/// </summary>
	class VELNOZO_VELNOZOComboSubItem_OnPointerDownDelegate_Event : LuaDelegate
	{
		public VELNOZO_VELNOZOComboSubItem_OnPointerDownDelegate_Event(LuaFunction func) : base(func) { }
		public VELNOZO_VELNOZOComboSubItem_OnPointerDownDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(VELNOZO.VELNOZOComboSubItem param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(VELNOZO.VELNOZOComboSubItem param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The sub-item pointer-up counterpart of the class above, with an identical push sequence.
	/// </summary>
	class VELNOZO_VELNOZOComboSubItem_OnPointerUpDelegate_Event : LuaDelegate
	{
		public VELNOZO_VELNOZOComboSubItem_OnPointerUpDelegate_Event(LuaFunction func) : base(func) { }
		public VELNOZO_VELNOZOComboSubItem_OnPointerUpDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(VELNOZO.VELNOZOComboSubItem param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(VELNOZO.VELNOZOComboSubItem param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Two strings in order. Call("a", "b") reaches function(x, y) with x = "a".
	/// </summary>
	class System_Action_string_string_Event : LuaDelegate
	{
		public System_Action_string_string_Event(LuaFunction func) : base(func) { }
		public System_Action_string_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.String param0, System.String param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.String param0, System.String param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The bool is pushed before the string.
	/// </summary>
	class System_Action_bool_string_Event : LuaDelegate
	{
		public System_Action_bool_string_Event(LuaFunction func) : base(func) { }
		public System_Action_bool_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.Boolean param0, System.String param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.Boolean param0, System.String param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Three arguments: the object array, the loaded GameObject and its IAssetRef. The array
	/// arrives as a single Lua argument, not spread out.
	/// </summary>
	class AssetBundleSystem_Loader_LoadAssetRefCallback_UnityEngine_GameObject_Event : LuaDelegate
	{
		public AssetBundleSystem_Loader_LoadAssetRefCallback_UnityEngine_GameObject_Event(LuaFunction func) : base(func) { }
		public AssetBundleSystem_Loader_LoadAssetRefCallback_UnityEngine_GameObject_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.Object[] param0, UnityEngine.GameObject param1, AssetBundleSystem.IAssetRef param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.Object[] param0, UnityEngine.GameObject param1, AssetBundleSystem.IAssetRef param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Same order as the GameObject loader wrapper, but the loaded asset is a Sprite.
	/// </summary>
	class AssetBundleSystem_Loader_LoadAssetRefCallback_UnityEngine_Sprite_Event : LuaDelegate
	{
		public AssetBundleSystem_Loader_LoadAssetRefCallback_UnityEngine_Sprite_Event(LuaFunction func) : base(func) { }
		public AssetBundleSystem_Loader_LoadAssetRefCallback_UnityEngine_Sprite_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.Object[] param0, UnityEngine.Sprite param1, AssetBundleSystem.IAssetRef param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.Object[] param0, UnityEngine.Sprite param1, AssetBundleSystem.IAssetRef param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The array variant: the Sprite[] is pushed with one Push, so Lua receives it as one argument
	/// in second position.
	/// </summary>
	class AssetBundleSystem_Loader_LoadAssetRefArrayCallback_UnityEngine_Sprite_Event : LuaDelegate
	{
		public AssetBundleSystem_Loader_LoadAssetRefArrayCallback_UnityEngine_Sprite_Event(LuaFunction func) : base(func) { }
		public AssetBundleSystem_Loader_LoadAssetRefArrayCallback_UnityEngine_Sprite_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.Object[] param0, UnityEngine.Sprite[] param1, AssetBundleSystem.IAssetRef param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.Object[] param0, UnityEngine.Sprite[] param1, AssetBundleSystem.IAssetRef param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Matches the Sprite[] wrapper, but with a Shader[] as the second argument.
	/// </summary>
	class AssetBundleSystem_Loader_LoadAssetRefArrayCallback_UnityEngine_Shader_Event : LuaDelegate
	{
		public AssetBundleSystem_Loader_LoadAssetRefArrayCallback_UnityEngine_Shader_Event(LuaFunction func) : base(func) { }
		public AssetBundleSystem_Loader_LoadAssetRefArrayCallback_UnityEngine_Shader_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.Object[] param0, UnityEngine.Shader[] param1, AssetBundleSystem.IAssetRef param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.Object[] param0, UnityEngine.Shader[] param1, AssetBundleSystem.IAssetRef param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Two arguments: the object array and the IAssetRef. No loaded object sits between them,
	/// unlike the other loader callbacks.
	/// </summary>
	class AssetBundleSystem_Loader_PreLoadAssetRefCallback_Event : LuaDelegate
	{
		public AssetBundleSystem_Loader_PreLoadAssetRefCallback_Event(LuaFunction func) : base(func) { }
		public AssetBundleSystem_Loader_PreLoadAssetRefCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.Object[] param0, AssetBundleSystem.IAssetRef param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.Object[] param0, AssetBundleSystem.IAssetRef param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The object array is pushed first and then the PooledAsset.
	/// </summary>
	class AssetBundleSystem_Loader_LoadSpawnPoolCallback_Event : LuaDelegate
	{
		public AssetBundleSystem_Loader_LoadSpawnPoolCallback_Event(LuaFunction func) : base(func) { }
		public AssetBundleSystem_Loader_LoadSpawnPoolCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.Object[] param0, PoolSystem.PooledAsset param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.Object[] param0, PoolSystem.PooledAsset param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The PointerEventData is the only argument.
	/// </summary>
	class PointerDelegate_Event : LuaDelegate
	{
		public PointerDelegate_Event(LuaFunction func) : base(func) { }
		public PointerDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.EventSystems.PointerEventData param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.EventSystems.PointerEventData param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// A single TouchEvent argument. CallWithSelf puts it after self.
	/// </summary>
	class TouchEvent_TouchEventListener_Event : LuaDelegate
	{
		public TouchEvent_TouchEventListener_Event(LuaFunction func) : base(func) { }
		public TouchEvent_TouchEventListener_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(TouchEvent param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(TouchEvent param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The object array comes first and the SpriteAnimation second.
	/// </summary>
	class AssetBundleSystem_Loader_LoadAssetCallback_SpriteAnimation_Event : LuaDelegate
	{
		public AssetBundleSystem_Loader_LoadAssetCallback_SpriteAnimation_Event(LuaFunction func) : base(func) { }
		public AssetBundleSystem_Loader_LoadAssetCallback_SpriteAnimation_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.Object[] param0, SpriteAnimation param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.Object[] param0, SpriteAnimation param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Five arguments. The int sits fourth, between the third and fifth strings, so a Lua handler
	/// expecting four strings first would misread it.
	/// </summary>
	class System_Action_string_string_string_int_string_Event : LuaDelegate
	{
		public System_Action_string_string_string_int_string_Event(LuaFunction func) : base(func) { }
		public System_Action_string_string_string_int_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.String param0, System.String param1, System.String param2, System.Int32 param3, System.String param4)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.Push(param3);
			func.Push(param4);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.String param0, System.String param1, System.String param2, System.Int32 param3, System.String param4)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.Push(param3);
			func.Push(param4);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The int is pushed before the widget, and CallWithSelf adds self ahead of both.
	/// </summary>
	class UnityEngine_Events_UnityAction_int_VELNOZO_VELNOZOWidgetBase_Event : LuaDelegate
	{
		public UnityEngine_Events_UnityAction_int_VELNOZO_VELNOZOWidgetBase_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_int_VELNOZO_VELNOZOWidgetBase_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.Int32 param0, VELNOZO.VELNOZOWidgetBase param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.Int32 param0, VELNOZO.VELNOZOWidgetBase param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The list view comes first and the item second.
	/// </summary>
	class System_Action_SuperScrollView_LoopListView2_SuperScrollView_LoopListViewItem2_Event : LuaDelegate
	{
		public System_Action_SuperScrollView_LoopListView2_SuperScrollView_LoopListViewItem2_Event(LuaFunction func) : base(func) { }
		public System_Action_SuperScrollView_LoopListView2_SuperScrollView_LoopListViewItem2_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(SuperScrollView.LoopListView2 param0, SuperScrollView.LoopListViewItem2 param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(SuperScrollView.LoopListView2 param0, SuperScrollView.LoopListViewItem2 param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The list view and the int go in, and the first Lua result, converted by CheckValue to
	/// LoopListViewItem2, comes back to the caller.
	/// </summary>
	class System_Func_SuperScrollView_LoopListView2_int_SuperScrollView_LoopListViewItem2_Event : LuaDelegate
	{
		public System_Func_SuperScrollView_LoopListView2_int_SuperScrollView_LoopListViewItem2_Event(LuaFunction func) : base(func) { }
		public System_Func_SuperScrollView_LoopListView2_int_SuperScrollView_LoopListViewItem2_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public SuperScrollView.LoopListViewItem2 Call(SuperScrollView.LoopListView2 param0, System.Int32 param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			SuperScrollView.LoopListViewItem2 ret = func.CheckValue<SuperScrollView.LoopListViewItem2>();
			func.EndPCall();
			return ret;
		}

		public SuperScrollView.LoopListViewItem2 CallWithSelf(SuperScrollView.LoopListView2 param0, System.Int32 param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			SuperScrollView.LoopListViewItem2 ret = func.CheckValue<SuperScrollView.LoopListViewItem2>();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// One int in and one string out: Call(3) with a Lua function returning "three" gives "three"
	/// back.
	/// </summary>
	class System_Func_int_string_Event : LuaDelegate
	{
		public System_Func_int_string_Event(LuaFunction func) : base(func) { }
		public System_Func_int_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public System.String Call(System.Int32 param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			// The string is read while the Lua result is still on the stack, and only after that
			// is the call closed.
			System.String ret = func.CheckValue<System.String>();
			func.EndPCall();
			return ret;
		}

		public System.String CallWithSelf(System.Int32 param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			System.String ret = func.CheckValue<System.String>();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// A list item followed by an untyped object.
	/// </summary>
	class System_Action_SuperScrollView_LoopListViewItem2_object_Event : LuaDelegate
	{
		public System_Action_SuperScrollView_LoopListViewItem2_object_Event(LuaFunction func) : base(func) { }
		public System_Action_SuperScrollView_LoopListViewItem2_object_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(SuperScrollView.LoopListViewItem2 param0, System.Object param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(SuperScrollView.LoopListViewItem2 param0, System.Object param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Same pushes as PointerDelegate_Event, for System.Action&lt;PointerEventData&gt;.
	/// </summary>
	class System_Action_UnityEngine_EventSystems_PointerEventData_Event : LuaDelegate
	{
		public System_Action_UnityEngine_EventSystems_PointerEventData_Event(LuaFunction func) : base(func) { }
		public System_Action_UnityEngine_EventSystems_PointerEventData_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.EventSystems.PointerEventData param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.EventSystems.PointerEventData param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The grid view comes first and the grid item second.
	/// </summary>
	class System_Action_SuperScrollView_LoopGridView_SuperScrollView_LoopGridViewItem_Event : LuaDelegate
	{
		public System_Action_SuperScrollView_LoopGridView_SuperScrollView_LoopGridViewItem_Event(LuaFunction func) : base(func) { }
		public System_Action_SuperScrollView_LoopGridView_SuperScrollView_LoopGridViewItem_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(SuperScrollView.LoopGridView param0, SuperScrollView.LoopGridViewItem param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(SuperScrollView.LoopGridView param0, SuperScrollView.LoopGridViewItem param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The grid view is the only argument.
	/// </summary>
	class System_Action_SuperScrollView_LoopGridView_Event : LuaDelegate
	{
		public System_Action_SuperScrollView_LoopGridView_Event(LuaFunction func) : base(func) { }
		public System_Action_SuperScrollView_LoopGridView_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(SuperScrollView.LoopGridView param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(SuperScrollView.LoopGridView param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The grid view and three ints go in, in order. The first Lua result, converted to
	/// LoopGridViewItem, is returned. With self the Lua function takes five parameters.
	/// </summary>
	class System_Func_SuperScrollView_LoopGridView_int_int_int_SuperScrollView_LoopGridViewItem_Event : LuaDelegate
	{
		public System_Func_SuperScrollView_LoopGridView_int_int_int_SuperScrollView_LoopGridViewItem_Event(LuaFunction func) : base(func) { }
		public System_Func_SuperScrollView_LoopGridView_int_int_int_SuperScrollView_LoopGridViewItem_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public SuperScrollView.LoopGridViewItem Call(SuperScrollView.LoopGridView param0, System.Int32 param1, System.Int32 param2, System.Int32 param3)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.Push(param3);
			func.PCall();
			SuperScrollView.LoopGridViewItem ret = func.CheckValue<SuperScrollView.LoopGridViewItem>();
			func.EndPCall();
			return ret;
		}

		public SuperScrollView.LoopGridViewItem CallWithSelf(SuperScrollView.LoopGridView param0, System.Int32 param1, System.Int32 param2, System.Int32 param3)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.Push(param3);
			func.PCall();
			SuperScrollView.LoopGridViewItem ret = func.CheckValue<SuperScrollView.LoopGridViewItem>();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// The int comes first and the float second.
	/// </summary>
	class System_Action_int_float_Event : LuaDelegate
	{
		public System_Action_int_float_Event(LuaFunction func) : base(func) { }
		public System_Action_int_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.Int32 param0, System.Single param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.Int32 param0, System.Single param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Four ints in order. CallWithSelf(1, 2, 3, 4) reaches function(self, a, b, c, d) with d = 4.
	/// </summary>
	class System_Action_int_int_int_int_Event : LuaDelegate
	{
		public System_Action_int_int_int_int_Event(LuaFunction func) : base(func) { }
		public System_Action_int_int_int_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.Int32 param0, System.Int32 param1, System.Int32 param2, System.Int32 param3)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.Push(param3);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.Int32 param0, System.Int32 param1, System.Int32 param2, System.Int32 param3)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.Push(param3);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Two ints, then two strings.
	/// </summary>
	class Helpers_ResourceHelper_OnDownloadCallback_Event : LuaDelegate
	{
		public Helpers_ResourceHelper_OnDownloadCallback_Event(LuaFunction func) : base(func) { }
		public Helpers_ResourceHelper_OnDownloadCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.Int32 param0, System.Int32 param1, System.String param2, System.String param3)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.Push(param3);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.Int32 param0, System.Int32 param1, System.String param2, System.String param3)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.Push(param3);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Two ints in order.
	/// </summary>
	class System_Action_int_int_Event : LuaDelegate
	{
		public System_Action_int_int_Event(LuaFunction func) : base(func) { }
		public System_Action_int_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.Int32 param0, System.Int32 param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.Int32 param0, System.Int32 param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Five arguments: int, int, string, int, float. The float is last, in fifth position, or sixth
	/// with self.
	/// </summary>
	class UpdateSystem_UpdateDefines_OnDownloadProgress_Event : LuaDelegate
	{
		public UpdateSystem_UpdateDefines_OnDownloadProgress_Event(LuaFunction func) : base(func) { }
		public UpdateSystem_UpdateDefines_OnDownloadProgress_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.Int32 param0, System.Int32 param1, System.String param2, System.Int32 param3, System.Single param4)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.Push(param3);
			func.Push(param4);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.Int32 param0, System.Int32 param1, System.String param2, System.Int32 param3, System.Single param4)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.Push(param3);
			func.Push(param4);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// A string followed by two ints.
	/// </summary>
	class System_Action_string_int_int_Event : LuaDelegate
	{
		public System_Action_string_int_int_Event(LuaFunction func) : base(func) { }
		public System_Action_string_int_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.String param0, System.Int32 param1, System.Int32 param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.String param0, System.Int32 param1, System.Int32 param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// A float, a string and a float, in that order. The string sits between the two numbers.
	/// </summary>
	class System_Action_float_string_float_Event : LuaDelegate
	{
		public System_Action_float_string_float_Event(LuaFunction func) : base(func) { }
		public System_Action_float_string_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.Single param0, System.String param1, System.Single param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.Single param0, System.String param1, System.Single param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Three strings, then the uint in fourth position.
	/// </summary>
	class System_Action_string_string_string_uint_Event : LuaDelegate
	{
		public System_Action_string_string_string_uint_Event(LuaFunction func) : base(func) { }
		public System_Action_string_string_string_uint_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.String param0, System.String param1, System.String param2, System.UInt32 param3)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.Push(param3);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.String param0, System.String param1, System.String param2, System.UInt32 param3)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.Push(param3);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The int comes first and the two strings follow it.
	/// </summary>
	class System_Action_int_string_string_Event : LuaDelegate
	{
		public System_Action_int_string_string_Event(LuaFunction func) : base(func) { }
		public System_Action_int_string_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.Int32 param0, System.String param1, System.String param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.Int32 param0, System.String param1, System.String param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Same pushes as UnityEngine_Events_UnityAction_float_Event, for System.Action&lt;float&gt;.
	/// </summary>
	class System_Action_float_Event : LuaDelegate
	{
		public System_Action_float_Event(LuaFunction func) : base(func) { }
		public System_Action_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.Single param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.Single param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Three strings in order.
	/// </summary>
	class System_Action_string_string_string_Event : LuaDelegate
	{
		public System_Action_string_string_string_Event(LuaFunction func) : base(func) { }
		public System_Action_string_string_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.String param0, System.String param1, System.String param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.String param0, System.String param1, System.String param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Two strings and then a float.
	/// </summary>
	class System_Action_string_string_float_Event : LuaDelegate
	{
		public System_Action_string_string_float_Event(LuaFunction func) : base(func) { }
		public System_Action_string_string_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.String param0, System.String param1, System.Single param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.String param0, System.String param1, System.Single param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The string comes first and the GameObject second.
	/// </summary>
	class System_Action_string_UnityEngine_GameObject_Event : LuaDelegate
	{
		public System_Action_string_UnityEngine_GameObject_Event(LuaFunction func) : base(func) { }
		public System_Action_string_UnityEngine_GameObject_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.String param0, UnityEngine.GameObject param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.String param0, UnityEngine.GameObject param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The GameObject comes first and its IAssetRef second.
	/// </summary>
	class System_Action_UnityEngine_GameObject_AssetBundleSystem_IAssetRef_Event : LuaDelegate
	{
		public System_Action_UnityEngine_GameObject_AssetBundleSystem_IAssetRef_Event(LuaFunction func) : base(func) { }
		public System_Action_UnityEngine_GameObject_AssetBundleSystem_IAssetRef_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.GameObject param0, AssetBundleSystem.IAssetRef param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.GameObject param0, AssetBundleSystem.IAssetRef param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Same body as MessageSystem_MsgDispatcher_EventHandler_Event, for Action&lt;object[]&gt;. The
	/// whole array is one Lua argument.
	/// </summary>
	class System_Action_objects_Event : LuaDelegate
	{
		public System_Action_objects_Event(LuaFunction func) : base(func) { }
		public System_Action_objects_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.Object[] param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.Object[] param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Five arguments: three ints, a bool and a Vector3Int. The Vector3Int is a struct copied into
	/// Call, so Lua cannot alter the caller's value.
	/// </summary>
	class IsoTilemapGame_OnSundriseCreate_Delegate_Event : LuaDelegate
	{
		public IsoTilemapGame_OnSundriseCreate_Delegate_Event(LuaFunction func) : base(func) { }
		public IsoTilemapGame_OnSundriseCreate_Delegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.Int32 param0, System.Int32 param1, System.Int32 param2, System.Boolean param3, UnityEngine.Vector3Int param4)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.Push(param3);
			func.Push(param4);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.Int32 param0, System.Int32 param1, System.Int32 param2, System.Boolean param3, UnityEngine.Vector3Int param4)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.Push(param3);
			func.Push(param4);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Two ints and a string go in, and the first Lua result, converted to bool, comes back.
	/// </summary>
	class System_Func_int_int_string_bool_Event : LuaDelegate
	{
		public System_Func_int_int_string_bool_Event(LuaFunction func) : base(func) { }
		public System_Func_int_int_string_bool_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public System.Boolean Call(System.Int32 param0, System.Int32 param1, System.String param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			// The bool is read before EndPCall, while the call's values are still on the stack.
			System.Boolean ret = func.CheckValue<System.Boolean>();
			func.EndPCall();
			return ret;
		}

		public System.Boolean CallWithSelf(System.Int32 param0, System.Int32 param1, System.String param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			System.Boolean ret = func.CheckValue<System.Boolean>();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// The Vector3 comes first and the int second, the reverse of
	/// System_Action_int_UnityEngine_Vector3_Event.
	/// </summary>
	class System_Action_UnityEngine_Vector3_int_Event : LuaDelegate
	{
		public System_Action_UnityEngine_Vector3_int_Event(LuaFunction func) : base(func) { }
		public System_Action_UnityEngine_Vector3_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.Vector3 param0, System.Int32 param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.Vector3 param0, System.Int32 param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The WorldObjectData goes in, and the first Lua result, converted to bool, comes back.
	/// </summary>
	class System_Func_WorldObject_WorldObjectData_bool_Event : LuaDelegate
	{
		public System_Func_WorldObject_WorldObjectData_bool_Event(LuaFunction func) : base(func) { }
		public System_Func_WorldObject_WorldObjectData_bool_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public System.Boolean Call(WorldObject.WorldObjectData param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			System.Boolean ret = func.CheckValue<System.Boolean>();
			func.EndPCall();
			return ret;
		}

		public System.Boolean CallWithSelf(WorldObject.WorldObjectData param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			System.Boolean ret = func.CheckValue<System.Boolean>();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// The string comes first and the float second.
	/// </summary>
	class System_Action_string_float_Event : LuaDelegate
	{
		public System_Action_string_float_Event(LuaFunction func) : base(func) { }
		public System_Action_string_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.String param0, System.Single param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.String param0, System.Single param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Three ints in order.
	/// </summary>
	class System_Action_int_int_int_Event : LuaDelegate
	{
		public System_Action_int_int_int_Event(LuaFunction func) : base(func) { }
		public System_Action_int_int_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.Int32 param0, System.Int32 param1, System.Int32 param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.Int32 param0, System.Int32 param1, System.Int32 param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The string comes first and the VELNOZOWindowLua second.
	/// </summary>
	class UnityEngine_Events_UnityAction_string_Lua_VELNOZOWindowLua_Event : LuaDelegate
	{
		public UnityEngine_Events_UnityAction_string_Lua_VELNOZOWindowLua_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_string_Lua_VELNOZOWindowLua_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.String param0, Lua.VELNOZOWindowLua param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.String param0, Lua.VELNOZOWindowLua param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// A uint, a float and a uint, in that order. The float is the middle Lua argument.
	/// </summary>
	class Common_TimerComponent_TimeDelegate_Event : LuaDelegate
	{
		public Common_TimerComponent_TimeDelegate_Event(LuaFunction func) : base(func) { }
		public Common_TimerComponent_TimeDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.UInt32 param0, System.Single param1, System.UInt32 param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.UInt32 param0, System.Single param1, System.UInt32 param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// A single uint argument.
	/// </summary>
	class System_Action_uint_Event : LuaDelegate
	{
		public System_Action_uint_Event(LuaFunction func) : base(func) { }
		public System_Action_uint_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.UInt32 param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.UInt32 param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Same pushes as System_Action_string_string_string_uint_Event, under the network manager's
	/// own delegate type.
	/// </summary>
	class NetWorkUnit_NetworkManagerBase_OnSocketErrorEventDelegate_Event : LuaDelegate
	{
		public NetWorkUnit_NetworkManagerBase_OnSocketErrorEventDelegate_Event(LuaFunction func) : base(func) { }
		public NetWorkUnit_NetworkManagerBase_OnSocketErrorEventDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.String param0, System.String param1, System.String param2, System.UInt32 param3)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.Push(param3);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.String param0, System.String param1, System.String param2, System.UInt32 param3)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.Push(param3);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Two uints, then two floats.
	/// </summary>
	class NetWorkUnit_NetworkManagerBase_OnSocketTimeoutDelegate_Event : LuaDelegate
	{
		public NetWorkUnit_NetworkManagerBase_OnSocketTimeoutDelegate_Event(LuaFunction func) : base(func) { }
		public NetWorkUnit_NetworkManagerBase_OnSocketTimeoutDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.UInt32 param0, System.UInt32 param1, System.Single param2, System.Single param3)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.Push(param3);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.UInt32 param0, System.UInt32 param1, System.Single param2, System.Single param3)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.Push(param3);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Two ints go in and one int comes back. Call(0, 1) with a Lua function returning 2 gives 2.
	/// </summary>
	class Lua_EnhancedScrollerLua_GetPrefabIndex_Event : LuaDelegate
	{
		public Lua_EnhancedScrollerLua_GetPrefabIndex_Event(LuaFunction func) : base(func) { }
		public Lua_EnhancedScrollerLua_GetPrefabIndex_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public System.Int32 Call(System.Int32 param0, System.Int32 param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			System.Int32 ret = func.CheckValue<System.Int32>();
			func.EndPCall();
			return ret;
		}

		public System.Int32 CallWithSelf(System.Int32 param0, System.Int32 param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			System.Int32 ret = func.CheckValue<System.Int32>();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// An int goes in and a float comes back. Call(0) with a Lua function returning 120 gives 120f.
	/// </summary>
	class Lua_EnhancedScrollerLua_GetCellHeight_Event : LuaDelegate
	{
		public Lua_EnhancedScrollerLua_GetCellHeight_Event(LuaFunction func) : base(func) { }
		public Lua_EnhancedScrollerLua_GetCellHeight_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public System.Single Call(System.Int32 param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			System.Single ret = func.CheckValue<System.Single>();
			func.EndPCall();
			return ret;
		}

		public System.Single CallWithSelf(System.Int32 param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			System.Single ret = func.CheckValue<System.Single>();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// The DOTweenAnimation is the only argument.
	/// </summary>
	class System_Action_DG_Tweening_DOTweenAnimation_Event : LuaDelegate
	{
		public System_Action_DG_Tweening_DOTweenAnimation_Event(LuaFunction func) : base(func) { }
		public System_Action_DG_Tweening_DOTweenAnimation_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(DG.Tweening.DOTweenAnimation param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(DG.Tweening.DOTweenAnimation param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// A single int argument for DOTween's TweenCallback&lt;int&gt;. This keeps it separate from
	/// the parameterless TweenCallback wrapper.
	/// </summary>
	class DG_Tweening_TweenCallback_int_Event : LuaDelegate
	{
		public DG_Tweening_TweenCallback_int_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_TweenCallback_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.Int32 param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.Int32 param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Takes no arguments and returns one float: the first Lua result, converted by CheckValue.
	/// </summary>
	class System_Func_float_Event : LuaDelegate
	{
		public System_Func_float_Event(LuaFunction func) : base(func) { }
		public System_Func_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public System.Single Call()
		{
			func.BeginPCall();
			func.PCall();
			System.Single ret = func.CheckValue<System.Single>();
			func.EndPCall();
			return ret;
		}

		public System.Single CallWithSelf()
		{
			func.BeginPCall();
			func.Push(self);
			func.PCall();
			System.Single ret = func.CheckValue<System.Single>();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// A bool, the byte array and a string, in that order. The array is pushed as one argument.
	/// </summary>
	class System_Action_bool_bytes_string_Event : LuaDelegate
	{
		public System_Action_bool_bytes_string_Event(LuaFunction func) : base(func) { }
		public System_Action_bool_bytes_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.Boolean param0, System.Byte[] param1, System.String param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.Boolean param0, System.Byte[] param1, System.String param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The LogType and an object go in, and the first Lua result, converted to bool, comes back.
	/// </summary>
	class System_Func_UnityEngine_LogType_object_bool_Event : LuaDelegate
	{
		public System_Func_UnityEngine_LogType_object_bool_Event(LuaFunction func) : base(func) { }
		public System_Func_UnityEngine_LogType_object_bool_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public System.Boolean Call(UnityEngine.LogType param0, System.Object param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			System.Boolean ret = func.CheckValue<System.Boolean>();
			func.EndPCall();
			return ret;
		}

		public System.Boolean CallWithSelf(UnityEngine.LogType param0, System.Object param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			System.Boolean ret = func.CheckValue<System.Boolean>();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// Has the callback shape of Application.RequestAdvertisingIdentifierAsync: advertising id,
	/// tracking-enabled flag and error message, pushed in that order.
	/// </summary>
	class UnityEngine_Application_AdvertisingIdentifierCallback_Event : LuaDelegate
	{
		public UnityEngine_Application_AdvertisingIdentifierCallback_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Application_AdvertisingIdentifierCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.String param0, System.Boolean param1, System.String param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.String param0, System.Boolean param1, System.String param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Application.lowMemory's delegate takes no arguments, so CallWithSelf pushes only self.
	/// </summary>
	class UnityEngine_Application_LowMemoryCallback_Event : LuaDelegate
	{
		public UnityEngine_Application_LowMemoryCallback_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Application_LowMemoryCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call()
		{
			func.BeginPCall();
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf()
		{
			func.BeginPCall();
			func.Push(self);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Has the shape of Application.logMessageReceived: condition, stack trace and LogType, pushed
	/// in that order.
	/// </summary>
	class UnityEngine_Application_LogCallback_Event : LuaDelegate
	{
		public UnityEngine_Application_LogCallback_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Application_LogCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(System.String param0, System.String param1, UnityEngine.LogType param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(System.String param0, System.String param1, UnityEngine.LogType param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}
}
