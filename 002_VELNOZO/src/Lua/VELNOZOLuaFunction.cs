/*
 * Holds a reference to a Lua table and calls named functions on it with typed arguments. Unity UI
 * events, animation events and C# code all use it. Every call does nothing until SetScriptObject
 * supplies a table. OnDestroy releases the table, but only while a LuaClient instance still
 * exists.
 */
using Common;
using UnityEngine;

namespace Lua
{
	public class VELNOZOLuaFunction : MonoBehaviour
	{
		public string LuaEventName = "OnEvent";
		
		/// <summary>
		/// The only state every call depends on. It is null until SetScriptObject runs, and null
		/// again after OnDestroy disposes it.
		/// </summary>
		protected IScriptStringKeyObject _luaRefTable;
		
		// Use this for initialization
		void Start()
		{
		}
		
		// Update is called once per frame
		void Update()
		{
		}
		
		void OnDestroy()
		{
			if (_luaRefTable == null)
				return; //unity destroyed
				
			// With no LuaClient instance the table is not disposed and the field keeps its
			// reference.
			if (LuaClient.Instance != null)
			{
				_luaRefTable.Dispose();
				_luaRefTable = null;
			}
		}
		
		/// <summary>
		/// Only OnDestroy disposes the held table. This assignment just replaces the reference, and
		/// subclasses may override it to add their own setup.
		/// </summary>
		public virtual void SetScriptObject(IScriptStringKeyObject table)
		{
			_luaRefTable = table;
		}
		
		/// <summary>
		/// Hands the string alone to the table's one-argument Call, with no typed value.
		/// </summary>
		public void CallLuaFunction(string args)
		{
			if (_luaRefTable == null)
				return;
			
			_luaRefTable.Call(args);
		}
		
		/// <summary>
		/// The event's stringParameter names the Lua function and intParameter is its argument. For
		/// example, "OnHit" with 3 becomes CallLuaInt("OnHit", 3).
		/// </summary>
		public void CallLuaAnimationEventInt(AnimationEvent args)
		{
			string funName = args.stringParameter;
			int intParam = args.intParameter;
			
			CallLuaInt(funName, intParam);
			
		}
		
		
		/// <summary>
		/// Each CallLuaEvent overload goes to the single function named by LuaEventName, so one
		/// component can send events of any of these types to one Lua handler.
		/// </summary>
		public void CallLuaEvent(bool args)
		{
			CallLuaBool(LuaEventName, args);
		}
		
		
		public void CallLuaEvent(int args)
		{
			CallLuaInt(LuaEventName, args);
		}
		
		public void CallLuaEvent(Vector2 args)
		{
			CallLuaVector2(LuaEventName, args);
		}
		
		public void CallLuaEvent(string args)
		{
			CallLuaString(LuaEventName, args);
		}
		
		public void CallLuaEvent(float args)
		{
			CallLuaFloat(LuaEventName, args);
		}
		
		
		/// <summary>
		/// Each typed helper fixes the generic argument so the table's Call receives a bool, int,
		/// Vector2, string or float, and returns silently when no table is set.
		/// </summary>
		public void CallLuaBool(string arg0, bool arg1)
		{
			if (_luaRefTable == null)
				return;
			
			_luaRefTable.Call<bool>(arg0, arg1);
		}
		
		internal void CallLuaInt(string arg0, int arg1)
		{
			if (_luaRefTable == null)
				return;
			
			_luaRefTable.Call<int>(arg0, arg1);
		}
		
		internal void CallLuaVector2(string arg0, Vector2 arg1)
		{
			if (_luaRefTable == null)
				return;
			
			_luaRefTable.Call<Vector2>(arg0, arg1);
		}
		
		internal void CallLuaString(string arg0, string arg1)
		{
			if (_luaRefTable == null)
				return;
			
			_luaRefTable.Call<string>(arg0, arg1);
		}
		
		internal void CallLuaFloat(string arg0, float arg1)
		{
			if (_luaRefTable == null)
				return;
			
			_luaRefTable.Call<float>(arg0, arg1);
		}
		
		
		/// <summary>
		/// Generic pass-throughs for one to seven values. Type arguments are inferred from the
		/// values, and nothing happens while no table is set.
		/// </summary>
		public void Call<T0>(string name, T0 val0)
		{
			if (_luaRefTable == null)
				return;
			
			_luaRefTable.Call(name, val0);
		}
		
		public void Call<T0, T1>(string name, T0 val0, T1 val1)
		{
			if (_luaRefTable == null)
				return;
			
			_luaRefTable.Call(name, val0, val1);
		}
		
		public void Call<T0, T1, T2>(string name, T0 val0, T1 val1, T2 val2)
		{
			if (_luaRefTable == null)
				return;
				
			_luaRefTable.Call(name, val0, val1, val2);
		}
		
		public void Call<T0, T1, T2, T3>(string name, T0 val0, T1 val1, T2 val2, T3 val3)
		{
			if (_luaRefTable == null)
				return;
			
			_luaRefTable.Call(name, val0, val1, val2, val3);
		}
		
		
		public void Call<T0, T1, T2, T3, T4>(string name, T0 val0, T1 val1, T2 val2, T3 val3, T4 val4)
		{
			if (_luaRefTable == null)
				return;
			
			_luaRefTable.Call(name, val0, val1, val2, val3, val4);
		}
		
		public void Call<T0, T1, T2, T3, T4, T5>(string name, T0 val0, T1 val1, T2 val2, T3 val3, T4 val4, T5 val5)
		{
			if (_luaRefTable == null)
				return;
			
			_luaRefTable.Call(name, val0, val1, val2, val3, val4, val5);
		}
		
		public void Call<T0, T1, T2, T3, T4, T5, T6>(string name, T0 val0, T1 val1, T2 val2, T3 val3, T4 val4, T5 val5, T6 val6)
		{
			if (_luaRefTable == null)
				return;
			
			_luaRefTable.Call(name, val0, val1, val2, val3, val4, val5, val6);
		}
		

	}
}
