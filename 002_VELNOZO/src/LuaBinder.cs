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
		TouchEventWrap.Register(L);
		TouchHelperWrap.Register(L);
		L.BeginModule("FileSystem");
			FileSystem_GamePathWrap.Register(L);
		L.EndModule();
		L.BeginModule("Helpers");
			Helpers_IOSSDKHelperWrap.Register(L);
			Helpers_LianXiangHelperWrap.Register(L);
			Helpers_LieBaoPCHelperWrap.Register(L);
			Helpers_MapHelperWrap.Register(L);
			Helpers_NGAPCHelperWrap.Register(L);
			Helpers_PC360HelperWrap.Register(L);
			Helpers_PC4399HelperWrap.Register(L);
			Helpers_QQHelperWrap.Register(L);
			Helpers_ScreenShotHelperWrap.Register(L);
			Helpers_SteamHelperWrap.Register(L);
			Helpers_TanWanPCHelperWrap.Register(L);
			Helpers_UWPHelperWrap.Register(L);
			Helpers_WebGLSDKHelperWrap.Register(L);
			Helpers_WindowsHelperWrap.Register(L);
			Helpers_XingJiaPCHelperWrap.Register(L);
			Helpers_XunLeiPCHelperWrap.Register(L);
			Helpers_YYPCHelperWrap.Register(L);
		L.EndModule();
		L.BeginModule("Lua");
			Lua_LuaHelperWrap.Register(L);
			Lua_NetworkHelperWrap.Register(L);
			Lua_ReflectionInterfaceWrap.Register(L);
			Lua_TimerHelperWrap.Register(L);
			Lua_TimerManagerBaseWrap.Register(L);
		L.EndModule();
		L.BeginModule("SuperScrollView");
			SuperScrollView_LoopGridViewWrap.Register(L);
		L.EndModule();
		L.BeginModule("TMPro");
			TMPro_TMP_TextWrap.Register(L);
		L.EndModule();
		L.BeginModule("UnityEngine");
			UnityEngine_GameObjectWrap.Register(L);
		L.EndModule();
		L.BeginModule("VELNOZO");
			VELNOZO_BaseScrollViewWrap.Register(L);
			VELNOZO_VELNOZOCoolDownWrap.Register(L);
			VELNOZO_VELNOZOImageWrap.Register(L);
		L.EndModule();
		L.BeginModule("Vuplex");
			L.BeginModule("WebView");
				Vuplex_WebView_BaseWebViewPrefabWrap.Register(L);
			L.EndModule();
		L.EndModule();
		L.BeginModule("WorldObject");
			WorldObject_WorldUtilityHelperWrap.Register(L);
		L.EndModule();
		L.BeginModule("obdeRex");
			obdeRex_EntityDefinesWrap.Register(L);
		L.EndModule();
		L.EndModule();
		yield break;
	}
}
