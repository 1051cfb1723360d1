public partial class IsoTilemapGame_MapManagerInterfaceWrap
{
	/// <summary>
	/// Publishes every wrapper below to Lua as one static library, so a script calls, for example,
	/// MapManagerInterface.AddMap(id, callback). Each RegFunction pairs the name Lua sees with the
	/// C# callback that runs it. The two are kept identical here, so renaming one side without the
	/// other makes the script call fail or reach a different wrapper. Registration has to run once
	/// the LuaState exists and before any script touches this table.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Opens the library table; the RegFunction calls between here and EndStaticLibs add their
		// entries to this table.
		L.BeginStaticLibs("MapManagerInterface");
		L.RegFunction("AddMap", AddMap);
		L.RegFunction("AddMapEx", AddMapEx);
		L.RegFunction("RemoveMap", RemoveMap);
		L.RegFunction("ClearMap", ClearMap);
		L.RegFunction("AddCamera", AddCamera);
		L.RegFunction("RemoveCamera", RemoveCamera);
		L.RegFunction("AddTileMap", AddTileMap);
		L.RegFunction("GetTilemapComponent", GetTilemapComponent);
		L.RegFunction("LoadTile", LoadTile);
		L.RegFunction("SetDefaultAStarConfig", SetDefaultAStarConfig);
		L.RegFunction("SetObjectConfigType", SetObjectConfigType);
		L.RegFunction("GetCameraTransform", GetCameraTransform);
		L.RegFunction("SetCameraGray", SetCameraGray);
		L.RegFunction("SetCameraTranslate", SetCameraTranslate);
		L.RegFunction("SwipeCamera", SwipeCamera);
		L.RegFunction("AutoDragCamera", AutoDragCamera);
		L.RegFunction("AutoDragObject", AutoDragObject);
		L.RegFunction("IsNearbyScreenBorder", IsNearbyScreenBorder);
		L.RegFunction("SetMoveCameraBorder", SetMoveCameraBorder);
		L.RegFunction("SetDragCameraBorder", SetDragCameraBorder);
		L.RegFunction("SetObjectScreenBorder", SetObjectScreenBorder);
		L.RegFunction("SetCameraPosition", SetCameraPosition);
		L.RegFunction("MoveCameraByScreenSpacing", MoveCameraByScreenSpacing);
		L.RegFunction("GetCameraPosition", GetCameraPosition);
		L.RegFunction("GetCameraOrthographicSize", GetCameraOrthographicSize);
		L.RegFunction("SetCameraOrthographicSize", SetCameraOrthographicSize);
		L.RegFunction("ScreenPointToCell", ScreenPointToCell);
		L.RegFunction("ScreenToWorldPoint", ScreenToWorldPoint);
		L.RegFunction("WorldToScreenPoint", WorldToScreenPoint);
		L.RegFunction("GetCellCenterLocal", GetCellCenterLocal);
		L.RegFunction("GetCellCenterWorld", GetCellCenterWorld);
		L.RegFunction("FindPath", FindPath);
		L.RegFunction("Paint", Paint);
		L.RegFunction("PaintInRange", PaintInRange);
		L.RegFunction("Erase", Erase);
		L.RegFunction("RayHitEntity", RayHitEntity);
		L.RegFunction("DrawLineByPos", DrawLineByPos);
		L.RegFunction("DrawLine", DrawLine);
		L.RegFunction("DrawRoad", DrawRoad);
		L.RegFunction("DrawRoadByPath", DrawRoadByPath);
		L.RegFunction("DrawRoadByData", DrawRoadByData);
		L.RegFunction("DrawByArea", DrawByArea);
		L.RegFunction("DrawInRange", DrawInRange);
		L.RegFunction("DrawInRangeEx", DrawInRangeEx);
		L.RegFunction("SetTileColor", SetTileColor);
		L.RegFunction("SplitPath", SplitPath);
		L.RegFunction("PathToArray", PathToArray);
		L.RegFunction("DrawBenefitBuffArea", DrawBenefitBuffArea);
		L.RegFunction("DrawBuffArea", DrawBuffArea);
		L.RegFunction("IsPositionEqual", IsPositionEqual);
		L.RegFunction("AddVector3Int", AddVector3Int);
		L.RegFunction("MultVector3Int", MultVector3Int);
		L.RegFunction("ToVector3Int", ToVector3Int);
		L.RegFunction("ToVector2Int", ToVector2Int);
		L.RegFunction("GetCellTileIdByLayer", GetCellTileIdByLayer);
		L.RegFunction("ClearCellTileId", ClearCellTileId);
		L.RegFunction("ReplaceTileInLayer", ReplaceTileInLayer);
		L.RegFunction("SetAreaUnlockStatus", SetAreaUnlockStatus);
		L.RegFunction("CreateTilemapObject", CreateTilemapObject);
		L.RegFunction("CreatePlaceObject", CreatePlaceObject);
		L.RegFunction("CreateBuilding", CreateBuilding);
		L.RegFunction("ChangeBody", ChangeBody);
		L.RegFunction("ChangeSlot", ChangeSlot);
		L.RegFunction("RemoveTilemapObject", RemoveTilemapObject);
		L.RegFunction("CreateRole", CreateRole);
		L.RegFunction("LoadSundriseByArea", LoadSundriseByArea);
		L.RegFunction("LoadAllLockSundrise", LoadAllLockSundrise);
		L.RegFunction("Flip", Flip);
		L.RegFunction("SetFlip", SetFlip);
		L.RegFunction("IsFlip", IsFlip);
		L.RegFunction("SetPosition", SetPosition);
		L.RegFunction("SetPositionAndCentered", SetPositionAndCentered);
		L.RegFunction("SetOffset", SetOffset);
		L.RegFunction("IsPlace", IsPlace);
		L.RegFunction("IsCanPlace", IsCanPlace);
		L.RegFunction("PlaceToMap", PlaceToMap);
		L.RegFunction("PickUpFromMap", PickUpFromMap);
		L.RegFunction("IsCanMove", IsCanMove);
		L.RegFunction("MoveToPosition", MoveToPosition);
		L.RegFunction("FlyToPosition", FlyToPosition);
		L.RegFunction("SetRoleFlyArgs", SetRoleFlyArgs);
		L.RegFunction("StopMove", StopMove);
		L.RegFunction("GetTilemapObjectPosition", GetTilemapObjectPosition);
		L.RegFunction("GetTilemapObjectPosValue", GetTilemapObjectPosValue);
		L.RegFunction("GetObjectPlacePosition", GetObjectPlacePosition);
		L.RegFunction("GetObjectPlacePosValue", GetObjectPlacePosValue);
		L.RegFunction("Vector3IntToArray", Vector3IntToArray);
		L.RegFunction("IsBuildingInBuffArea", IsBuildingInBuffArea);
		L.RegFunction("RunAnimator", RunAnimator);
		L.RegFunction("StopAnimator", StopAnimator);
		L.RegFunction("SetSortingLayer", SetSortingLayer);
		L.RegFunction("GetObjectLinkWithRoad", GetObjectLinkWithRoad);
		L.RegFunction("IsLinkWithRoad", IsLinkWithRoad);
		L.RegFunction("GetObjectAreaTR", GetObjectAreaTR);
		L.RegFunction("GetObjectAreaTL", GetObjectAreaTL);
		L.RegFunction("GetObjectAreaBR", GetObjectAreaBR);
		L.RegFunction("GetObjectAreaBL", GetObjectAreaBL);
		L.RegFunction("GetObjectAreaC", GetObjectAreaC);
		L.RegFunction("GetAreaIDByScreenPoint", GetAreaIDByScreenPoint);
		L.RegFunction("GetAreaID", GetAreaID);
		L.RegFunction("GetAreaIDByObject", GetAreaIDByObject);
		L.RegFunction("GetObjectType", GetObjectType);
		L.RegFunction("GetNearbyPositionByDirection", GetNearbyPositionByDirection);
		L.RegFunction("SetRoleMoveSpeed", SetRoleMoveSpeed);
		L.RegFunction("SetTilemapObjectActive", SetTilemapObjectActive);
		L.RegFunction("SetLockPlaceObject", SetLockPlaceObject);
		L.RegFunction("IsNearbyPosition", IsNearbyPosition);
		L.RegFunction("CountDistance", CountDistance);
		L.RegFunction("IsCanMoveTo", IsCanMoveTo);
		L.RegFunction("FindAPositionCanMoveTo", FindAPositionCanMoveTo);
		L.RegFunction("RandomANearbyPosition", RandomANearbyPosition);
		L.RegFunction("FindAPosToStand", FindAPosToStand);
		L.RegFunction("SetCameraFollowTarget", SetCameraFollowTarget);
		L.RegFunction("GetTilemapObjectByType", GetTilemapObjectByType);
		L.RegFunction("SetSurfacePartActive", SetSurfacePartActive);
		L.RegFunction("SetAnimatorInteger", SetAnimatorInteger);
		L.RegFunction("GetTilemapObjectTransform", GetTilemapObjectTransform);
		L.RegFunction("SetColor", SetColor);
		L.RegFunction("SetFadeToColor", SetFadeToColor);
		L.RegFunction("IsCanShowLinkSlot", IsCanShowLinkSlot);
		L.RegFunction("ShowShadow", ShowShadow);
		L.RegFunction("PlayEffect", PlayEffect);
		L.RegFunction("PlayEffectOnActor", PlayEffectOnActor);
		L.RegFunction("RemoveEffectOnActor", RemoveEffectOnActor);
		L.RegFunction("PlayEffectByPos", PlayEffectByPos);
		L.RegFunction("PlayEffectByParent", PlayEffectByParent);
		L.RegFunction("PlaySound", PlaySound);
		L.RegFunction("StopSound", StopSound);
		L.RegFunction("GetNearbyPlaceObject", GetNearbyPlaceObject);
		L.RegFunction("GetCoverObjectByPos", GetCoverObjectByPos);
		L.RegFunction("FilterPosByCoverType", FilterPosByCoverType);
		L.RegFunction("GetPlaceObjectNearbySpace", GetPlaceObjectNearbySpace);
		L.RegFunction("TowardToTarget", TowardToTarget);
		L.RegFunction("TowardToPosition", TowardToPosition);
		L.RegFunction("SetObjectDisplay", SetObjectDisplay);
		L.RegFunction("ChangeSlotDisplay", ChangeSlotDisplay);
		L.RegFunction("GetObjectHeadOffset", GetObjectHeadOffset);
		L.RegFunction("GetObjectBottomOffset", GetObjectBottomOffset);
		L.RegFunction("CountPositionDistance", CountPositionDistance);
		L.RegFunction("GetNearestEntity", GetNearestEntity);
		L.RegFunction("SetCellColorInArea", SetCellColorInArea);
		L.RegFunction("SetMapCellStyle", SetMapCellStyle);
		L.RegFunction("GetMapCellStyle", GetMapCellStyle);
		L.RegFunction("ClearMapCellStyle", ClearMapCellStyle);
		L.RegFunction("CopyStyleDataTo", CopyStyleDataTo);
		L.RegFunction("FindAndMoveToPlacePos", FindAndMoveToPlacePos);
		L.RegFunction("SetRoadStyleLayer", SetRoadStyleLayer);
		L.RegFunction("WeedOutPathCell", WeedOutPathCell);
		L.RegFunction("GetAPosCanPutDownInLayoutBuilding", GetAPosCanPutDownInLayoutBuilding);
		L.RegFunction("AddMemberToLayoutBuilding", AddMemberToLayoutBuilding);
		L.RegFunction("RemoveMemberFormLayoutBuilding", RemoveMemberFormLayoutBuilding);
		L.RegFunction("AddDecorationToLayoutBuilding", AddDecorationToLayoutBuilding);
		L.RegFunction("RemoveDecorationFormLayoutBuilding", RemoveDecorationFormLayoutBuilding);
		L.RegFunction("GetLayoutBuildingMembersGUID", GetLayoutBuildingMembersGUID);
		L.RegFunction("GetObjectInRange", GetObjectInRange);
		L.RegFunction("GetObjectByPos", GetObjectByPos);
		L.RegFunction("GetObjectPosInfo", GetObjectPosInfo);
		L.RegFunction("GetTheNearestPosInList", GetTheNearestPosInList);
		L.RegFunction("GetObjectMapID", GetObjectMapID);
		L.RegFunction("SetObjectMapID", SetObjectMapID);
		L.RegFunction("GetBenefitBuildingList", GetBenefitBuildingList);
		L.RegFunction("GetPartComponent", GetPartComponent);
		L.RegFunction("IsInNullCell", IsInNullCell);
		L.RegFunction("GetObjectRectInMap", GetObjectRectInMap);
		L.RegFunction("IsAreaUnlock", IsAreaUnlock);
		L.RegFunction("GetMapAreaPosByConfig", GetMapAreaPosByConfig);
		L.RegFunction("SetObjectPlaceCheckID", SetObjectPlaceCheckID);
		L.RegFunction("SetCellCheckFunction", SetCellCheckFunction);
		L.RegFunction("ReplaceCellCheckFunction", ReplaceCellCheckFunction);
		L.RegFunction("SetCellCoverTypeInArea", SetCellCoverTypeInArea);
		L.RegFunction("SetCellCoverTypeInAreaEx", SetCellCoverTypeInAreaEx);
		L.RegFunction("SetCellsCoverTypeInRange", SetCellsCoverTypeInRange);
		L.RegFunction("SetCellsCoverTypeInRangeEx", SetCellsCoverTypeInRangeEx);
		L.RegFunction("SetCellCoverTypeByPosList", SetCellCoverTypeByPosList);
		L.RegFunction("SetCellCoverTypeByPosListEx", SetCellCoverTypeByPosListEx);
		L.RegFunction("SetTilemapObjectLayer", SetTilemapObjectLayer);
		L.RegFunction("SetPlaceObjectLayer", SetPlaceObjectLayer);
		L.RegFunction("SetCellCheckRange", SetCellCheckRange);
		L.RegFunction("SetRoleMoveArgs", SetRoleMoveArgs);
		L.RegFunction("MoveToPositionEx", MoveToPositionEx);
		L.RegFunction("SetTilemapObjectClickActive", SetTilemapObjectClickActive);
		L.RegFunction("SetPlaceObjectCover", SetPlaceObjectCover);
		L.RegFunction("SetFindPathLimit", SetFindPathLimit);
		L.RegFunction("GetAllTilemapObjectGUIDByTypeArray", GetAllTilemapObjectGUIDByTypeArray);
		L.RegFunction("SetFreezeAnimationByTypeArray", SetFreezeAnimationByTypeArray);
		// Closes the table opened by BeginStaticLibs, so the two calls must stay paired around the
		// registrations above.
		L.EndStaticLibs();
	}

	/// <summary>
	/// The attribute lets the native Lua runtime call this static method back on ahead-of-time
	/// compiled platforms, and every wrapper carries it for that reason. Like the others, the
	/// method returns how many values it left on the Lua stack as results.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int AddMap(System.IntPtr L)
	{
		// Argument checks and the manager call share this one try, so any failure in either one
		// takes the same exception path.
		try
		{
			// lua_gettop gives the number of arguments the script passed, and that number picks
			// the branch below. Trailing nils still count, so AddMap(id, cb, nil) takes the
			// three-argument branch and then fails the boolean check.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Two arguments: AddMap's third parameter is supplied as true, so leaving it off gives
			// the same call as passing true explicitly.
			if (count == 2)
			{
				// luaL_checknumber yields a double and the cast truncates toward zero, so 3.9
				// arrives as 3 and -3.9 as -3. A non-number argument raises a Lua error instead.
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				// Converts the Lua function at argument 2 into a System.Action that the manager
				// can invoke later from C#.
				System.Action arg1 = LuaInterface.ToLua.CheckDelegate<System.Action>(L, 2);
				IsoTilemapGame.MapManagerInterface.AddMap(arg0, arg1, true);
				// Nothing is pushed onto the stack, so the Lua call yields no values.
				return 0;
			}
			else if (count == 3)
			{
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				System.Action arg1 = LuaInterface.ToLua.CheckDelegate<System.Action>(L, 2);
				// Three arguments: the flag comes from the script and must be a real Lua boolean,
				// so numbers such as 1 or 0 are rejected.
				bool arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				IsoTilemapGame.MapManagerInterface.AddMap(arg0, arg1, arg2);
				return 0;
			}
			// Reached for any other argument count, including zero or four. It raises a Lua error
			// whose message names the method.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.MapManagerInterface.AddMap");
		}
		catch (System.Exception e)
		{
			// Any C# exception thrown while reading arguments or inside the manager call is turned
			// into a Lua error here. It then surfaces in the calling script instead of unwinding
			// through the native Lua runtime, and the same catch ends every wrapper below.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int AddMapEx(System.IntPtr L)
	{
		try
		{
			// Unlike AddMap, this entry has a single form: exactly four arguments, none of them
			// optional. Any other count raises a Lua error before a single argument is read.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			// The callback sits third here, after the string, whereas AddMap takes it second.
			// Scripts must follow each wrapper's own order, because every position is
			// type-checked.
			System.Action arg2 = LuaInterface.ToLua.CheckDelegate<System.Action>(L, 3);
			// The flag has no default in this entry and must be passed as a Lua boolean.
			bool arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
			IsoTilemapGame.MapManagerInterface.AddMapEx(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int RemoveMap(System.IntPtr L)
	{
		try
		{
			// Expects exactly one numeric argument, truncated to int as in AddMap. Nothing is
			// pushed back, hence the 0.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			IsoTilemapGame.MapManagerInterface.RemoveMap(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ClearMap(System.IntPtr L)
	{
		try
		{
			// Takes no arguments at all; passing any value, even nil, makes CheckArgsCount raise a
			// Lua error.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			IsoTilemapGame.MapManagerInterface.ClearMap();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int AddCamera(System.IntPtr L)
	{
		try
		{
			// A zero-argument call: the script supplies nothing, and nothing comes back to it.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			IsoTilemapGame.MapManagerInterface.AddCamera();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int RemoveCamera(System.IntPtr L)
	{
		try
		{
			// Also zero-argument; any extra value sent from Lua is rejected rather than ignored.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			IsoTilemapGame.MapManagerInterface.RemoveCamera();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int AddTileMap(System.IntPtr L)
	{
		try
		{
			// Four to seven arguments are accepted. The first four are required, and each of the
			// last three integer parameters that the script leaves off is filled with 0, from the
			// end backwards.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				string arg1 = LuaInterface.ToLua.CheckString(L, 2);
				string arg2 = LuaInterface.ToLua.CheckString(L, 3);
				int arg3 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				// Example: AddTileMap(1, "a", "b", 2) reaches the manager as (1, "a", "b", 2, 0,
				// 0, 0).
				IsoTilemapGame.MapManagerInterface.AddTileMap(arg0, arg1, arg2, arg3, 0, 0, 0);
				return 0;
			}
			else if (count == 5)
			{
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				string arg1 = LuaInterface.ToLua.CheckString(L, 2);
				string arg2 = LuaInterface.ToLua.CheckString(L, 3);
				int arg3 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				// A nil in this position is not treated as omitted. It still counts toward the
				// argument total and then fails the number check.
				int arg4 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				// Five arguments: the fifth value passes through, and only the last two parameters
				// default to 0.
				IsoTilemapGame.MapManagerInterface.AddTileMap(arg0, arg1, arg2, arg3, arg4, 0, 0);
				return 0;
			}
			else if (count == 6)
			{
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				string arg1 = LuaInterface.ToLua.CheckString(L, 2);
				string arg2 = LuaInterface.ToLua.CheckString(L, 3);
				int arg3 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				int arg4 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				int arg5 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				// Six arguments: only the seventh parameter defaults to 0.
				IsoTilemapGame.MapManagerInterface.AddTileMap(arg0, arg1, arg2, arg3, arg4, arg5, 0);
				return 0;
			}
			else if (count == 7)
			{
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				string arg1 = LuaInterface.ToLua.CheckString(L, 2);
				string arg2 = LuaInterface.ToLua.CheckString(L, 3);
				int arg3 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				int arg4 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				int arg5 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
				int arg6 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
				// Seven arguments: every value comes from the script and none is defaulted, each
				// number truncated to int as elsewhere.
				IsoTilemapGame.MapManagerInterface.AddTileMap(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
				return 0;
			}
			// Fewer than four or more than seven arguments end here with a Lua error.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: IsoTilemapGame.MapManagerInterface.AddTileMap");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetTilemapComponent(System.IntPtr L)
	{
		try
		{
			// Exactly three arguments, in order: a number, a string and a number. The numbers are
			// truncated to int.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			UnityEngine.Component o = IsoTilemapGame.MapManagerInterface.GetTilemapComponent(arg0, arg1, arg2);
			// The cast to UnityEngine.Object selects the Push overload for Unity objects, so the
			// component crosses into Lua as a Unity object reference. Returning 1 tells Lua that
			// one result sits on the stack.
			LuaInterface.ToLua.Push(L, (UnityEngine.Object)o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int LoadTile(System.IntPtr L)
	{
		try
		{
			// Two strings followed by one number, exactly. No value is pushed back, so the Lua
			// call yields nothing.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			IsoTilemapGame.MapManagerInterface.LoadTile(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetDefaultAStarConfig(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The number is truncated to int before it reaches the manager; 2.5 becomes 2.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			IsoTilemapGame.MapManagerInterface.SetDefaultAStarConfig(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetObjectConfigType(System.IntPtr L)
	{
		try
		{
			// Two numbers, each truncated to int on its own and passed in the order the script
			// gave them.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			IsoTilemapGame.MapManagerInterface.SetObjectConfigType(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetCameraTransform(System.IntPtr L)
	{
		try
		{
			// Takes no arguments. It hands Lua the transform as a Unity object reference, with the
			// same Object cast and single-result return as GetTilemapComponent.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			UnityEngine.Transform o = IsoTilemapGame.MapManagerInterface.GetCameraTransform();
			LuaInterface.ToLua.Push(L, (UnityEngine.Object)o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetCameraGray(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The flag must be an actual Lua boolean; a number or nil raises a Lua error before
			// the manager is called.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 1);
			IsoTilemapGame.MapManagerInterface.SetCameraGray(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
