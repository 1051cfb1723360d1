/*
 * Forwards input-field and scroll-rect UI events to Lua functions whose names are editable fields,
 * through the VELNOZOWindowLua component found on the same GameObject in Awake.
 */
using UnityEngine;

namespace Lua
{
	public class VELNOZOLuaEvent : MonoBehaviour
	{
		private VELNOZOWindowLua _target;
		
		public string InputFieldOnValueChangeFunc = "InputFieldOnValueChangeFunc";
		
		public string InputFieldOnEndEditFunc = "InputFieldOnEndEditFunc";
		
		public string ScrollRectOnValueChangeFunc = "ScrollRectOnValueChange";
		
		// Use this for initialization
		void Awake()
		{
			// Needs a VELNOZOWindowLua on this GameObject. If there is none, _target stays null
			// and every handler below throws.
			_target = GetComponent<VELNOZOWindowLua>();
		}
		
		
		public void InputFieldOnValueChange(string args)
		{
			_target.CallLuaString(InputFieldOnValueChangeFunc, args);
		}
		
		public void InputFieldOnEndEdit(string args)
		{
			_target.CallLuaString(InputFieldOnEndEditFunc, args);
		}
		
		public void ScrollRectOnValueChange(Vector2 args)
		{
			_target.CallLuaVector2(ScrollRectOnValueChangeFunc, args);
		}
		
		
	}
	
}
