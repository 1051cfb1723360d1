using System;
using System.Collections.Generic;
using LuaInterface;

/// <summary>
/// Generated core of DelegateFactory: the creator delegate, the type-to-creator table and Init.
/// </summary>
public partial class DelegateFactory
{
	public delegate Delegate DelegateCreate(LuaFunction func, LuaTable self, bool flag);
	public static Dictionary<Type, DelegateCreate> dict = new Dictionary<Type, DelegateCreate>();
	static DelegateFactory factory = new DelegateFactory();

	public static void Init()
	{
		Register();
	}
}
