/*
 * Exposes the static Helpers.ResourceHelper API to Lua as a library table named ResourceHelper,
 * with one native-callable wrapper per entry. Register must run against a LuaState before any Lua
 * code uses these names: it opens the table, binds each name to a wrapper, and then closes it.
 * When called, each wrapper reads its arguments off the Lua stack by position and converts them to
 * C# types. It then calls the matching ResourceHelper member, pushes any results, and returns how
 * many values it pushed. Wrappers with several overloads pick one by argument count alone, and
 * every wrapper turns a thrown C# exception into a Lua error.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds no state of its own. Register is the only public member, and Lua reaches every other
/// method only through the table that Register fills.
/// </summary>
public class Helpers_ResourceHelperWrap {
	/// <summary>
	/// BeginStaticLibs and EndStaticLibs must bracket the RegFunction calls. The quoted string is
	/// the name Lua code calls, so a C# wrapper can be renamed without breaking Lua callers as long
	/// as the string stays the same. Registering two entries under one string would leave only one
	/// of them reachable.
	/// </summary>
	public static void Register(LuaState L) {
		L.BeginStaticLibs("ResourceHelper");
		L.RegFunction("DownloadLarge", DownloadLarge);
		L.RegFunction("DownloadSmall", DownloadSmall);
		L.RegFunction("Unzip", Unzip);
		L.RegFunction("FileCRC", FileCRC);
		L.RegFunction("HttpGetRequest", HttpGetRequest);
		L.RegFunction("HttpGetRequestEx", HttpGetRequestEx);
		L.RegFunction("HttpGetRequestWithHeader", HttpGetRequestWithHeader);
		L.RegFunction("HttpPostRequestFile", HttpPostRequestFile);
		L.RegFunction("HttpPostRequestContent", HttpPostRequestContent);
		L.RegFunction("HttpPostRequest", HttpPostRequest);
		L.RegFunction("HttpJsonPostRequest", HttpJsonPostRequest);
		L.RegFunction("HttpPostBI", HttpPostBI);
		L.RegFunction("CancelHttpRequest", CancelHttpRequest);
		L.RegFunction("CancelAllHttpRequest", CancelAllHttpRequest);
		L.RegFunction("ReLoadBinaryBundle", ReLoadBinaryBundle);
		L.RegFunction("ReLoadConfigBundle", ReLoadConfigBundle);
		L.RegFunction("ReloadBaseBundle", ReloadBaseBundle);
		L.RegFunction("CheckVersionDownloadBaseLua", CheckVersionDownloadBaseLua);
		L.RegFunction("DownloadGroup", DownloadGroup);
		L.RegFunction("SetDownloadGroup", SetDownloadGroup);
		L.RegFunction("SetDownloadGroupForFileCount", SetDownloadGroupForFileCount);
		L.RegFunction("StartDownloadGroup", StartDownloadGroup);
		L.RegFunction("StopDownloadGroup", StopDownloadGroup);
		L.RegFunction("DownloadFiles", DownloadFiles);
		L.RegFunction("DownloadGroupCallback", DownloadGroupCallback);
		L.RegFunction("SetDownloadParam", SetDownloadParam);
		L.RegFunction("SetUpdateParam", SetUpdateParam);
		L.RegFunction("DownloadCDNData", DownloadCDNData);
		L.RegFunction("SetCDNBaseURL", SetCDNBaseURL);
		L.RegFunction("DownloadFileListManifest", DownloadFileListManifest);
		L.RegFunction("UpdateManager_DeleteGroup", UpdateManager_DeleteGroup);
		L.RegFunction("UpdateManager_ReInstall", UpdateManager_ReInstall);
		L.RegFunction("UpdateManager_DeleteAll", UpdateManager_DeleteAll);
		L.RegFunction("IsNeedDownLoadAssetbundle", IsNeedDownLoadAssetbundle);
		L.RegFunction("SetDownloadCRCOptions", SetDownloadCRCOptions);
		L.RegFunction("AssetBundleCacheManager_SetDependencies", AssetBundleCacheManager_SetDependencies);
		L.RegFunction("AssetbundleProperty_MarkAssetBundleStatic", AssetbundleProperty_MarkAssetBundleStatic);
		L.RegFunction("AssetPoolLoader_Preload", AssetPoolLoader_Preload);
		L.RegFunction("AssetPoolLoader_SetCache", AssetPoolLoader_SetCache);
		L.RegFunction("AssetPoolLoader_PreloadEx", AssetPoolLoader_PreloadEx);
		L.RegFunction("AssetPoolLoader_ClearCache", AssetPoolLoader_ClearCache);
		L.RegFunction("ReloadRawData", ReloadRawData);
		L.RegFunction("ReloadAllRawData", ReloadAllRawData);
		L.RegFunction("GetNetworkReachability", GetNetworkReachability);
		L.RegFunction("UpdateManager_CheckDownloadInGroup", UpdateManager_CheckDownloadInGroup);
		L.RegFunction("UpdateManager_GetGroupSize", UpdateManager_GetGroupSize);
		L.RegFunction("UpdateManager_GetPackSize", UpdateManager_GetPackSize);
		L.RegFunction("UpdateManager_CheckDownloadInPack", UpdateManager_CheckDownloadInPack);
		L.RegFunction("UpdateManager_CheckDownloadedAll", UpdateManager_CheckDownloadedAll);
		L.RegFunction("UpdateManager_GetNeedDownloadGroupInPack", UpdateManager_GetNeedDownloadGroupInPack);
		L.RegFunction("UpdateManager_GetPackFileCount", UpdateManager_GetPackFileCount);
		L.RegFunction("UpdateManager_GetFileSize", UpdateManager_GetFileSize);
		L.RegFunction("UpdateManager_InitPackInfo", UpdateManager_InitPackInfo);
		L.RegFunction("UpdateManager_InitGroupList", UpdateManager_InitGroupList);
		L.RegFunction("UpdateManager_StartDownLoadPackage", UpdateManager_StartDownLoadPackage);
		L.RegFunction("UpdateManager_SetRangeDownLoadPackage", UpdateManager_SetRangeDownLoadPackage);
		L.RegFunction("UpdateManager_StartDownLoadZipPackage", UpdateManager_StartDownLoadZipPackage);
		L.RegFunction("UpdateManager_StopDownLoadPackage", UpdateManager_StopDownLoadPackage);
		L.RegFunction("UpdateManager_GetTotalNeedUpdatePackageSize", UpdateManager_GetTotalNeedUpdatePackageSize);
		L.RegFunction("UpdateManager_GetTotalNeedUpdateGroupSize", UpdateManager_GetTotalNeedUpdateGroupSize);
		L.RegFunction("FileWriteThread_UseThread", FileWriteThread_UseThread);
		L.RegFunction("ThreadPool_SetMaxThreads", ThreadPool_SetMaxThreads);
		L.RegFunction("WWWLoader_GetDownloading", WWWLoader_GetDownloading);
		L.RegFunction("WWWLoader_GetWaiting", WWWLoader_GetWaiting);
		L.RegFunction("UpdateDefine_SetTimeout", UpdateDefine_SetTimeout);
		L.RegFunction("DirectDownloadBundle", DirectDownloadBundle);
		L.RegFunction("DirectDownloadFile", DirectDownloadFile);
		L.RegFunction("StartDownloadFile", StartDownloadFile);
		L.RegFunction("StartDownloadFileEx", StartDownloadFileEx);
		L.RegFunction("StopDownloadFile", StopDownloadFile);
		L.RegFunction("GetTotalNeedUpdateFileSize", GetTotalNeedUpdateFileSize);
		L.RegFunction("GetTotalNeedUpdateFileCount", GetTotalNeedUpdateFileCount);
		L.RegFunction("LoadAssetAsGameObject", LoadAssetAsGameObject);
		L.RegFunction("SetDownLoadWriteByte", SetDownLoadWriteByte);
		L.RegFunction("LoadTextAsset", LoadTextAsset);
		L.RegFunction("UnloadPrefab", UnloadPrefab);
		L.RegFunction("UnloadAllPrefab", UnloadAllPrefab);
		L.RegFunction("LoadPrefab", LoadPrefab);
		L.RegFunction("CloneGameObject", CloneGameObject);
		L.RegFunction("Ping", Ping);
		L.RegFunction("UpdateScript_LoadGameObjectFromBundle", UpdateScript_LoadGameObjectFromBundle);
		L.RegFunction("LoadGameObjectFromBundle", LoadGameObjectFromBundle);
		L.RegFunction("UpdateScript_CreateWindow", UpdateScript_CreateWindow);
		L.RegFunction("UpdateScript_CloseUILoading", UpdateScript_CloseUILoading);
		L.RegFunction("UpdateScript_BindUILoading", UpdateScript_BindUILoading);
		L.RegFunction("SetLoadingProgressEvent", SetLoadingProgressEvent);
		L.RegFunction("SetLoadFromFimeTryCount", SetLoadFromFimeTryCount);
		L.RegFunction("WWWLoader_SetTimeout", WWWLoader_SetTimeout);
		L.RegFunction("EnableSpineReleasePool", EnableSpineReleasePool);
		L.RegFunction("SetSpineReleasePoolTime", SetSpineReleasePoolTime);
		L.RegFunction("EnableDragonBoneReleasePool", EnableDragonBoneReleasePool);
		L.RegFunction("SetDragonBoneReleasePoolTime", SetDragonBoneReleasePoolTime);
		L.RegFunction("ReleaseDragonBonePool", ReleaseDragonBonePool);
		L.RegFunction("ReleaseSpinePool", ReleaseSpinePool);
		L.RegFunction("ReleaseUIModelCache", ReleaseUIModelCache);
		// Unlike the other entries, the Lua name OnDownloadCallback is bound to a wrapper with a
		// different C# name. That wrapper calls no ResourceHelper method; it only builds delegates
		// of type ResourceHelper.OnDownloadCallback from Lua functions.
		L.RegFunction("OnDownloadCallback", Helpers_ResourceHelper_OnDownloadCallback);
		// Closes the table opened by BeginStaticLibs, so any RegFunction placed after this line
		// would not be part of ResourceHelper.
		L.EndStaticLibs();
	}

	/// <summary>
	/// The attribute lets native Lua call this static method through a function pointer under
	/// ahead-of-time compilation. The wrapper accepts 4 to 7 arguments, and each longer form adds
	/// one parameter to the end of the shorter one. A 6-value call, for example, passes three
	/// strings, the download callback, an Action taking two Int32 values, and an integer. It pushes
	/// nothing back, so the Lua call yields no values.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DownloadLarge(IntPtr L) {
		try {
			// lua_gettop returns how many values the Lua caller passed. Trailing nils still count,
			// so f(a, b, c, d, nil) selects the 5-argument form.
			int count = LuaDLL.lua_gettop(L);

			if (count == 4) {
				System.String arg0 = ToLua.CheckString(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				System.String arg2 = ToLua.CheckString(L, 3);
				// CheckDelegate converts the Lua function at position 4 into a C# delegate of the
				// named type, and raises a Lua error if the value cannot be converted.
				Helpers.ResourceHelper.OnDownloadCallback arg3 = (Helpers.ResourceHelper.OnDownloadCallback)ToLua.CheckDelegate<Helpers.ResourceHelper.OnDownloadCallback>(L, 4);
				Helpers.ResourceHelper.DownloadLarge(arg0,arg1,arg2,arg3);
				return 0;
			}
			else if (count == 5) {
				System.String arg0 = ToLua.CheckString(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				System.String arg2 = ToLua.CheckString(L, 3);
				Helpers.ResourceHelper.OnDownloadCallback arg3 = (Helpers.ResourceHelper.OnDownloadCallback)ToLua.CheckDelegate<Helpers.ResourceHelper.OnDownloadCallback>(L, 4);
				System.Action<System.Int32,System.Int32> arg4 = (System.Action<System.Int32,System.Int32>)ToLua.CheckDelegate<System.Action<System.Int32,System.Int32>>(L, 5);
				Helpers.ResourceHelper.DownloadLarge(arg0,arg1,arg2,arg3,arg4);
				return 0;
			}
			else if (count == 6) {
				System.String arg0 = ToLua.CheckString(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				System.String arg2 = ToLua.CheckString(L, 3);
				Helpers.ResourceHelper.OnDownloadCallback arg3 = (Helpers.ResourceHelper.OnDownloadCallback)ToLua.CheckDelegate<Helpers.ResourceHelper.OnDownloadCallback>(L, 4);
				System.Action<System.Int32,System.Int32> arg4 = (System.Action<System.Int32,System.Int32>)ToLua.CheckDelegate<System.Action<System.Int32,System.Int32>>(L, 5);
				// luaL_checknumber yields a double, and the cast to int drops the fraction toward
				// zero, so 3.7 becomes 3 and -3.7 becomes -3.
				System.Int32 arg5 = (int)LuaDLL.luaL_checknumber(L, 6);
				Helpers.ResourceHelper.DownloadLarge(arg0,arg1,arg2,arg3,arg4,arg5);
				return 0;
			}
			else if (count == 7) {
				System.String arg0 = ToLua.CheckString(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				System.String arg2 = ToLua.CheckString(L, 3);
				Helpers.ResourceHelper.OnDownloadCallback arg3 = (Helpers.ResourceHelper.OnDownloadCallback)ToLua.CheckDelegate<Helpers.ResourceHelper.OnDownloadCallback>(L, 4);
				System.Action<System.Int32,System.Int32> arg4 = (System.Action<System.Int32,System.Int32>)ToLua.CheckDelegate<System.Action<System.Int32,System.Int32>>(L, 5);
				System.Int32 arg5 = (int)LuaDLL.luaL_checknumber(L, 6);
				// The 7-argument form adds a string after the integer. This is the only form where
				// position 7 is read.
				System.String arg6 = ToLua.CheckString(L, 7);
				Helpers.ResourceHelper.DownloadLarge(arg0,arg1,arg2,arg3,arg4,arg5,arg6);
				return 0;
			}
			else {
				// Reached for any count outside 4 to 7, such as 3 or 8. It raises a Lua error
				// whose message names the C# method, not the Lua table entry.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Helpers.ResourceHelper.DownloadLarge");
			}
		}
		catch(Exception e) {
			// Catches any C# exception from the conversions or from ResourceHelper, so it is not
			// thrown out of this native callback. toluaL_exception raises it on the Lua side as a
			// Lua error instead.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Mirrors DownloadLarge argument for argument: 4 to 7 values, the same types at the same
	/// positions, and no results. A Lua caller can therefore switch between the two by changing
	/// only the table entry it calls.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DownloadSmall(IntPtr L) {
		try {
			// The count alone decides the overload. Passing a wrong type at a valid count raises a
			// type error from the Check call at that position rather than trying another form.
			int count = LuaDLL.lua_gettop(L);

			if (count == 4) {
				System.String arg0 = ToLua.CheckString(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				System.String arg2 = ToLua.CheckString(L, 3);
				Helpers.ResourceHelper.OnDownloadCallback arg3 = (Helpers.ResourceHelper.OnDownloadCallback)ToLua.CheckDelegate<Helpers.ResourceHelper.OnDownloadCallback>(L, 4);
				Helpers.ResourceHelper.DownloadSmall(arg0,arg1,arg2,arg3);
				return 0;
			}
			else if (count == 5) {
				System.String arg0 = ToLua.CheckString(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				System.String arg2 = ToLua.CheckString(L, 3);
				Helpers.ResourceHelper.OnDownloadCallback arg3 = (Helpers.ResourceHelper.OnDownloadCallback)ToLua.CheckDelegate<Helpers.ResourceHelper.OnDownloadCallback>(L, 4);
				System.Action<System.Int32,System.Int32> arg4 = (System.Action<System.Int32,System.Int32>)ToLua.CheckDelegate<System.Action<System.Int32,System.Int32>>(L, 5);
				Helpers.ResourceHelper.DownloadSmall(arg0,arg1,arg2,arg3,arg4);
				return 0;
			}
			else if (count == 6) {
				System.String arg0 = ToLua.CheckString(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				System.String arg2 = ToLua.CheckString(L, 3);
				Helpers.ResourceHelper.OnDownloadCallback arg3 = (Helpers.ResourceHelper.OnDownloadCallback)ToLua.CheckDelegate<Helpers.ResourceHelper.OnDownloadCallback>(L, 4);
				System.Action<System.Int32,System.Int32> arg4 = (System.Action<System.Int32,System.Int32>)ToLua.CheckDelegate<System.Action<System.Int32,System.Int32>>(L, 5);
				// The sixth value must be a Lua number and is truncated to Int32, so 10.9 arrives
				// as 10.
				System.Int32 arg5 = (int)LuaDLL.luaL_checknumber(L, 6);
				Helpers.ResourceHelper.DownloadSmall(arg0,arg1,arg2,arg3,arg4,arg5);
				return 0;
			}
			else if (count == 7) {
				System.String arg0 = ToLua.CheckString(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				System.String arg2 = ToLua.CheckString(L, 3);
				Helpers.ResourceHelper.OnDownloadCallback arg3 = (Helpers.ResourceHelper.OnDownloadCallback)ToLua.CheckDelegate<Helpers.ResourceHelper.OnDownloadCallback>(L, 4);
				System.Action<System.Int32,System.Int32> arg4 = (System.Action<System.Int32,System.Int32>)ToLua.CheckDelegate<System.Action<System.Int32,System.Int32>>(L, 5);
				System.Int32 arg5 = (int)LuaDLL.luaL_checknumber(L, 6);
				System.String arg6 = ToLua.CheckString(L, 7);
				Helpers.ResourceHelper.DownloadSmall(arg0,arg1,arg2,arg3,arg4,arg5,arg6);
				return 0;
			}
			else {
				// Counts of 0 to 3 or above 7 end here with a Lua error.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Helpers.ResourceHelper.DownloadSmall");
			}
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes exactly four values: three strings and a Lua function that receives one Int32.
	/// CheckArgsCount raises a Lua error for any other count, so optional trailing values are not
	/// tolerated.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Unzip(IntPtr L) {
		try {
			// CheckArgsCount compares the whole stack size with 4 before anything is read, so an
			// extra nil at the end is also rejected.
			ToLua.CheckArgsCount(L, 4);
			System.String arg0 = ToLua.CheckString(L, 1);
			System.String arg1 = ToLua.CheckString(L, 2);
			System.String arg2 = ToLua.CheckString(L, 3);
			// The callback receives a single Int32. The Lua function therefore sees one number per
			// call.
			System.Action<System.Int32> arg3 = (System.Action<System.Int32>)ToLua.CheckDelegate<System.Action<System.Int32>>(L, 4);
			Helpers.ResourceHelper.Unzip(arg0,arg1,arg2,arg3);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same argument shape as Unzip: three strings followed by a Lua function taking one Int32. It
	/// returns no values to Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int FileCRC(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 4);
			System.String arg0 = ToLua.CheckString(L, 1);
			System.String arg1 = ToLua.CheckString(L, 2);
			System.String arg2 = ToLua.CheckString(L, 3);
			System.Action<System.Int32> arg3 = (System.Action<System.Int32>)ToLua.CheckDelegate<System.Action<System.Int32>>(L, 4);
			Helpers.ResourceHelper.FileCRC(arg0,arg1,arg2,arg3);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a string alone or a string plus a callback with two string parameters. Both forms push
	/// the Int32 returned by ResourceHelper as one Lua integer, so the Lua call yields one value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int HttpGetRequest(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 1) {
				System.String arg0 = ToLua.CheckString(L, 1);
				System.Int32 o = Helpers.ResourceHelper.HttpGetRequest(arg0);
				// lua_pushinteger puts the Int32 result on the stack. The return value 1 below
				// tells Lua to take exactly that one value as the call's result.
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 2) {
				System.String arg0 = ToLua.CheckString(L, 1);
				// The optional second argument must be a Lua function, which becomes a two-string
				// Action.
				System.Action<System.String,System.String> arg1 = (System.Action<System.String,System.String>)ToLua.CheckDelegate<System.Action<System.String,System.String>>(L, 2);
				System.Int32 o = Helpers.ResourceHelper.HttpGetRequest(arg0,arg1);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else {
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Helpers.ResourceHelper.HttpGetRequest");
			}
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Like HttpGetRequest, but an integer sits at position 2, so the callback form has three
	/// values. The integer is truncated from the Lua number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int HttpGetRequestEx(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 2) {
				System.String arg0 = ToLua.CheckString(L, 1);
				// A Lua value such as 5.5 arrives here as 5, since the cast drops the fraction.
				System.Int32 arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				System.Int32 o = Helpers.ResourceHelper.HttpGetRequestEx(arg0,arg1);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3) {
				System.String arg0 = ToLua.CheckString(L, 1);
				System.Int32 arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				System.Action<System.String,System.String> arg2 = (System.Action<System.String,System.String>)ToLua.CheckDelegate<System.Action<System.String,System.String>>(L, 3);
				System.Int32 o = Helpers.ResourceHelper.HttpGetRequestEx(arg0,arg1,arg2);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else {
				// One value, or four or more values, end here with a Lua error.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Helpers.ResourceHelper.HttpGetRequestEx");
			}
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a string, an integer and a string array, plus an optional two-string callback as the
	/// fourth value. It pushes one Int32 result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int HttpGetRequestWithHeader(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 3) {
				System.String arg0 = ToLua.CheckString(L, 1);
				System.Int32 arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				// CheckStringArray converts the Lua value at position 3 into a C# string array. A
				// value that cannot be converted raises a Lua error before ResourceHelper is
				// called.
				System.String[] arg2 = ToLua.CheckStringArray(L, 3);
				System.Int32 o = Helpers.ResourceHelper.HttpGetRequestWithHeader(arg0,arg1,arg2);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 4) {
				System.String arg0 = ToLua.CheckString(L, 1);
				System.Int32 arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				System.String[] arg2 = ToLua.CheckStringArray(L, 3);
				System.Action<System.String,System.String> arg3 = (System.Action<System.String,System.String>)ToLua.CheckDelegate<System.Action<System.String,System.String>>(L, 4);
				System.Int32 o = Helpers.ResourceHelper.HttpGetRequestWithHeader(arg0,arg1,arg2,arg3);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else {
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Helpers.ResourceHelper.HttpGetRequestWithHeader");
			}
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes eight values, or nine when a two-string callback is added. Position 3 is an integer,
	/// positions 4 to 6 are strings, and positions 7 and 8 are string arrays. It pushes one Int32
	/// result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int HttpPostRequestFile(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 8) {
				System.String arg0 = ToLua.CheckString(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				// The only numeric value in this call. A fractional Lua number is truncated toward
				// zero.
				System.Int32 arg2 = (int)LuaDLL.luaL_checknumber(L, 3);
				System.String arg3 = ToLua.CheckString(L, 4);
				System.String arg4 = ToLua.CheckString(L, 5);
				System.String arg5 = ToLua.CheckString(L, 6);
				// Two string arrays are read in order. Swapping the Lua tables at positions 7 and
				// 8 swaps the two C# arguments without any error.
				System.String[] arg6 = ToLua.CheckStringArray(L, 7);
				System.String[] arg7 = ToLua.CheckStringArray(L, 8);
				System.Int32 o = Helpers.ResourceHelper.HttpPostRequestFile(arg0,arg1,arg2,arg3,arg4,arg5,arg6,arg7);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 9) {
				System.String arg0 = ToLua.CheckString(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				System.Int32 arg2 = (int)LuaDLL.luaL_checknumber(L, 3);
				System.String arg3 = ToLua.CheckString(L, 4);
				System.String arg4 = ToLua.CheckString(L, 5);
				System.String arg5 = ToLua.CheckString(L, 6);
				System.String[] arg6 = ToLua.CheckStringArray(L, 7);
				System.String[] arg7 = ToLua.CheckStringArray(L, 8);
				System.Action<System.String,System.String> arg8 = (System.Action<System.String,System.String>)ToLua.CheckDelegate<System.Action<System.String,System.String>>(L, 9);
				System.Int32 o = Helpers.ResourceHelper.HttpPostRequestFile(arg0,arg1,arg2,arg3,arg4,arg5,arg6,arg7,arg8);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else {
				// Any count other than 8 or 9 raises a Lua error, so the callback cannot be added
				// without all eight leading values.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Helpers.ResourceHelper.HttpPostRequestFile");
			}
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Has exactly the same argument layout and result as HttpPostRequestFile. Only the
	/// ResourceHelper method called differs.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int HttpPostRequestContent(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 8) {
				System.String arg0 = ToLua.CheckString(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				System.Int32 arg2 = (int)LuaDLL.luaL_checknumber(L, 3);
				System.String arg3 = ToLua.CheckString(L, 4);
				System.String arg4 = ToLua.CheckString(L, 5);
				System.String arg5 = ToLua.CheckString(L, 6);
				System.String[] arg6 = ToLua.CheckStringArray(L, 7);
				System.String[] arg7 = ToLua.CheckStringArray(L, 8);
				// The Int32 result is pushed unchanged as a Lua integer.
				System.Int32 o = Helpers.ResourceHelper.HttpPostRequestContent(arg0,arg1,arg2,arg3,arg4,arg5,arg6,arg7);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 9) {
				System.String arg0 = ToLua.CheckString(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				System.Int32 arg2 = (int)LuaDLL.luaL_checknumber(L, 3);
				System.String arg3 = ToLua.CheckString(L, 4);
				System.String arg4 = ToLua.CheckString(L, 5);
				System.String arg5 = ToLua.CheckString(L, 6);
				System.String[] arg6 = ToLua.CheckStringArray(L, 7);
				System.String[] arg7 = ToLua.CheckStringArray(L, 8);
				System.Action<System.String,System.String> arg8 = (System.Action<System.String,System.String>)ToLua.CheckDelegate<System.Action<System.String,System.String>>(L, 9);
				System.Int32 o = Helpers.ResourceHelper.HttpPostRequestContent(arg0,arg1,arg2,arg3,arg4,arg5,arg6,arg7,arg8);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else {
				// Counts other than 8 or 9 end here.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Helpers.ResourceHelper.HttpPostRequestContent");
			}
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a string and a string array, with an optional two-string callback as the third value.
	/// It pushes one Int32 result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int HttpPostRequest(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 2) {
				System.String arg0 = ToLua.CheckString(L, 1);
				// The array must sit at position 2, directly after the leading string.
				System.String[] arg1 = ToLua.CheckStringArray(L, 2);
				System.Int32 o = Helpers.ResourceHelper.HttpPostRequest(arg0,arg1);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3) {
				System.String arg0 = ToLua.CheckString(L, 1);
				System.String[] arg1 = ToLua.CheckStringArray(L, 2);
				System.Action<System.String,System.String> arg2 = (System.Action<System.String,System.String>)ToLua.CheckDelegate<System.Action<System.String,System.String>>(L, 3);
				System.Int32 o = Helpers.ResourceHelper.HttpPostRequest(arg0,arg1,arg2);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else {
				// One value or four or more values raise a Lua error naming HttpPostRequest.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Helpers.ResourceHelper.HttpPostRequest");
			}
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Like HttpPostRequest, but a string follows the array at position 3. The callback therefore
	/// moves to position 4.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int HttpJsonPostRequest(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 3) {
				System.String arg0 = ToLua.CheckString(L, 1);
				System.String[] arg1 = ToLua.CheckStringArray(L, 2);
				// A plain string is read here, not a table. Lua code that passes a table at this
				// position gets a type error.
				System.String arg2 = ToLua.CheckString(L, 3);
				System.Int32 o = Helpers.ResourceHelper.HttpJsonPostRequest(arg0,arg1,arg2);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 4) {
				System.String arg0 = ToLua.CheckString(L, 1);
				System.String[] arg1 = ToLua.CheckStringArray(L, 2);
				System.String arg2 = ToLua.CheckString(L, 3);
				System.Action<System.String,System.String> arg3 = (System.Action<System.String,System.String>)ToLua.CheckDelegate<System.Action<System.String,System.String>>(L, 4);
				System.Int32 o = Helpers.ResourceHelper.HttpJsonPostRequest(arg0,arg1,arg2,arg3);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else {
				// Counts other than 3 or 4 raise a Lua error.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Helpers.ResourceHelper.HttpJsonPostRequest");
			}
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes exactly a string and a string array, with no callback form. It pushes the Int32 result
	/// as one value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int HttpPostBI(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			System.String arg0 = ToLua.CheckString(L, 1);
			System.String[] arg1 = ToLua.CheckStringArray(L, 2);
			System.Int32 o = Helpers.ResourceHelper.HttpPostBI(arg0,arg1);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one integer, of the same Int32 type that the Http wrappers above return. It pushes
	/// nothing.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CancelHttpRequest(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			// A fractional value is truncated before ResourceHelper sees it, so 7.0 and 7.9 both
			// arrive as 7.
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			Helpers.ResourceHelper.CancelHttpRequest(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Accepts no arguments. CheckArgsCount with 0 makes a call carrying any value, even nil, raise
	/// a Lua error.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CancelAllHttpRequest(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 0);
			Helpers.ResourceHelper.CancelAllHttpRequest();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one Lua function, which is converted to a parameterless Action and handed to
	/// ResourceHelper. Nothing is returned to Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ReLoadBinaryBundle(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			System.Action arg0 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 1);
			Helpers.ResourceHelper.ReLoadBinaryBundle(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same shape as ReLoadBinaryBundle: exactly one Lua function converted to an Action.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ReLoadConfigBundle(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			System.Action arg0 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 1);
			Helpers.ResourceHelper.ReLoadConfigBundle(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same shape again: exactly one Lua function converted to an Action, with no results.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ReloadBaseBundle(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			System.Action arg0 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 1);
			Helpers.ResourceHelper.ReloadBaseBundle(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one integer and pushes the Boolean result as a Lua boolean, so Lua receives true or
	/// false rather than a number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CheckVersionDownloadBaseLua(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			System.Boolean o = Helpers.ResourceHelper.CheckVersionDownloadBaseLua(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two unrelated overloads share this name, and the argument count alone decides between them.
	/// Five values call the form with an SByte and a string; six values call the form with a bool,
	/// an integer and two callbacks. The two forms return different result counts: 3 and 2
	/// respectively.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DownloadGroup(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			// Only positions 1 to 3 are read. Positions 4 and 5 are placeholders for the two out
			// parameters, so Lua must still supply them, e.g. ResourceHelper.DownloadGroup(a, b,
			// c, nil, nil).
			if (count == 5) {
				System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				// The Lua number is narrowed to SByte, so only values from -128 to 127 carry over
				// meaningfully. Any fraction is dropped first.
				System.SByte arg1 = (sbyte)LuaDLL.luaL_checknumber(L, 2);
				System.String arg2 = ToLua.CheckString(L, 3);
				// The out locals start unassigned, and C# requires the called method to assign
				// both before returning. Their values are pushed after the call.
				System.Int32 size;
				System.UInt32 filecount;
				System.Boolean o = Helpers.ResourceHelper.DownloadGroup(arg0,arg1,arg2,out size,out filecount);
				LuaDLL.lua_pushboolean(L, o);
				LuaDLL.lua_pushinteger(L, size);
				// filecount is a UInt32 pushed through lua_pushnumber as a double, which holds
				// every UInt32 value exactly. It is not passed through the Int32-typed integer
				// push.
				LuaDLL.lua_pushnumber(L, filecount);
				// Three results in order: the Boolean, size, then filecount. A Lua caller receives
				// them as ok, size, n = ResourceHelper.DownloadGroup(...).
				return 3;
			}
			else if (count == 6) {
				System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
				// In this form, position 2 must be a Lua boolean. The 5-value form expects a
				// number at the same position.
				System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 2);
				System.Int32 arg2 = (int)LuaDLL.luaL_checknumber(L, 3);
				// The progress delegate type comes from UpdateSystem.UpdateDefines. The Lua
				// function at position 4 is wrapped as that delegate.
				UpdateSystem.UpdateDefines.OnDownloadProgress arg3 = (UpdateSystem.UpdateDefines.OnDownloadProgress)ToLua.CheckDelegate<UpdateSystem.UpdateDefines.OnDownloadProgress>(L, 4);
				System.Action<System.String,System.Int32,System.Int32> arg4 = (System.Action<System.String,System.Int32,System.Int32>)ToLua.CheckDelegate<System.Action<System.String,System.Int32,System.Int32>>(L, 5);
				// Position 6 is read by nothing. It only holds a place for needupdateSize, the out
				// parameter.
				System.Int32 needupdateSize;
				System.Int32 o = Helpers.ResourceHelper.DownloadGroup(arg0,arg1,arg2,arg3,arg4,out needupdateSize);
				LuaDLL.lua_pushinteger(L, o);
				LuaDLL.lua_pushinteger(L, needupdateSize);
				// Two results: the Int32 return value, then needupdateSize.
				return 2;
			}
			else {
				// Any count except 5 or 6 raises a Lua error, so neither overload can be reached
				// with fewer values.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Helpers.ResourceHelper.DownloadGroup");
			}
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes exactly five values, of which only four are read. The fifth holds a place for the out
	/// needupdateSize. It pushes the Single result as a Lua number, then needupdateSize as an
	/// integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetDownloadGroup(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 5);
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 2);
			UpdateSystem.UpdateDefines.OnDownloadProgress arg2 = (UpdateSystem.UpdateDefines.OnDownloadProgress)ToLua.CheckDelegate<UpdateSystem.UpdateDefines.OnDownloadProgress>(L, 3);
			System.Action<System.String,System.Int32,System.Int32> arg3 = (System.Action<System.String,System.Int32,System.Int32>)ToLua.CheckDelegate<System.Action<System.String,System.Int32,System.Int32>>(L, 4);
			System.Int32 needupdateSize;
			// The Single result is widened to double by lua_pushnumber, so Lua sees the exact
			// float value, e.g. 0.1f arrives as 0.100000001490116.
			System.Single o = Helpers.ResourceHelper.SetDownloadGroup(arg0,arg1,arg2,arg3,out needupdateSize);
			LuaDLL.lua_pushnumber(L, o);
			LuaDLL.lua_pushinteger(L, needupdateSize);
			return 2;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes exactly four values: an integer, a boolean and two callbacks. The first callback
	/// receives a Single, a string and a Single. Unlike SetDownloadGroup there is no out parameter,
	/// so only the Single result is pushed.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetDownloadGroupForFileCount(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 4);
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 2);
			System.Action<System.Single,System.String,System.Single> arg2 = (System.Action<System.Single,System.String,System.Single>)ToLua.CheckDelegate<System.Action<System.Single,System.String,System.Single>>(L, 3);
			System.Action<System.String,System.Int32,System.Int32> arg3 = (System.Action<System.String,System.Int32,System.Int32>)ToLua.CheckDelegate<System.Action<System.String,System.Int32,System.Int32>>(L, 4);
			System.Single o = Helpers.ResourceHelper.SetDownloadGroupForFileCount(arg0,arg1,arg2,arg3);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one integer and pushes the Boolean result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StartDownloadGroup(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			System.Boolean o = Helpers.ResourceHelper.StartDownloadGroup(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes exactly one Lua boolean and returns nothing.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StopDownloadGroup(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 1);
			Helpers.ResourceHelper.StopDownloadGroup(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes exactly five values, but reads only a string array, a number narrowed to SByte, and a
	/// string. Positions 4 and 5 hold places for the out size and filecount. Both out values are
	/// pushed, so Lua receives two results: size as an integer and filecount as a number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DownloadFiles(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 5);
			System.String[] arg0 = ToLua.CheckStringArray(L, 1);
			// As in DownloadGroup, the value is narrowed to SByte, so it must lie between -128 and
			// 127 to arrive unchanged.
			System.SByte arg1 = (sbyte)LuaDLL.luaL_checknumber(L, 2);
			System.String arg2 = ToLua.CheckString(L, 3);
			System.Int32 size;
			System.UInt32 filecount;
			Helpers.ResourceHelper.DownloadFiles(arg0,arg1,arg2,out size,out filecount);
			LuaDLL.lua_pushinteger(L, size);
			// The UInt32 count goes through lua_pushnumber, so values above the Int32 range still
			// reach Lua intact.
			LuaDLL.lua_pushnumber(L, filecount);
			return 2;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one Lua function and wraps it as an Action with three strings and a UInt32. The fourth
	/// parameter therefore reaches Lua as a number whenever the delegate is invoked.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DownloadGroupCallback(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			System.Action<System.String,System.String,System.String,System.UInt32> arg0 = (System.Action<System.String,System.String,System.String,System.UInt32>)ToLua.CheckDelegate<System.Action<System.String,System.String,System.String,System.UInt32>>(L, 1);
			Helpers.ResourceHelper.DownloadGroupCallback(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a number converted to Single and an integer, in that order. Fractions survive in the
	/// first value but are truncated in the second, so 1.5, 2.5 arrive as 1.5f and 2.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetDownloadParam(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
			Helpers.ResourceHelper.SetDownloadParam(arg0,arg1);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes exactly one integer and returns nothing.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetUpdateParam(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			Helpers.ResourceHelper.SetUpdateParam(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a string, a string array and a two-string callback, all three required. It returns
	/// nothing.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DownloadCDNData(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 3);
			System.String arg0 = ToLua.CheckString(L, 1);
			System.String[] arg1 = ToLua.CheckStringArray(L, 2);
			System.Action<System.String,System.String> arg2 = (System.Action<System.String,System.String>)ToLua.CheckDelegate<System.Action<System.String,System.String>>(L, 3);
			Helpers.ResourceHelper.DownloadCDNData(arg0,arg1,arg2);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes exactly one string and returns nothing.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetCDNBaseURL(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			System.String arg0 = ToLua.CheckString(L, 1);
			Helpers.ResourceHelper.SetCDNBaseURL(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes two strings and a callback that receives a string and an Int32. All three are
	/// required.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DownloadFileListManifest(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 3);
			System.String arg0 = ToLua.CheckString(L, 1);
			System.String arg1 = ToLua.CheckString(L, 2);
			System.Action<System.String,System.Int32> arg2 = (System.Action<System.String,System.Int32>)ToLua.CheckDelegate<System.Action<System.String,System.Int32>>(L, 3);
			Helpers.ResourceHelper.DownloadFileListManifest(arg0,arg1,arg2);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes two integers and a parameterless callback, in that order. It returns nothing to Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UpdateManager_DeleteGroup(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 3);
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
			System.Action arg2 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 3);
			Helpers.ResourceHelper.UpdateManager_DeleteGroup(arg0,arg1,arg2);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes an integer and a parameterless callback.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UpdateManager_ReInstall(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			System.Action arg1 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 2);
			Helpers.ResourceHelper.UpdateManager_ReInstall(arg0,arg1);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same argument shape as UpdateManager_ReInstall: one integer, then a parameterless callback.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UpdateManager_DeleteAll(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			System.Action arg1 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 2);
			Helpers.ResourceHelper.UpdateManager_DeleteAll(arg0,arg1);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one string and pushes the Boolean result as true or false.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsNeedDownLoadAssetbundle(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			System.String arg0 = ToLua.CheckString(L, 1);
			System.Boolean o = Helpers.ResourceHelper.IsNeedDownLoadAssetbundle(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes exactly three Lua booleans. They are matched to ResourceHelper parameters by position
	/// only, so their order in the Lua call matters.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetDownloadCRCOptions(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 3);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 1);
			System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 2);
			System.Boolean arg2 = LuaDLL.luaL_checkboolean(L, 3);
			Helpers.ResourceHelper.SetDownloadCRCOptions(arg0,arg1,arg2);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a string and a string array and returns nothing.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AssetBundleCacheManager_SetDependencies(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			System.String arg0 = ToLua.CheckString(L, 1);
			System.String[] arg1 = ToLua.CheckStringArray(L, 2);
			Helpers.ResourceHelper.AssetBundleCacheManager_SetDependencies(arg0,arg1);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes exactly one string.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AssetbundleProperty_MarkAssetBundleStatic(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			System.String arg0 = ToLua.CheckString(L, 1);
			Helpers.ResourceHelper.AssetbundleProperty_MarkAssetBundleStatic(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes exactly three strings and returns nothing.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AssetPoolLoader_Preload(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 3);
			System.String arg0 = ToLua.CheckString(L, 1);
			System.String arg1 = ToLua.CheckString(L, 2);
			System.String arg2 = ToLua.CheckString(L, 3);
			Helpers.ResourceHelper.AssetPoolLoader_Preload(arg0,arg1,arg2);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes three strings followed by a Lua boolean.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AssetPoolLoader_SetCache(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 4);
			System.String arg0 = ToLua.CheckString(L, 1);
			System.String arg1 = ToLua.CheckString(L, 2);
			System.String arg2 = ToLua.CheckString(L, 3);
			// luaL_checkboolean reads position 4, so Lua must pass true or false here.
			System.Boolean arg3 = LuaDLL.luaL_checkboolean(L, 4);
			Helpers.ResourceHelper.AssetPoolLoader_SetCache(arg0,arg1,arg2,arg3);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Like AssetPoolLoader_Preload, with a fourth value that must be a Lua function. That function
	/// is wrapped as an Action taking one string.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AssetPoolLoader_PreloadEx(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 4);
			System.String arg0 = ToLua.CheckString(L, 1);
			System.String arg1 = ToLua.CheckString(L, 2);
			System.String arg2 = ToLua.CheckString(L, 3);
			System.Action<System.String> arg3 = (System.Action<System.String>)ToLua.CheckDelegate<System.Action<System.String>>(L, 4);
			Helpers.ResourceHelper.AssetPoolLoader_PreloadEx(arg0,arg1,arg2,arg3);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes exactly one string.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AssetPoolLoader_ClearCache(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			System.String arg0 = ToLua.CheckString(L, 1);
			Helpers.ResourceHelper.AssetPoolLoader_ClearCache(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes exactly one string and returns nothing.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ReloadRawData(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			System.String arg0 = ToLua.CheckString(L, 1);
			Helpers.ResourceHelper.ReloadRawData(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes no arguments. Passing any value raises a Lua error from CheckArgsCount.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ReloadAllRawData(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 0);
			Helpers.ResourceHelper.ReloadAllRawData();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes no arguments and pushes the Int32 returned by ResourceHelper as a plain Lua integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetNetworkReachability(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 0);
			System.Int32 o = Helpers.ResourceHelper.GetNetworkReachability();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one integer and pushes the Single result as a Lua number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UpdateManager_CheckDownloadInGroup(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			System.Single o = Helpers.ResourceHelper.UpdateManager_CheckDownloadInGroup(arg0);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one integer and pushes a Single. The fractional part survives, since lua_pushnumber
	/// keeps the value as a double.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UpdateManager_GetGroupSize(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			System.Single o = Helpers.ResourceHelper.UpdateManager_GetGroupSize(arg0);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same shape as UpdateManager_GetGroupSize: one integer in, one Single out.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UpdateManager_GetPackSize(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			System.Single o = Helpers.ResourceHelper.UpdateManager_GetPackSize(arg0);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one integer and pushes the Single result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UpdateManager_CheckDownloadInPack(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			System.Single o = Helpers.ResourceHelper.UpdateManager_CheckDownloadInPack(arg0);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes no arguments and pushes the Boolean result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UpdateManager_CheckDownloadedAll(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 0);
			System.Boolean o = Helpers.ResourceHelper.UpdateManager_CheckDownloadedAll();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one integer. ToLua.Push puts the whole Int32 array back as a single Lua value, so the
	/// call yields one result however many elements the array holds.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UpdateManager_GetNeedDownloadGroupInPack(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			System.Int32[] o = Helpers.ResourceHelper.UpdateManager_GetNeedDownloadGroupInPack(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same shape as UpdateManager_GetNeedDownloadGroupInPack: one integer in, one Int32 array out
	/// as a single value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UpdateManager_GetPackFileCount(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			System.Int32[] o = Helpers.ResourceHelper.UpdateManager_GetPackFileCount(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one string and pushes the Single result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UpdateManager_GetFileSize(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			System.String arg0 = ToLua.CheckString(L, 1);
			System.Single o = Helpers.ResourceHelper.UpdateManager_GetFileSize(arg0);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes no arguments and returns nothing.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UpdateManager_InitPackInfo(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 0);
			Helpers.ResourceHelper.UpdateManager_InitPackInfo();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes exactly one value, which CheckNumberArray converts into an Int32 array. A value that
	/// cannot be read as a number array raises a Lua error before ResourceHelper is reached.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UpdateManager_InitGroupList(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			System.Int32[] arg0 = ToLua.CheckNumberArray<System.Int32>(L, 1);
			Helpers.ResourceHelper.UpdateManager_InitGroupList(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes an integer, a string and two callbacks. The first callback receives an Int32 and two
	/// strings; the second receives a Single. All four values are required, and nothing is
	/// returned.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UpdateManager_StartDownLoadPackage(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 4);
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			System.String arg1 = ToLua.CheckString(L, 2);
			System.Action<System.Int32,System.String,System.String> arg2 = (System.Action<System.Int32,System.String,System.String>)ToLua.CheckDelegate<System.Action<System.Int32,System.String,System.String>>(L, 3);
			System.Action<System.Single> arg3 = (System.Action<System.Single>)ToLua.CheckDelegate<System.Action<System.Single>>(L, 4);
			Helpers.ResourceHelper.UpdateManager_StartDownLoadPackage(arg0,arg1,arg2,arg3);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes exactly one Lua boolean.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UpdateManager_SetRangeDownLoadPackage(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 1);
			Helpers.ResourceHelper.UpdateManager_SetRangeDownLoadPackage(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Has exactly the same parameters as UpdateManager_StartDownLoadPackage, so the same Lua
	/// arguments can be passed to either.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UpdateManager_StartDownLoadZipPackage(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 4);
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			System.String arg1 = ToLua.CheckString(L, 2);
			System.Action<System.Int32,System.String,System.String> arg2 = (System.Action<System.Int32,System.String,System.String>)ToLua.CheckDelegate<System.Action<System.Int32,System.String,System.String>>(L, 3);
			System.Action<System.Single> arg3 = (System.Action<System.Single>)ToLua.CheckDelegate<System.Action<System.Single>>(L, 4);
			Helpers.ResourceHelper.UpdateManager_StartDownLoadZipPackage(arg0,arg1,arg2,arg3);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes no arguments and returns nothing.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UpdateManager_StopDownLoadPackage(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 0);
			Helpers.ResourceHelper.UpdateManager_StopDownLoadPackage();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes an integer and a boolean. It pushes the returned Int32 array as one Lua value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UpdateManager_GetTotalNeedUpdatePackageSize(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 2);
			System.Int32[] o = Helpers.ResourceHelper.UpdateManager_GetTotalNeedUpdatePackageSize(arg0,arg1);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes an integer and a boolean and pushes an Int64 result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UpdateManager_GetTotalNeedUpdateGroupSize(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 2);
			System.Int64 o = Helpers.ResourceHelper.UpdateManager_GetTotalNeedUpdateGroupSize(arg0,arg1);
			// tolua_pushint64 pushes the Int64 through tolua's 64-bit path rather than converting
			// it to a double. The full value is therefore kept even above 2^53.
			LuaDLL.tolua_pushint64(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes exactly one Lua boolean.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int FileWriteThread_UseThread(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 1);
			Helpers.ResourceHelper.FileWriteThread_UseThread(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes two integers, both truncated from Lua numbers, and passes them in the given order.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ThreadPool_SetMaxThreads(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
			Helpers.ResourceHelper.ThreadPool_SetMaxThreads(arg0,arg1);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes no arguments and pushes a string array as one value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int WWWLoader_GetDownloading(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 0);
			System.String[] o = Helpers.ResourceHelper.WWWLoader_GetDownloading();
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same shape as WWWLoader_GetDownloading: no arguments, one string array pushed.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int WWWLoader_GetWaiting(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 0);
			System.String[] o = Helpers.ResourceHelper.WWWLoader_GetWaiting();
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes two integers and returns nothing.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UpdateDefine_SetTimeout(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			System.Int32 arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
			Helpers.ResourceHelper.UpdateDefine_SetTimeout(arg0,arg1);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes exactly five values: two strings, an integer, a 64-bit integer and a two-string
	/// callback. It returns nothing.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DirectDownloadBundle(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 5);
			System.String arg0 = ToLua.CheckString(L, 1);
			System.String arg1 = ToLua.CheckString(L, 2);
			System.Int32 arg2 = (int)LuaDLL.luaL_checknumber(L, 3);
			// tolua_checkint64 reads the fourth value as an Int64, so it is not limited to the
			// Int32 range that the casts elsewhere impose.
			System.Int64 arg3 = LuaDLL.tolua_checkint64(L, 4);
			System.Action<System.String,System.String> arg4 = (System.Action<System.String,System.String>)ToLua.CheckDelegate<System.Action<System.String,System.String>>(L, 5);
			Helpers.ResourceHelper.DirectDownloadBundle(arg0,arg1,arg2,arg3,arg4);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Like DirectDownloadBundle, with one more string first. That pushes the integer, the Int64
	/// and the callback to positions 4, 5 and 6.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DirectDownloadFile(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 6);
			System.String arg0 = ToLua.CheckString(L, 1);
			System.String arg1 = ToLua.CheckString(L, 2);
			System.String arg2 = ToLua.CheckString(L, 3);
			System.Int32 arg3 = (int)LuaDLL.luaL_checknumber(L, 4);
			System.Int64 arg4 = LuaDLL.tolua_checkint64(L, 5);
			System.Action<System.String,System.String> arg5 = (System.Action<System.String,System.String>)ToLua.CheckDelegate<System.Action<System.String,System.String>>(L, 6);
			Helpers.ResourceHelper.DirectDownloadFile(arg0,arg1,arg2,arg3,arg4,arg5);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Requires exactly nine values. In order they are: two strings, an integer, an Int64, a
	/// boolean, a number narrowed to SByte, a callback with three strings, a callback with two
	/// strings and a Single, and a final string. Omitting any one, even the last string, raises a
	/// Lua error.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StartDownloadFile(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 9);
			System.String arg0 = ToLua.CheckString(L, 1);
			System.String arg1 = ToLua.CheckString(L, 2);
			System.Int32 arg2 = (int)LuaDLL.luaL_checknumber(L, 3);
			System.Int64 arg3 = LuaDLL.tolua_checkint64(L, 4);
			System.Boolean arg4 = LuaDLL.luaL_checkboolean(L, 5);
			// The sixth value is narrowed to SByte, so it must lie between -128 and 127.
			System.SByte arg5 = (sbyte)LuaDLL.luaL_checknumber(L, 6);
			System.Action<System.String,System.String,System.String> arg6 = (System.Action<System.String,System.String,System.String>)ToLua.CheckDelegate<System.Action<System.String,System.String,System.String>>(L, 7);
			System.Action<System.String,System.String,System.Single> arg7 = (System.Action<System.String,System.String,System.Single>)ToLua.CheckDelegate<System.Action<System.String,System.String,System.Single>>(L, 8);
			System.String arg8 = ToLua.CheckString(L, 9);
			Helpers.ResourceHelper.StartDownloadFile(arg0,arg1,arg2,arg3,arg4,arg5,arg6,arg7,arg8);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A shorter relative of StartDownloadFile with six values. It has no integer, Int64 or
	/// boolean, so the SByte moves to position 3 and the two callbacks to positions 4 and 5.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StartDownloadFileEx(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 6);
			System.String arg0 = ToLua.CheckString(L, 1);
			System.String arg1 = ToLua.CheckString(L, 2);
			System.SByte arg2 = (sbyte)LuaDLL.luaL_checknumber(L, 3);
			System.Action<System.String,System.String,System.String> arg3 = (System.Action<System.String,System.String,System.String>)ToLua.CheckDelegate<System.Action<System.String,System.String,System.String>>(L, 4);
			System.Action<System.String,System.String,System.Single> arg4 = (System.Action<System.String,System.String,System.Single>)ToLua.CheckDelegate<System.Action<System.String,System.String,System.Single>>(L, 5);
			System.String arg5 = ToLua.CheckString(L, 6);
			Helpers.ResourceHelper.StartDownloadFileEx(arg0,arg1,arg2,arg3,arg4,arg5);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes exactly one string.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StopDownloadFile(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			System.String arg0 = ToLua.CheckString(L, 1);
			Helpers.ResourceHelper.StopDownloadFile(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes exactly four values but reads only the first two. Positions 3 and 4 hold places for
	/// the out allsize and realsize. Three results come back: the Int32 return value, allsize, then
	/// realsize.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetTotalNeedUpdateFileSize(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 4);
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 2);
			System.Int32 allsize;
			System.Int32 realsize;
			// Both out locals are assigned by ResourceHelper before they are pushed, as C#
			// requires for out arguments.
			System.Int32 o = Helpers.ResourceHelper.GetTotalNeedUpdateFileSize(arg0,arg1,out allsize,out realsize);
			LuaDLL.lua_pushinteger(L, o);
			LuaDLL.lua_pushinteger(L, allsize);
			LuaDLL.lua_pushinteger(L, realsize);
			return 3;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes an integer and a boolean and pushes the Int32 result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetTotalNeedUpdateFileCount(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 2);
			System.Int32 o = Helpers.ResourceHelper.GetTotalNeedUpdateFileCount(arg0,arg1);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes three strings and a callback that receives a string and a GameObject. An optional
	/// boolean can follow as a fifth value. No value is pushed back, so results arrive only through
	/// the callback.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LoadAssetAsGameObject(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 4) {
				System.String arg0 = ToLua.CheckString(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				System.String arg2 = ToLua.CheckString(L, 3);
				System.Action<System.String,UnityEngine.GameObject> arg3 = (System.Action<System.String,UnityEngine.GameObject>)ToLua.CheckDelegate<System.Action<System.String,UnityEngine.GameObject>>(L, 4);
				Helpers.ResourceHelper.LoadAssetAsGameObject(arg0,arg1,arg2,arg3);
				return 0;
			}
			else if (count == 5) {
				System.String arg0 = ToLua.CheckString(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				System.String arg2 = ToLua.CheckString(L, 3);
				System.Action<System.String,UnityEngine.GameObject> arg3 = (System.Action<System.String,UnityEngine.GameObject>)ToLua.CheckDelegate<System.Action<System.String,UnityEngine.GameObject>>(L, 4);
				// The fifth value must be a Lua boolean. A count of 5 is the only form that reads
				// it.
				System.Boolean arg4 = LuaDLL.luaL_checkboolean(L, 5);
				Helpers.ResourceHelper.LoadAssetAsGameObject(arg0,arg1,arg2,arg3,arg4);
				return 0;
			}
			else {
				// Counts other than 4 or 5 raise a Lua error.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Helpers.ResourceHelper.LoadAssetAsGameObject");
			}
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes exactly one integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetDownLoadWriteByte(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			Helpers.ResourceHelper.SetDownLoadWriteByte(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same argument layout as LoadAssetAsGameObject, but the callback receives two strings instead
	/// of a string and a GameObject.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LoadTextAsset(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 4) {
				System.String arg0 = ToLua.CheckString(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				System.String arg2 = ToLua.CheckString(L, 3);
				System.Action<System.String,System.String> arg3 = (System.Action<System.String,System.String>)ToLua.CheckDelegate<System.Action<System.String,System.String>>(L, 4);
				Helpers.ResourceHelper.LoadTextAsset(arg0,arg1,arg2,arg3);
				return 0;
			}
			else if (count == 5) {
				System.String arg0 = ToLua.CheckString(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				System.String arg2 = ToLua.CheckString(L, 3);
				System.Action<System.String,System.String> arg3 = (System.Action<System.String,System.String>)ToLua.CheckDelegate<System.Action<System.String,System.String>>(L, 4);
				System.Boolean arg4 = LuaDLL.luaL_checkboolean(L, 5);
				Helpers.ResourceHelper.LoadTextAsset(arg0,arg1,arg2,arg3,arg4);
				return 0;
			}
			else {
				// Counts other than 4 or 5 end here.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Helpers.ResourceHelper.LoadTextAsset");
			}
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes exactly one string.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UnloadPrefab(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			System.String arg0 = ToLua.CheckString(L, 1);
			Helpers.ResourceHelper.UnloadPrefab(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one integer and pushes the Int32 result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UnloadAllPrefab(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			System.Int32 o = Helpers.ResourceHelper.UnloadAllPrefab(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a string and a callback with one string parameter, optionally followed by a boolean.
	/// Both forms push the Boolean result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LoadPrefab(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 2) {
				System.String arg0 = ToLua.CheckString(L, 1);
				System.Action<System.String> arg1 = (System.Action<System.String>)ToLua.CheckDelegate<System.Action<System.String>>(L, 2);
				System.Boolean o = Helpers.ResourceHelper.LoadPrefab(arg0,arg1);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 3) {
				System.String arg0 = ToLua.CheckString(L, 1);
				System.Action<System.String> arg1 = (System.Action<System.String>)ToLua.CheckDelegate<System.Action<System.String>>(L, 2);
				System.Boolean arg2 = LuaDLL.luaL_checkboolean(L, 3);
				System.Boolean o = Helpers.ResourceHelper.LoadPrefab(arg0,arg1,arg2);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else {
				// Counts other than 2 or 3 raise a Lua error.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Helpers.ResourceHelper.LoadPrefab");
			}
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a string and a Transform, optionally followed by a boolean. It pushes the resulting
	/// GameObject.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CloneGameObject(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 2) {
				System.String arg0 = ToLua.CheckString(L, 1);
				// CheckObject reads position 2 as a UnityEngine.Transform and raises a Lua error
				// for a value of any other type.
				UnityEngine.Transform arg1 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
				UnityEngine.GameObject o = Helpers.ResourceHelper.CloneGameObject(arg0,arg1);
				// PushSealed is used because UnityEngine.GameObject is a sealed class, so the
				// pushed value's Lua type can be taken from the static type.
				ToLua.PushSealed(L, o);
				return 1;
			}
			else if (count == 3) {
				System.String arg0 = ToLua.CheckString(L, 1);
				UnityEngine.Transform arg1 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
				System.Boolean arg2 = LuaDLL.luaL_checkboolean(L, 3);
				UnityEngine.GameObject o = Helpers.ResourceHelper.CloneGameObject(arg0,arg1,arg2);
				ToLua.PushSealed(L, o);
				return 1;
			}
			else {
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Helpers.ResourceHelper.CloneGameObject");
			}
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a string, two numbers converted to Single, and a callback that receives two strings
	/// and a Single. All four are required, and no value is pushed back.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Ping(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 4);
			System.String arg0 = ToLua.CheckString(L, 1);
			System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
			System.Action<System.String,System.String,System.Single> arg3 = (System.Action<System.String,System.String,System.Single>)ToLua.CheckDelegate<System.Action<System.String,System.String,System.Single>>(L, 4);
			Helpers.ResourceHelper.Ping(arg0,arg1,arg2,arg3);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Accepts three to five values: two strings, a callback receiving a GameObject, and up to two
	/// trailing booleans. Each longer form appends one boolean, so a 4-value call passes only the
	/// first boolean.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UpdateScript_LoadGameObjectFromBundle(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 3) {
				System.String arg0 = ToLua.CheckString(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				System.Action<UnityEngine.GameObject> arg2 = (System.Action<UnityEngine.GameObject>)ToLua.CheckDelegate<System.Action<UnityEngine.GameObject>>(L, 3);
				Helpers.ResourceHelper.UpdateScript_LoadGameObjectFromBundle(arg0,arg1,arg2);
				return 0;
			}
			else if (count == 4) {
				System.String arg0 = ToLua.CheckString(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				System.Action<UnityEngine.GameObject> arg2 = (System.Action<UnityEngine.GameObject>)ToLua.CheckDelegate<System.Action<UnityEngine.GameObject>>(L, 3);
				// The first optional boolean sits at position 4 in both the 4- and 5-value forms.
				System.Boolean arg3 = LuaDLL.luaL_checkboolean(L, 4);
				Helpers.ResourceHelper.UpdateScript_LoadGameObjectFromBundle(arg0,arg1,arg2,arg3);
				return 0;
			}
			else if (count == 5) {
				System.String arg0 = ToLua.CheckString(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				System.Action<UnityEngine.GameObject> arg2 = (System.Action<UnityEngine.GameObject>)ToLua.CheckDelegate<System.Action<UnityEngine.GameObject>>(L, 3);
				System.Boolean arg3 = LuaDLL.luaL_checkboolean(L, 4);
				System.Boolean arg4 = LuaDLL.luaL_checkboolean(L, 5);
				Helpers.ResourceHelper.UpdateScript_LoadGameObjectFromBundle(arg0,arg1,arg2,arg3,arg4);
				return 0;
			}
			else {
				// Counts other than 3, 4 or 5 raise a Lua error.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Helpers.ResourceHelper.UpdateScript_LoadGameObjectFromBundle");
			}
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Accepts three to six values: two strings and a callback receiving a GameObject and an
	/// IAssetRef, followed by up to three booleans. The boolean count is given by the argument
	/// count minus 3, e.g. 6 values pass three booleans.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LoadGameObjectFromBundle(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			if (count == 3) {
				System.String arg0 = ToLua.CheckString(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				// The callback type carries an AssetBundleSystem.IAssetRef as its second
				// parameter, so the Lua function receives two values per call.
				System.Action<UnityEngine.GameObject,AssetBundleSystem.IAssetRef> arg2 = (System.Action<UnityEngine.GameObject,AssetBundleSystem.IAssetRef>)ToLua.CheckDelegate<System.Action<UnityEngine.GameObject,AssetBundleSystem.IAssetRef>>(L, 3);
				Helpers.ResourceHelper.LoadGameObjectFromBundle(arg0,arg1,arg2);
				return 0;
			}
			else if (count == 4) {
				System.String arg0 = ToLua.CheckString(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				System.Action<UnityEngine.GameObject,AssetBundleSystem.IAssetRef> arg2 = (System.Action<UnityEngine.GameObject,AssetBundleSystem.IAssetRef>)ToLua.CheckDelegate<System.Action<UnityEngine.GameObject,AssetBundleSystem.IAssetRef>>(L, 3);
				System.Boolean arg3 = LuaDLL.luaL_checkboolean(L, 4);
				Helpers.ResourceHelper.LoadGameObjectFromBundle(arg0,arg1,arg2,arg3);
				return 0;
			}
			else if (count == 5) {
				System.String arg0 = ToLua.CheckString(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				System.Action<UnityEngine.GameObject,AssetBundleSystem.IAssetRef> arg2 = (System.Action<UnityEngine.GameObject,AssetBundleSystem.IAssetRef>)ToLua.CheckDelegate<System.Action<UnityEngine.GameObject,AssetBundleSystem.IAssetRef>>(L, 3);
				System.Boolean arg3 = LuaDLL.luaL_checkboolean(L, 4);
				System.Boolean arg4 = LuaDLL.luaL_checkboolean(L, 5);
				Helpers.ResourceHelper.LoadGameObjectFromBundle(arg0,arg1,arg2,arg3,arg4);
				return 0;
			}
			else if (count == 6) {
				System.String arg0 = ToLua.CheckString(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				System.Action<UnityEngine.GameObject,AssetBundleSystem.IAssetRef> arg2 = (System.Action<UnityEngine.GameObject,AssetBundleSystem.IAssetRef>)ToLua.CheckDelegate<System.Action<UnityEngine.GameObject,AssetBundleSystem.IAssetRef>>(L, 3);
				System.Boolean arg3 = LuaDLL.luaL_checkboolean(L, 4);
				System.Boolean arg4 = LuaDLL.luaL_checkboolean(L, 5);
				// Only the 6-value form reads position 6.
				System.Boolean arg5 = LuaDLL.luaL_checkboolean(L, 6);
				Helpers.ResourceHelper.LoadGameObjectFromBundle(arg0,arg1,arg2,arg3,arg4,arg5);
				return 0;
			}
			else {
				// Counts below 3 or above 6 raise a Lua error.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Helpers.ResourceHelper.LoadGameObjectFromBundle");
			}
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a GameObject, an integer and a string. It pushes the returned Lua.VELNOZOWindowLua
	/// object as one value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UpdateScript_CreateWindow(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 3);
			// The non-generic CheckObject takes the expected type as a System.Type and returns
			// object, hence the explicit cast to GameObject.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			System.Int32 arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
			System.String arg2 = ToLua.CheckString(L, 3);
			Lua.VELNOZOWindowLua o = Helpers.ResourceHelper.UpdateScript_CreateWindow(arg0,arg1,arg2);
			// ToLua.Push is given the VELNOZOWindowLua result directly, so Lua receives that
			// object as the call's single result.
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes no arguments and returns nothing.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UpdateScript_CloseUILoading(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 0);
			Helpers.ResourceHelper.UpdateScript_CloseUILoading();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes exactly one value and returns nothing.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UpdateScript_BindUILoading(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			// The argument must be a VELNOZOWindowLua object.
			Lua.VELNOZOWindowLua arg0 = (Lua.VELNOZOWindowLua)ToLua.CheckObject<Lua.VELNOZOWindowLua>(L, 1);
			Helpers.ResourceHelper.UpdateScript_BindUILoading(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one Lua function and wraps it as an Action taking an object array. Each invocation
	/// therefore hands Lua one array value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetLoadingProgressEvent(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			System.Action<System.Object[]> arg0 = (System.Action<System.Object[]>)ToLua.CheckDelegate<System.Action<System.Object[]>>(L, 1);
			Helpers.ResourceHelper.SetLoadingProgressEvent(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes an integer and a number converted to Single. The integer is truncated, while the
	/// Single keeps its fraction.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetLoadFromFimeTryCount(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			Helpers.ResourceHelper.SetLoadFromFimeTryCount(arg0,arg1);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes three numbers converted to Single and a final integer. Only the last value loses its
	/// fractional part.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int WWWLoader_SetTimeout(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 4);
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 1);
			System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
			System.Int32 arg3 = (int)LuaDLL.luaL_checknumber(L, 4);
			Helpers.ResourceHelper.WWWLoader_SetTimeout(arg0,arg1,arg2,arg3);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes exactly one Lua boolean.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int EnableSpineReleasePool(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 1);
			Helpers.ResourceHelper.EnableSpineReleasePool(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one number converted to Single, so a value such as 0.5 passes through unchanged.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetSpineReleasePoolTime(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 1);
			Helpers.ResourceHelper.SetSpineReleasePoolTime(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes exactly one Lua boolean.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int EnableDragonBoneReleasePool(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 1);
			Helpers.ResourceHelper.EnableDragonBoneReleasePool(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes one number converted to Single.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetDragonBoneReleasePoolTime(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 1);
			Helpers.ResourceHelper.SetDragonBoneReleasePoolTime(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes no arguments and returns nothing.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ReleaseDragonBonePool(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 0);
			Helpers.ResourceHelper.ReleaseDragonBonePool();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes no arguments and returns nothing.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ReleaseSpinePool(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 0);
			Helpers.ResourceHelper.ReleaseSpinePool();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes no arguments and returns nothing.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ReleaseUIModelCache(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 0);
			Helpers.ResourceHelper.ReleaseUIModelCache();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a ResourceHelper.OnDownloadCallback delegate from a Lua function and pushes it back
	/// to Lua, so Lua can hold a typed delegate object. With one value the function alone is
	/// wrapped. With two or more values the table at position 2 is bound as well, and any values
	/// past position 2 are ignored.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Helpers_ResourceHelper_OnDownloadCallback(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);
			// Read before the count is examined, so a call with no values, or one whose first
			// value is not a function, raises a Lua error here.
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			// Exactly one value means no receiver table: the delegate calls the function as is.
			if (count == 1) {
				Delegate arg0 = DelegateTraits<Helpers.ResourceHelper.OnDownloadCallback>.Create(func);
				ToLua.Push(L, arg0);
			}
			else {
				// The second value must be a Lua table. DelegateTraits.Create binds it together
				// with the function, so a Lua method and its object travel as one delegate.
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg0 = DelegateTraits<Helpers.ResourceHelper.OnDownloadCallback>.Create(func, self);
				ToLua.Push(L, arg0);
			}
			// Both branches push exactly one delegate, so the result count is 1 in either case.
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
