/*
 * Declares marker attributes with no logic of their own; their only data are the Bridge flag and
 * the rename Name.
 */
using System;
using System.Diagnostics;

namespace LuaInterface
{
	/// <summary>
	/// Conditional makes the compiler keep NoToLua usages only where UNITY_EDITOR is defined.
	/// </summary>
	[Conditional("UNITY_EDITOR")]
	public class NoToLuaAttribute : Attribute
	{
		public bool Bridge;
	}

	public class UseDefinedAttribute : System.Attribute
	{
		public UseDefinedAttribute() { }
	}

	public class OverrideDefinedAttribute : System.Attribute
	{
		public OverrideDefinedAttribute() { }
	}

	public sealed class LuaByteBufferAttribute : Attribute
	{
		public LuaByteBufferAttribute() { }
	}

	[AttributeUsage(AttributeTargets.Method)]
	public sealed class LuaRenameAttribute : Attribute
	{
		public string Name;
		public LuaRenameAttribute() { }
	}
}
