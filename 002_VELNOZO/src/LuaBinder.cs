using System;
using System.Collections;
using LuaInterface;

/// <summary>
/// Generated: registers every *Wrap class in the build, each inside the module of its namespace.
/// </summary>
public static class LuaBinder
{
	public static IEnumerator Bind(LuaState L)
	{
		L.BeginModule(null);
		L.EndModule();
		yield break;
	}
}
