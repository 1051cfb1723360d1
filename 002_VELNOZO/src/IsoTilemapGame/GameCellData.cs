/*
 * Tracks what occupies one isometric map cell and answers whether it may be built on, walked or
 * drawn on, and what movement cost it has for pathfinding. An int bitmask holds the cover flags.
 * AddCoverObject and RemoveCoverObject keep a guid-keyed object dictionary, its type and layer
 * lists and the Object bit in step. IsCanPlace, IsAllowMove and IsAllowDraw either pass a JSON
 * snapshot of the cell to a Lua function or run a condition config's checks in a fixed order,
 * ending in a callback for cells that carry a func number. canPass and barrier read the A* config
 * currently set on IsometricAStar, so that config must be set before a search.
 */
using System.Collections.Generic;
using UnityEngine.Tilemaps;
using AssetBundleSystem;
using UnityEngine;
using LuaInterface;
using Newtonsoft.Json;
using System;

namespace IsoTilemapGame
{
	public class GameCellData : CellData
	{
		/// <summary>
		/// Cover bits of a cell, as the cover properties below read them.
		/// </summary>
		public enum ECoverType
		{
			Road = 1,
			Wall = 2,
			Barrier = 4,
		}

		#region 格子检查功能
		/// <summary>
		/// Called by CheckCellSpecialFunc with the check kind (1 place, 2 move, 3 draw), the
		/// config's func value and the JSON from GetCellCheckDataString; a false result rejects the
		/// cell.
		/// </summary>
		public static Func<int, int, string, bool> checkCallback;

		/// <summary>
		/// 格子校验映射函数
		/// </summary>
		public static LuaFunction mapCellCheckFunc;
		/// <summary>
		/// 是否替换校验函数
		/// </summary>
		public static bool isReplaceCheckFunc = false;

		/// <summary>
		/// 清空为0
		/// </summary>
		public void ClearCoverValue()
		{
			// Zeroing the mask drops every flag at once and the object dictionary is emptied with
			// it, while coverTypeList and coverLayerList keep their contents; Clear empties those
			// as well.
			coverValue = 0;
			coverObjDict.Clear();
		}

		/// <summary>
		/// 清空该格子所有校验数据
		/// </summary>
		public void Clear()
		{
			ClearCoverValue();
			// Buff counts are kept per source guid, and clearing the cell forgets all of them.
			m_BuffCOuntData.Clear();
			coverObjDict.Clear();
			coverTypeList.Clear();
			coverLayerList.Clear();
		}

		/// <summary>
		/// 设置Cover值
		/// </summary>
		/// <param name="index">1,只放置在路面</param>
		/// <param name="bActive"></param>
		public void SetCoverValue(int index, bool bActive)
		{
			// index is a bit position, not a mask: index 2 sets or clears the value 4 (1 << 2).
			// Because coverValue is an int, C# uses only the low five bits of the shift count.
			if (bActive)
			{
				// 位或
				coverValue |= 1 << index;
			}
			else
			{
				// 先非 在位与
				coverValue &= ~(1 << index);
			}
		}

		/// <summary>
		/// 安全设置Cover值
		/// </summary>
		/// <param name="type">0：清空，1：设置值</param>
		/// <param name="state">0：删除，1：增加，2：只设置传入的值</param>
		/// <returns></returns>
		public void SetCoverValueEx(int type, int state)
		{
			// Type 0 means "clear everything" rather than bit 0, so bit 0 can never be set through
			// this method.
			if (type == 0)
			{
				ClearCoverValue();
				return;
			}
			switch (state)
			{
				case 0:
					SetCoverValue(type, false);
					break;
				case 1:
					SetCoverValue(type, true);
					break;
				// State 2 leaves type as the only set bit: with coverValue 0b1010 and type 1, the
				// result is 0b0010. Any other state value changes nothing.
				case 2:
					ClearCoverValue();
					SetCoverValue(type, true);
					break;
			}
		}

		/// <summary>
		/// 检查索引是否站位 从0开始
		/// </summary>
		public bool CheckCoverValue(int index)
		{
			// 右移运算 0或1
			int val = 1 & (coverValue >> index);
			// For coverValue 6 (0b110), index 2 gives 6 >> 2 = 1 and 1 & 1 = 1, so true; index 0
			// gives 0, so false.
			return val == 1;
		}

		/// <summary>
		/// 安全的检查索引站位,不配置默认认为是空地 
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public bool CheckCoverValueEx(int index)
		{
			// Index 0 stands for empty ground and is true only when no bit is set at all, so a
			// cell with any cover fails it.
			if (index == 0)
			{
				return coverValue == 0;
			}
			return CheckCoverValue(index);
		}

		public void AddCoverObject(PlaceObject obj)
		{
			// Keying by guid means adding the same object twice replaces the entry instead of
			// duplicating it; the lists are then rebuilt from the dictionary.
			var guid = obj.GetGUID();
			coverObjDict[guid] = obj;
			SetCoverCheckList();
			SetCoverValue((int)CellCoverType.Object, true);
		}

		public void RemoveCoverObject(int guid)
		{
			coverObjDict.Remove(guid);
			SetCoverCheckList();
			// The Object bit is cleared only when the last object leaves; removing a guid that is
			// not present just rebuilds the lists.
			if (coverObjDict.Count <= 0)
			{
				SetCoverValue((int)CellCoverType.Object, false);
			}
		}

		public void SetCoverCheckList()
		{
			// Both lists are rebuilt in the same dictionary enumeration, so index i of each refers
			// to the same object; CheckCoverObject relies on them matching the dictionary.
			coverTypeList.Clear();
			coverLayerList.Clear();
			foreach (var item in coverObjDict.Values)
			{
				coverTypeList.Add(item.objectType);
				coverLayerList.Add(item.layer);
			}
		}

		/// <summary>
		/// 检查某个类型是否被遮挡
		/// </summary>
		/// <param name="type"></param>
		public bool CheckCoverObjType(int type)
		{
			foreach (var item in coverObjDict.Values)
			{
				if (item.objectType == type)
				{
					return true;
				}
			}
			return false;
		}

		public PlaceObject GetACoverObject()
		{
			// Returns the first entry the dictionary enumerates, which is not guaranteed to be any
			// particular object, or null when nothing covers the cell.
			foreach (var item in coverObjDict)
			{
				return item.Value;
			}
			return null;
		}

		public void SetBuffCount(int guid, int val)
		{
			int count;
			// val is a delta added to the running count, so it may be negative; a first call
			// stores val as it is. Entries that drop to zero or below stay in the dictionary.
			if (m_BuffCOuntData.TryGetValue(guid, out count))
			{
				count += val;
				m_BuffCOuntData[guid] = count;
			}
			else
			{
				m_BuffCOuntData.Add(guid, val);
			}
		}

		public List<int> GetBuffBuildingList()
		{
			List<int> list = new List<int>();
			// 遍历 Dictionary 中的每个键值对  
			foreach (KeyValuePair<int, int> pair in m_BuffCOuntData)
			{
				// Only sources with a positive count are returned, so a guid whose additions and
				// removals balance to zero drops out.
				if (pair.Value > 0)
				{
					list.Add(pair.Key);
				}
			}
			return list;
		}
		#endregion

		#region Cover相关属性
		public bool coverBDArea
		{
			get
			{
				return CheckCoverValue((int)CellCoverType.BDArea);
			}
		}

		// 增加判断地块上是否有道路
		public bool coverRoad
		{
			get
			{
				// Cover道路= 1;
				return CheckCoverValue((int)CellCoverType.Road);
			}
		}

		public bool coverWall
		{
			get
			{
				// 墙壁== 2;
				return CheckCoverValue((int)CellCoverType.Wall);
			}
		}

		public bool coverObstacle
		{
			get
			{
				// 障碍== 4;
				return CheckCoverValue((int)CellCoverType.Obstacle);
			}
		}

		public bool isCoverObject
		{
			get
			{
				return CheckCoverValue((int)CellCoverType.Object);
			}
		}

		/// <summary>
		/// Returns true when objects cover the cell and the config does not excuse them. Either an
		/// ignore list that matches all cover types or a layer filter that matches no covering
		/// object turns the result false.
		/// </summary>
		private bool CheckCoverObject(IsoConditionConfig cfg)
		{
			bool result = isCoverObject;
			if (result)
			{
				List<int> ignoreCover = cfg.ignoreCover;
				if (ignoreCover != null)
				{
					int tIndex = 0;
					int ignoreLen = ignoreCover.Count;
					int coverLen = coverTypeList.Count;
					for (int i = 0; i < ignoreLen; i++)
					{
						int ucid = ignoreCover[i];
						for (int j = 0; j < coverLen; j++)
						{
							if (ucid == coverTypeList[j])
							{
								tIndex += 1;
								break;
							}
						}
					}
					// tIndex counts ignore entries that appear among the cover types and is
					// compared with the number of covering objects. With ignore [5,7] and covers
					// [5,7], 2 >= 2 and cover is ignored; with covers [5,9], 1 < 2 and the cell
					// stays covered.
					if (tIndex >= coverLen)
					{
						return false;
					}
				}

				CheckCFGExtendData extendData = cfg.extendData;
				if (extendData != null)
				{
					int tIndex = 0;
					int checkLayer = extendData.checkLayer;
					int layerLen = coverLayerList.Count;
					for (int i = 0; i < layerLen; i++)
					{
						if (checkLayer != coverLayerList[i])
						{
							tIndex += 1;
						}
					}
					// tIndex counts objects on layers other than checkLayer. With checkLayer 1 and
					// layers [2,3], 2 >= 2 and the cell counts as uncovered; with layers [1,2], 1
					// < 2 and it stays covered.
					if (tIndex >= layerLen)
					{
						return false;
					}
				}
			}
			return result;
		}

		#endregion

		/// <summary>
		/// 道路编号
		/// </summary>
		public int roadTile
		{
			get
			{
				return cellAttr.roadTile;
			}
		}

		/// <summary>
		/// 区域id
		/// </summary>
		public int areaID
		{
			get
			{
				return cellAttr.areaID;
			}
		}

		/// <summary>
		/// 格子是否解锁 
		/// </summary>
		public bool isUnlock
		{
			get
			{
				// Unlock state is not stored on the cell; each read asks MapManager about this map
				// and area.
				return MapManager.IsAreaUnlock(mapId, areaID);
			}
		}

		/// <summary>
		/// 格子是否可以放置物体
		/// 未锁定 允许放置, 没有物交物
		/// </summary>
		public bool canPlace
		{
			get
			{
				// Fixed placement rule used when no condition id is given: the area is unlocked,
				// the attribute allows placing, and none of the object, road, wall or obstacle
				// bits is set.
				return isUnlock && cellAttr.allowPlace
				   && !isCoverObject
				   && !coverRoad && !coverWall && !coverObstacle;
			}
		}

		/// <summary>
		/// A negative id falls back to canPlace. Otherwise either the Lua function decides with
		/// kind 1, or each config check runs only when its flag is on and the first one that fails
		/// returns false. isAisle lets an aisle placement ignore the road bit.
		/// </summary>
		public bool IsCanPlace(int id = -1, bool isAisle = false, CheckCellInfo info = null)
		{
			if (id >= 0)
			{
				if (isReplaceCheckFunc)
				{
					return mapCellCheckFunc.Invoke<int, string, bool>(1, GetCellCheckDataString(id, info, isAisle));
				}
				else
				{
					IsoConditionConfig cfg = MapManager.setting.GetConditionConfig(id);
					if (cfg.checkLock && !isUnlock)
					{
						return false;
					}
					if (cfg.checkPlace && !cellAttr.allowPlace)
					{
						return false;
					}
					if (cfg.checkCover && CheckCoverObject(cfg))
					{
						return false;
					}
					if (cfg.checkObstacle && coverObstacle)
					{
						return false;
					}
					if (cfg.checkRoad && !isAisle && coverRoad)
					{
						return false;
					}
					if (cfg.checkWall && coverWall)
					{
						return false;
					}
					if (cfg.checkBDArea && coverBDArea)
					{
						return false;
					}
					if (cfg.checkSPA && cellAttr.spA)
					{
						return false;
					}

					CheckCFGExtendData extendData = cfg.extendData;
					// placeExCV is a mask of extra cover bits that forbid placing: with placeExCV
					// 6 and coverValue 4, 6 & 4 = 4 > 0, so the cell is rejected.
					if (extendData != null && (extendData.placeExCV & coverValue) > 0)
					{
						return false;
					}
					return CheckCellSpecialFunc(cfg, 1, id, info, isAisle);
				}
			}
			else
			{
				return canPlace;
			}
		}

		/// <summary>
		/// 角色是否允许行走该格子
		/// </summary>
		public bool allowMove
		{
			get
			{
				// The wall and obstacle bits block movement as well as lock, pass and cover.
				return (isUnlock && cellAttr.allowPass && !isCoverObject) 
					&& !coverWall && !coverObstacle;
			}
		}

		/// <summary>
		/// Same pattern as IsCanPlace with kind 2, checking pass and allowRoad instead of place; a
		/// negative id uses allowMove.
		/// </summary>
		public bool IsAllowMove(int id = -1, CheckCellInfo info = null)
		{
			if (id >= 0)
			{
				if (isReplaceCheckFunc)
				{
					return mapCellCheckFunc.Invoke<int, string, bool>(2, GetCellCheckDataString(id, info, false));
				}
				else
				{
					IsoConditionConfig cfg = MapManager.setting.GetConditionConfig(id);
					if (cfg.checkLock && !isUnlock)
					{
						return false;
					}
					if (cfg.checkPass && !cellAttr.allowPass)
					{
						return false;
					}
					// With checkAisle set, cover always blocks; otherwise cover blocks only when
					// isAisle is false, so an aisle move may cross covered cells.
					if (cfg.checkCover && CheckCoverObject(cfg))
					{
						if (cfg.checkAisle)
						{
							return false;
						}
						else if(!isAisle)
						{
							return false;
						}
					}
					if (cfg.checkAllowRoad && !cellAttr.allowRoad)
					{
						return false;
					}
					if (cfg.checkObstacle && coverObstacle)
					{
						return false;
					}
					if (cfg.checkRoad && coverRoad)
					{
						return false;
					}
					if (cfg.checkWall && coverWall)
					{
						return false;
					}
					if (cfg.checkBDArea && coverBDArea)
					{
						return false;
					}
					if (cfg.checkSPA && cellAttr.spA)
					{
						return false;
					}
					CheckCFGExtendData extendData = cfg.extendData;
					if (extendData != null && (extendData.moveExCV & coverValue) > 0)
					{
						return false;
					}
					return CheckCellSpecialFunc(cfg, 2, id, info);
				}
			}
			else
			{
				return allowMove;
			}
		}

		/// <summary>
		/// Kind 3 checks both the pass and place attributes. Without a condition id every cell may
		/// be drawn on.
		/// </summary>
		public bool IsAllowDraw(int id = -1, CheckCellInfo info = null)
		{
			if (id >= 0)
			{
				if (isReplaceCheckFunc)
				{
					return mapCellCheckFunc.Invoke<int, string, bool>(3, GetCellCheckDataString(id, info));
				}
				else
				{
					IsoConditionConfig cfg = MapManager.setting.GetConditionConfig(id);
					if (cfg.checkLock && !isUnlock)
					{
						return false;
					}
					if (cfg.checkPass && !cellAttr.allowPass)
					{
						return false;
					}
					if (cfg.checkPlace && !cellAttr.allowPlace)
					{
						return false;
					}
					if (cfg.checkCover && CheckCoverObject(cfg))
					{
						return false;
					}
					if (cfg.checkAllowRoad && !cellAttr.allowRoad)
					{
						return false;
					}
					if (cfg.checkObstacle && coverObstacle)
					{
						return false;
					}
					if (cfg.checkRoad && coverRoad)
					{
						return false;
					}
					if (cfg.checkWall && coverWall)
					{
						return false;
					}
					if (cfg.checkBDArea && coverBDArea)
					{
						return false;
					}
					if (cfg.checkSPA && cellAttr.spA)
					{
						return false;
					}
					CheckCFGExtendData extendData = cfg.extendData;
					if (extendData != null && (extendData.drawExCV & coverValue) > 0)
					{
						return false;
					}
					return CheckCellSpecialFunc(cfg, 3, id, info);
				}
			}
			else
			{
				return true;
			}
		}

		#region 格子检查回调处理
		private bool CheckCellSpecialFunc(IsoConditionConfig cfg, int ctype, int id, CheckCellInfo info, bool isObjAisle = false)
		{
			// A nonzero func marks a cell with a special function: checkFunc 2 rejects it, 3
			// defers to checkCallback, and any other value accepts it. For cells without one,
			// checkNotFunc 2 rejects.
			if (cellAttr.func != 0)
			{
				if (cfg.checkFunc == 2)
				{
					return false;
				}
				else if (cfg.checkFunc == 3)
				{
					if (!checkCallback(ctype, cfg.func, GetCellCheckDataString(id, info, isObjAisle)))
					{
						return false;
					}
				}
			}
			else
			{
				if (cfg.checkNotFunc == 2)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// One shared instance is overwritten on every call, so its fields from the previous call
		/// do not survive; only the returned string carries a call's data.
		/// </summary>
		static readonly CellCheckData checkData = new CellCheckData();
		public string GetCellCheckDataString(int checkId, CheckCellInfo info = null, bool isObjAisle = false)
		{
			checkData.checkId = checkId;
			checkData.areaId = cellAttr.areaID;
			checkData.allowPass = cellAttr.allowPass;
			checkData.allowPlace = cellAttr.allowPlace;
			checkData.allowRoad = cellAttr.allowRoad;
			checkData.roadTile = cellAttr.roadTile;
			checkData.spA = cellAttr.spA;
			checkData.ftype = cellAttr.func;

			// This takes the cell's own isAisle field, while the isObjAisle parameter goes into
			// its own field below.
			checkData.isAisle = isAisle;
			checkData.coverType = coverValue;
			checkData.x = position.x;
			checkData.y = position.y;
			checkData.mapId = mapId;
			if (info != null)
			{
				checkData.cfgId = info.cfgId;
				checkData.guid = info.guid;
			}
			else
			{
				// -1 in cfgId and guid marks that no CheckCellInfo was supplied.
				checkData.cfgId = -1;
				checkData.guid = -1;
			}

			checkData.isUnlock = isUnlock;
			checkData.coverBDArea = coverBDArea;
			checkData.coverRoad = coverRoad;
			checkData.coverWall = coverWall;
			checkData.coverObstacle = coverObstacle;
			checkData.isCoverObject = isCoverObject;
			// The list reference is assigned, not copied, and is serialized straight away in the
			// same call.
			checkData.coverTypeList = coverTypeList;
			checkData.isObjAisle = isObjAisle;
			return JsonConvert.SerializeObject(checkData);
		}
		#endregion

		#region 寻路相关处理
		public Dictionary<int, PlaceObject> coverObjDict = new Dictionary<int, PlaceObject>();
		public List<int> coverTypeList = new List<int>();
		public List<int> coverLayerList = new List<int>();
		private readonly Dictionary<int, int> m_BuffCOuntData = new Dictionary<int, int>();
		public bool isAisle;

		public override bool canPass
		{
			get
			{
				// A negative moveConfigId falls back to the raw allowPass attribute instead of the
				// full move rules.
				IsoAstarConfig acfg = IsometricAStar.currentAStarConfig;
				if (acfg.moveConfigId < 0)
				{
					return cellAttr.allowPass;
				}
				return IsAllowMove(acfg.moveConfigId);
			}
		}

		public override float barrier
		{
			get
			{
				return GetBarrier(IsometricAStar.currentAStarConfig);
			}
		}

		public override float barrierToDistance
		{
			get
			{
				// Barrier scaled by a setting ratio; with ratio 0.5 and barrier 4 the distance
				// cost is 2.
				return MapManager.setting.barrierToDistanceRatio * barrier;
			}
		}

		/// <summary>
		/// Checks run in priority order: object (unless the cell is an aisle), wall, obstacle,
		/// road, then default. The first match wins, so a walled cell that also holds an object
		/// returns buildBarrier.
		/// </summary>
		public float GetBarrier(IsoAstarConfig cfg)
		{
			// 有建筑，路上建筑时除外
			if (isCoverObject && !isAisle)
			{
				return cfg.buildBarrier;
			}

			if (coverWall)
			{
				return cfg.wallBarrier;
			}

			if (coverObstacle)
			{
				return cfg.obstacleBarrier;
			}

			if (coverRoad)
			{
				// 有道路的时候使用道路阻力;怪物移动有优先走道路的倾向
				return cfg.roadBarrier;
			}
			else
			{
				if (cfg.checkSelfBarrier)
				{
					// The per-cell m_Barrier is added to the default only for uncovered, roadless
					// cells when the config asks for it.
					return m_Barrier + cfg.defaultBarrier;
				}
				return cfg.defaultBarrier;
			}
		}

		public float GetSpeedScale(int config)
		{
			IsoGameSetting scfg = MapManager.setting;
			IsoAstarConfig acfg;
			// A config of 0 or below uses the default A* config instead of a lookup.
			if (config > 0)
			{
				acfg = scfg.GetAStarConfig(config);
			}
			else
			{
				acfg = MapManager.defaultAStarConfig;
			}
			// 计算后的速度倍率
			return scfg.CountSpeedScale(GetBarrier(acfg));
		}
		#endregion

		public GameCellData(int mapId, Vector3Int pos, CellAttr cellAttr) : base(mapId, pos, cellAttr)
		{
			this.cellAttr = cellAttr;
		}

		protected PlaceObject m_CoverObject; // 如果被物体覆盖了将保存该物体实例
		private readonly CellAttr cellAttr;       // 格子基础配置数据
		/// <summary>
		/// Bitmask of cover flags whose bit positions are CellCoverType values; 0 means empty
		/// ground.
		/// </summary>
		private int coverValue;
	}

	/// <summary>
	/// Shape of the JSON passed to the Lua function and to checkCallback; its public field names
	/// become the JSON keys the receiver reads.
	/// </summary>
	public class CellCheckData
	{
		public int checkId;
		public int areaId;
		public bool allowPass;
		public bool allowPlace;
		public bool allowRoad;
		public int roadTile;
		public bool spA;
		public int ftype;

		public bool isAisle;
		/// <summary>
		/// Carries the whole coverValue bitmask, not a single type.
		/// </summary>
		public int coverType;
		public int x;
		public int y;
		public int mapId;
		public int cfgId;
		public int guid;

		public bool isUnlock;
		public bool coverBDArea;
		public bool coverRoad;
		public bool coverWall;
		public bool coverObstacle;
		public bool isCoverObject;
		public List<int> coverTypeList;
		public bool isObjAisle;
	}

	[System.Serializable]
	public class CellAttr : CellAttrBase
	{
		/// <summary>
		/// 0 means no special function; any other value sends checks through the func branch of
		/// CheckCellSpecialFunc.
		/// </summary>
		public int func = 0;// 条件编号
		public bool spA = false;
		public bool allowPlace = true;
		public bool allowRoad = true; // 允许放置模式化道路的A
		public int roadTile = 1;
	}

	/// <summary>
	/// 异步加载地块临时数据
	/// </summary>
	class TileLoadData
	{
		public bool loading;
		public TileBase instance;
		public AssetRefHolder holder;
	}

	/// <summary>
	/// Identifies the object being checked; its values are copied into cfgId and guid of the JSON
	/// snapshot.
	/// </summary>
	public class CheckCellInfo
	{
		public int guid;
		public int cfgId;
	}
}
