/*
 * Gives UI events four Lua function-name slots. Each slot has an int, Vector2, string and float
 * handler that forwards the event value to the same-GameObject VELNOZOWindowLua.
 */
using UnityEngine;

namespace Lua
{

	public class VELNOZOLuaEventGeneric : MonoBehaviour
	{
		private VELNOZOWindowLua _target;

		/// <summary>
		/// Slot N is shared by CallLuaInt_N, CallLuaVector2_N, CallLuaString_N and CallLuaFloat_N.
		/// For example, a slider hooked to CallLuaFloat_2 at 0.5 calls the function named in
		/// functionName_2 with 0.5.
		/// </summary>
		public string functionName_0 = "";
		public string functionName_1 = "";
		public string functionName_2 = "";
		public string functionName_3 = "";

		// Use this for initialization
		void Awake()
		{
			// Resolved once here. Without a VELNOZOWindowLua on this GameObject, every handler
			// throws a NullReferenceException.
			_target = GetComponent<VELNOZOWindowLua>();
		}

		public void CallLuaInt_0(int args)
		{
			_target.CallLuaInt(functionName_0, args);
		}
	
		public void CallLuaInt_1(int args)
		{
			_target.CallLuaInt(functionName_1, args);
		}
		
		public void CallLuaInt_2(int args)
		{
			_target.CallLuaInt(functionName_2, args);
		}
		
		public void CallLuaInt_3(int args)
		{
			_target.CallLuaInt(functionName_3, args);
		}

		public void CallLuaVector2_0(Vector2 args)
		{
			_target.CallLuaVector2(functionName_0, args);
		}
		
		public void CallLuaVector2_1(Vector2 args)
		{
			_target.CallLuaVector2(functionName_1, args);
		}

		public void CallLuaVector2_2(Vector2 args)
		{
			_target.CallLuaVector2(functionName_2, args);
		}

		public void CallLuaVector2_3(Vector2 args)
		{
			_target.CallLuaVector2(functionName_3, args);
		}

		public void CallLuaString_0(string args)
		{
			_target.CallLuaString(functionName_0, args);
		}
		
		public void CallLuaString_1(string args)
		{
			_target.CallLuaString(functionName_1, args);
		}
		
		public void CallLuaString_2(string args)
		{
			_target.CallLuaString(functionName_2, args);
		}
		
		public void CallLuaString_3(string args)
		{
			_target.CallLuaString(functionName_3, args);
		}

		/// <summary>
		/// Float handlers pass the value through unchanged; converting to a Lua number is left to
		/// CallLuaFloat.
		/// </summary>
		public void CallLuaFloat_0(float args)
		{
			_target.CallLuaFloat(functionName_0, args);
		}
		
		public void CallLuaFloat_1(float args)
		{
			_target.CallLuaFloat(functionName_1, args);
		}
		
		public void CallLuaFloat_2(float args)
		{
			_target.CallLuaFloat(functionName_2, args);
		}
		
		public void CallLuaFloat_3(float args)
		{
			_target.CallLuaFloat(functionName_3, args);
		}
	}

}
