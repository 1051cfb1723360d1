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
		TouchHelperWrap.Register(L);
		L.BeginModule("Vuplex");
			L.BeginModule("WebView");
				Vuplex_WebView_BaseWebViewPrefabWrap.Register(L);
			L.EndModule();
		L.EndModule();
		L.BeginModule("obdeRex");
			obdeRex_EntityDefinesWrap.Register(L);
		L.EndModule();
		L.EndModule();
		yield break;
	}
}
