/*
 * Exposes the isometric tilemap game's map, camera, pathfinding, tile painting and placed-object
 * operations as one set of static calls, mostly forwarding to MapManager, IsometricAStar,
 * GameCellData, EntityManager and the effect manager. Map objects are addressed by integer guid:
 * each call resolves the guid through MapManager.GetTilemapObject, often narrowed to PlaceObject,
 * RoleBase or LayoutBuilding, and returns false, -1, null or a default vector when it can't.
 * Camera helpers share MapManager's single camera and its border settings, so border setters take
 * effect on the next AutoDragCamera, AutoDragObject or CheckCameraPosition call. Paths and
 * positions cross the boundary either as List<Vector3Int> or as flat int arrays of x, y, z
 * triples.
 */
namespace IsoTilemapGame
{
    using System.Collections.Generic;
    using System.Linq;
    using UnityEngine;
    using UnityEngine.Tilemaps;
    using Common;
    using EntitySystem;
    using LuaInterface;

    /// <summary>
    /// Holds no state of its own; every member reads or writes static state on MapManager,
    /// IsometricAStar or GameCellData, or state on the looked-up objects. A guid that does not
    /// resolve, or resolves to the wrong object type, makes the call a silent no-op or returns a
    /// neutral value instead of throwing.
    /// </summary>
    public static class MapManagerInterface
    {
        /// <summary>
        /// Forwards a null json payload to the same MapManager.AddMap that AddMapEx uses, so the
        /// two differ only in that payload; syncAsset defaults to true here.
        /// </summary>
        public static void AddMap(int mapId, System.Action callback, bool syncAsset = true)
        {
            MapManager.AddMap(mapId, callback, null, syncAsset);
        }

        /// <summary>
        /// Same load path as AddMap but forwards jsonData; syncAsset has no default, so callers
        /// must choose it.
        /// </summary>
        [APILevel(340, "加载宗门接口添加json参数")]
        public static void AddMapEx(int mapId, string jsonData, System.Action callback, bool syncAsset)
        {
            MapManager.AddMap(mapId, callback, jsonData, syncAsset);
        }

        public static void RemoveMap(int mapId)
        {
            MapManager.RemoveMap(mapId);
        }

        public static void ClearMap()
        {
            MapManager.ClearMap();
        }

        public static void AddCamera()
        {
            MapManager.AddCamera();
        }

        public static void RemoveCamera()
        {
            MapManager.RemoveCamera();
        }

        /// <summary>
        /// All arguments pass through unchanged; mode, tId and order default to 0.
        /// </summary>
        public static void AddTileMap(int mapId, string name, string sortingLayer, int layer, int mode = 0, int tId = 0, int order = 0)
        {
            MapManager.AddTileMap(mapId, name, sortingLayer, layer, mode, tId, order);
        }

        public static Component GetTilemapComponent(int mapId, string name, int layer)
        {
            return MapManager.GetTilemapComponent(mapId, name, layer);
        }

        /// <summary>
        /// Always passes true as the fourth MapManager.LoadTile argument; tileId is the key that
        /// Paint later hands to MapManager.GetTile.
        /// </summary>
        public static void LoadTile(string abName, string assetName, int tileId)
        {
            MapManager.LoadTile(abName, assetName, tileId, true);
        }

        public static void SetDefaultAStarConfig(int id)
        {
            MapManager.SetDefaultAStarConfig(id);
        }

        public static void SetObjectConfigType(int otype, int ctype)
        {
            MapManager.SetObjectConfigType(otype, ctype);
        }

        /// <summary>
        /// Requires MapManager.GetCamera() to return a camera; the transform is read without a null
        /// check.
        /// </summary>
        public static Transform GetCameraTransform()
        {
            return MapManager.GetCamera().transform;
        }

        public static void SetCameraGray(bool flag)
        {
            MapManager.SetCameraGray(flag);
        }

        // relativeTo Local World
        public static void SetCameraTranslate(Vector3 translation, int relativeTo)
        {
            // The int is cast straight to Unity's Space enum, where 0 is World and 1 is Self.
            // CheckCameraPosition runs right after the translation so whatever limits MapManager
            // keeps on the camera see the new position.
            MapManager.GetCamera().transform.Translate(translation, (Space)relativeTo);
            MapManager.CheckCameraPosition();
        }

        public static void SwipeCamera(Vector2 swipeVector, float speedScale, int relativeTo)
        {
            // Negates the swipe so the view moves against the finger and the map appears to follow
            // it. Example: swipe (10, -4) with speedScale 0.5 gives a translation of (-5, 2, 0).
            SetCameraTranslate(new Vector3(-swipeVector.x, -swipeVector.y, 0) * speedScale, relativeTo);
        }

        public static void AutoDragCamera(Vector2 screenPoint, float speedScale, int relativeTo)
        {
            // The code reads the border as fractions of the screen size: x is the left margin, y
            // the top, z the right and w the bottom.
            var border = MapManager.dragCameraBorder;
            // Right and top are measured in from the far edge. Example: width 1000 with x 0.1 and
            // z 0.2 gives an inner band from 100 to 800 pixels.
            float left = border.x * Screen.width;
            float right = (1 - border.z) * Screen.width;
            float bottom = border.w * Screen.height;
            float top = (1 - border.y) * Screen.height;
            // Vx and Vy hold how many pixels the pointer lies outside the inner rectangle:
            // negative for left or below, positive for right or above. The int cast truncates, so
            // an overshoot under one pixel gives 0.
            int Vx = 0, Vy = 0;
            float x = screenPoint.x;
            if (x < left)
            {
                // Example: left edge 100 and pointer x 40 give Vx -60; with speedScale 0.01 the
                // camera moves -0.6 along x.
                Vx = (int)(x - left);
            }
            else if (x > right)
            {
                Vx = (int)(x - right);
            }
            float y = screenPoint.y;
            if (y > top)
            {
                Vy = (int)(y - top);
            }
            else if (y < bottom)
            {
                Vy = (int)(y - bottom);
            }
            // Inside the inner rectangle both values stay 0, so neither Translate nor
            // CheckCameraPosition runs.
            if (Vx != 0 || Vy != 0)
            {
                SetCameraTranslate(new Vector3(Vx, Vy, 0) * speedScale, relativeTo);
            }
        }

        // 拖拽对象不在屏幕边框范围内则修正回来
        public static void AutoDragObject(int mapId, int guid)
        {
            // Acts only when the guid resolves to a PlaceObject whose isPlace is false. An object
            // already placed is never pulled back by this method.
            if (MapManager.GetTilemapObject(guid, out PlaceObject obj) && !obj.isPlace)
            {
                // Works in screen space on the object's area center. The z from WorldToScreenPoint
                // is kept, so the conversion back to world space lands on the same depth.
                Vector3 screenPoint = WorldToScreenPoint(obj.GetAreaCenterPos());
                // Uses objectScreenBorder, set by SetObjectScreenBorder, rather than the camera
                // drag border; the x/y/z/w layout is the same left, top, right, bottom.
                var border = MapManager.objectScreenBorder;
                float left = border.x * Screen.width;
                float right = (1 - border.z) * Screen.width;
                float bottom = border.w * Screen.height;
                float top = (1 - border.y) * Screen.height;
                // Each axis is clamped on its own and isChanged records whether any clamp
                // happened.
                var isChanged = false;
                if (screenPoint.x < left)
                {
                    screenPoint.x = left;
                    isChanged = true;
                }
                else if (screenPoint.x > right)
                {
                    screenPoint.x = right;
                    isChanged = true;
                }
                // Example: height 600 with top border 0.1 gives top 540; a center at screen y 580
                // is pulled down to 540.
                if (screenPoint.y > top)
                {
                    screenPoint.y = top;
                    isChanged = true;
                }
                else if (screenPoint.y < bottom)
                {
                    screenPoint.y = bottom;
                    isChanged = true;
                }
                // When nothing was clamped the object is left untouched, so a drag inside the band
                // costs no world conversion.
                if (isChanged)
                {
                    // Converts the clamped screen point back to world space with the same camera
                    // and moves the area center there.
                    var pos = MapManager.GetCamera().ScreenToWorldPoint(screenPoint);
                    obj.SetAreaCenterPos(pos);
                }
            }
        }

        // 检测拖拽对象是否在屏幕边框范围内
        public static bool IsNearbyScreenBorder(int guid, float[] offset)
        {
            // Returns true as soon as any edge is crossed and false when the guid is missing.
            // offset must hold at least four fractions in the order left, top, right, bottom, the
            // same order as the border setters.
            if (MapManager.GetTilemapObject(guid, out PlaceObject obj))
            {
                Vector3 screenPoint = WorldToScreenPoint(obj.GetAreaCenterPos());
                float left = offset[0] * Screen.width;
                float right = (1 - offset[2]) * Screen.width;
                float bottom = offset[3] * Screen.height;
                float top = (1 - offset[1]) * Screen.height;
                if (screenPoint.x < left) return true;
                if (screenPoint.x > right) return true;
                if (screenPoint.y > top) return true;
                if (screenPoint.y < bottom) return true;
            }
            return false;
        }

        // Border值0~1
        public static void SetMoveCameraBorder(float left, float top, float right, float bottom)
        {
            // After storing the new movement limits, CheckCameraPosition runs so the current
            // camera position is checked against them immediately rather than at the next move.
            MapManager.SetMoveCameraBorder(left, top, right, bottom);
            MapManager.CheckCameraPosition();
        }

        // Border值0~1
        public static void SetDragCameraBorder(float left, float top, float right, float bottom)
        {
            // Stored only; AutoDragCamera reads it on each call, so no camera check follows.
            MapManager.SetDragCameraBorder(left, top, right, bottom);
        }

        // Border值0~1
        public static void SetObjectScreenBorder(float left, float top, float right, float bottom)
        {
            // Stored only; AutoDragObject reads it on each call.
            MapManager.SetObjectScreenBorder(left, top, right, bottom);
        }

        public static void SetCameraPosition(Vector3 pos, bool useEase = false)
        {
            // useEase true goes through the control's SetPosition and false through its
            // SetCameraPosition.
            var script = MapManager.GetCameraControl();
            if (useEase)
            {
                script.SetPosition(pos);
            }
            else
            {
                script.SetCameraPosition(pos);
            }
        }

        /// <summary>
        /// bpos is the camera position when the drag began; spos and epos are the start and current
        /// screen points. Vector2 to Vector3 conversion gives both screen points z 0.
        /// </summary>
        public static void MoveCameraByScreenSpacing(Vector3 bpos, Vector2 spos, Vector2 epos)
        {
            var cam = MapManager.GetCamera();
            var cepos = cam.ScreenToWorldPoint(epos);
            var cspos = cam.ScreenToWorldPoint(spos);
            // Adds the world-space offset from end to start to bpos, eased. Example: start maps to
            // world (2, 0) and end to (5, 0), so the camera goes to bpos + (-3, 0) and the touched
            // point stays under the finger.
            SetCameraPosition(bpos - cepos + cspos, true);
        }

        public static Vector3 GetCameraPosition()
        {
            // Returns Vector3.zero when no camera exists instead of throwing.
            if(MapManager.GetCamera() != null)
                return MapManager.GetCamera().transform.position;

            return Vector3.zero;
        }

        public static float GetCameraOrthographicSize()
        {
            return MapManager.GetCamera().orthographicSize;
        }

        public static void SetCameraOrthographicSize(float size)
        {
            // Writes the size directly; no CheckCameraPosition call follows, unlike translations
            // and the movement-border setter.
            MapManager.GetCamera().orthographicSize = size;
        }

        public static Vector3Int ScreenPointToCell(int mapId, Vector3 pos, int z, int layer)
        {
            return MapManager.ScreenPointToCell(mapId, pos, z, layer);
        }

        public static Vector3 ScreenToWorldPoint(Vector3 point)
        {
            return MapManager.GetCamera().ScreenToWorldPoint(point);
        }

        public static Vector3 WorldToScreenPoint(Vector3 point)
        {
            return MapManager.GetCamera().WorldToScreenPoint(point);
        }

        public static Vector3 GetCellCenterLocal(int mapId, Vector3Int pos, int layer)
        {
            return MapManager.GetCellCenterLocal(mapId, pos, layer);
        }

        public static Vector3 GetCellCenterWorld(int mapId, Vector3Int pos, int layer)
        {
            return MapManager.GetCellCenterWorld(mapId, pos, layer);
        }

        /// <summary>
        /// config selects A* settings inside IsometricAStar. IsCanMoveTo treats a null or empty
        /// result as unreachable, and IsometricAStar.findPathLimit set through SetFindPathLimit
        /// applies here too.
        /// </summary>
        public static List<Vector3Int> FindPath(int mapId, Vector3Int beginPos, Vector3Int endPos, int config)
        {
            return IsometricAStar.FindPath(mapId, beginPos, endPos, config);
        }

        public static void Paint(int mapId, Vector3Int pos, int tileId, int layer, bool handleObstacle = false)
        {
            // The tile id is resolved through MapManager.GetTile on every call; the list overload
            // resolves it once for all positions and converts the list to an array.
            TileBase tileBase = MapManager.GetTile(tileId);
            MapManager.Paint(mapId, pos, tileBase, layer, handleObstacle);
        }

        public static void Paint(int mapId, List<Vector3Int> posList, int tileId, int layer, bool handleObstacle = false)
        {
            TileBase tileBase = MapManager.GetTile(tileId);
            MapManager.Paint(mapId, posList.ToArray(), tileBase, layer, handleObstacle);
        }

        public static void PaintInRange(int mapId, List<Vector3Int> posList, int begin, int end, int tileId, int layer, bool handleObstacle = false)
        {
            List<Vector3Int> tmpPosList = new List<Vector3Int>();
            // Both ends are inclusive: begin 2 and end 4 paint posList[2], [3] and [4]. begin
            // greater than end yields an empty list, which is still passed to Paint; an index
            // outside the list throws from the List indexer.
            for (int i = begin; i <= end; i++)
            {
                tmpPosList.Add(posList[i]);
            }
            Paint(mapId, tmpPosList, tileId, layer, handleObstacle);
        }

        public static void Erase(int mapId, Vector3Int pos, int layer, bool handleObstacle = false)
        {
            MapManager.Erase(mapId, pos, layer, handleObstacle);
        }

        public static void Erase(int mapId, List<Vector3Int> posList, int layer, bool handleObstacle = false)
        {
            MapManager.Erase(mapId, posList.ToArray(), layer, handleObstacle);
        }

        /// <summary>
        /// This overload takes no positions and clears the whole layer of the map.
        /// </summary>
        public static void Erase(int mapId, int layer)
        {
            MapManager.Erase(mapId, layer);
        }

        public static List<int> RayHitEntity(Vector2 screePos)
        {
            // Returns the guids MapManager reports under the screen point.
            return MapManager.RayHitObjectsInMap(screePos);
        }

        public static void DrawLineByPos(int mapId, Vector3Int beginPos, Vector3Int endPos, int layer, int tileId, bool handleObstacle = false)
        {
            // The list starts with beginPos so the line includes both endpoints.
            var posList = new List<Vector3Int> { beginPos };
            Vector3Int offset = endPos - beginPos;
            // The x axis takes precedence: when x differs, only x is walked and y and z stay at
            // beginPos's values; y is walked only when x is equal. Example: (2,5) to (5,5) gives
            // (2,5), (3,5), (4,5), (5,5); equal endpoints give just beginPos.
            if (offset.x != 0)
            {
                var value = Mathf.Abs(offset.x);
                bool isForward = offset.x > 0;// 正向
                for (int i = 1; i <= value; i++)
                {
                    posList.Add(new Vector3Int(beginPos.x + (isForward ? i : -i), beginPos.y, beginPos.z));
                }
            }
            else
            {
                var value = Mathf.Abs(offset.y);
                bool isForward = offset.y > 0;// 正向
                for (int i = 1; i <= value; i++)
                {
                    posList.Add(new Vector3Int(beginPos.x, beginPos.y + (isForward ? i : -i), beginPos.z));
                }
            }
            // A negative tileId erases the same cells, so one call can both draw and clear a line.
            if (tileId < 0)
            {
                Erase(mapId, posList, layer, handleObstacle);
            }
            else
            {
                Paint(mapId, posList, tileId, layer, handleObstacle);
            }
        }

        public static void DrawLine(int mapId, int x1, int y1, int x2, int y2, int layer, int tileId, bool handleObstacle = false)
        {
            // Both endpoints get z 0.
            DrawLineByPos(mapId, new Vector3Int(x1, y1, 0), new Vector3Int(x2, y2, 0), layer, tileId, handleObstacle);
        }

        public static void DrawRoad(int mapId, Vector3Int beginPos, Vector3Int endPos, int roadId, int layer, bool isErase, bool isRecord, int config = -1)
        {
            // isErase, isRecord and config pass through unchanged; config defaults to -1.
            MapManager.DrawRoad(mapId, beginPos, endPos, roadId, layer, isErase, isRecord, config);
        }

        public static void DrawRoadByPath(int mapId, List<Vector3Int> path, int roadId, int layer, bool isErase, bool isRecord)
        {
            // Same MapManager.DrawRoad, overloaded on a ready path instead of two endpoints.
            MapManager.DrawRoad(mapId, path, roadId, layer, isErase, isRecord);
        }

        public static void DrawRoadByData(int mapId, int[] data, int layer)
        {
            MapManager.DrawRoadByData(mapId, data, layer);
        }

        public static void DrawByArea(int mapId, int areaId, int tileId, int layer, int cfgId = -1)
        {
            MapManager.DrawByArea(mapId, areaId, tileId, layer, cfgId);
        }

        public static void DrawInRange(int mapId, int type, Vector3Int pos, int radius, int tileId, int layer, int cfgId = -1)
        {
            MapManager.DrawInRange(mapId, type, pos, radius, tileId, layer, cfgId);
        }
        [APILevel(33, "2024.1.4 陈晓 添加范围画图")]
        public static void DrawInRangeEx(int mapId, Vector3Int spos, Vector3Int epos, int tileId, int layer, int cfgId = -1)
        {
            MapManager.DrawInRangeEx(mapId, spos, epos, tileId, layer, cfgId);
        }

        public static Lua.TweenerProxy SetTileColor(int mapId, int type, Vector3Int pos, int radius, Color color, float duration, int layer, int cfgId = -1)
        {
            return MapManager.SetTileColor(mapId, type, pos, radius, color, duration, layer, cfgId);
        }

        /// <summary>
        /// Reduces a path to the points where the step direction changes, plus the last point, and
        /// returns them as flat x, y, z triples. Example: (0,0),(1,0),(2,0),(2,1) keeps (0,0),
        /// (2,0) and (2,1), giving [0,0,0, 2,0,0, 2,1,0]. The path must hold at least one point.
        /// </summary>
        public static int[] SplitPath(List<Vector3Int> path)
        {
            List<Vector3Int> pathPoint = new List<Vector3Int>();
            Vector3Int lastOffset = Vector3Int.zero;
            int count = path.Count;
            for (int i = 1; i < count; i++)
            {
                Vector3Int pre = path[i - 1];
                Vector3Int offset = path[i] - pre;
                // A point is recorded when its outgoing step differs from the previous step.
                // lastOffset starts at zero, so the first point is recorded unless its first step
                // is also zero.
                if (lastOffset != offset)
                {
                    lastOffset = offset;
                    pathPoint.Add(pre);
                }
            }
            // The final point is always appended. A single-point path is written twice so the
            // result always holds a start and an end, six ints.
            if (count > 1)
            {
                pathPoint.Add(path[count - 1]);
            }
            else
            {
                pathPoint.Add(path[0]);
                pathPoint.Add(path[0]);
            }
            // Same flat layout that PathToArray and Vector3IntToArray produce and
            // SetCellCoverTypeByPosListEx reads back.
            int[] pos = new int[pathPoint.Count * 3];
            int index = 0;
            foreach (Vector3Int p in pathPoint)
            {
                pos[index] = p.x; index++;
                pos[index] = p.y; index++;
                pos[index] = p.z; index++;
            }
            return pos;
        }

        public static int[] PathToArray(List<Vector3Int> path)
        {
            // Keeps every point, three ints each, with no direction compression.
            int[] pos = new int[path.Count * 3];
            int index = 0;
            foreach (Vector3Int p in path)
            {
                pos[index] = p.x; index++;
                pos[index] = p.y; index++;
                pos[index] = p.z; index++;
            }
            return pos;
        }

        public static void DrawBenefitBuffArea(int mapId, int guid, int layer)
        {
            if (MapManager.GetTilemapObject(guid, out PlaceObject obj))
            {
                // Passes the object's placeObjectType and false. DrawBuffArea below passes type 0
                // and leaves the last MapManager parameter at its default.
                MapManager.DrawBuffArea(mapId, layer, obj.placeObjectType, false);
            }
        }

        public static void DrawBuffArea(int mapId, int layer)
        {
            MapManager.DrawBuffArea(mapId, layer, 0);
        }

        public static bool IsPositionEqual(Vector3Int lhs, Vector3Int rhs)
        {
            // Vector3Int equality compares x, y and z, so cells on different z never match.
            return lhs == rhs;
        }

        public static Vector3Int AddVector3Int(Vector3Int pos, int x, int y, int z)
        {
            // Example: (1, 2, 0) plus 3, -1, 0 gives (4, 1, 0).
            return new Vector3Int(pos.x + x, pos.y + y, pos.z + z);
        }

        public static Vector3Int MultVector3Int(Vector3Int pos, int f)
        {
            // Scales every component: (1, -2, 0) times 3 gives (3, -6, 0).
            return pos * f;
        }

        public static Vector3Int ToVector3Int(int x, int y, int z)
        {
            return new Vector3Int(x, y, z);
        }

        public static Vector2Int ToVector2Int(int x, int y)
        {
            return new Vector2Int(x, y);
        }

        public static void GetCellTileIdByLayer(int mapId, int layer)
        {
            MapManager.GetCellTileIdByLayer(mapId, layer);
        }

        public static void ClearCellTileId()
        {
            MapManager.ClearCellTileId();
        }

        public static void ReplaceTileInLayer(int mapId, int layer, int sId, int tId)
        {
            MapManager.ReplaceTileInLayer(mapId, layer, sId, tId);
        }

        public static void SetAreaUnlockStatus(int mapId, int areaId, bool unlock)
        {
            MapManager.SetAreaUnlockStatus(mapId, areaId, unlock);
        }

        public static int CreateTilemapObject(int otype, int modelId, int[] slots,
            string sortingLayer, float scale = 0.4f, int mapId = 1, Vector3Int pos = default(Vector3Int), Vector3 offset = default(Vector3))
        {
            // Defaults are scale 0.4, mapId 1, the origin cell and zero offset. The returned guid
            // is the key every guid-based method in this class looks up.
            return MapManager.CreateTilemapObject(otype, modelId, slots, sortingLayer, scale, mapId, pos, offset);
        }

        public static int CreatePlaceObject(int otype, int cfgId, int modelId, int[] slots, string sortingLayer, bool flip = false, float scale = 0.4f,
            int mapId = 1, Vector3Int pos = default(Vector3Int), Vector3 offset = default(Vector3), int pCfgId = -1, System.Action action = null)
        {
            // Like CreateTilemapObject plus config id, flip, parent config id pCfgId (default -1)
            // and a completion action.
            return MapManager.CreatePlaceObject(otype, cfgId, modelId, slots, sortingLayer, flip, scale, mapId, pos, offset, pCfgId, action);
        }

        public static int CreateBuilding(int otype, int cfgId, int modelId, int[] slots, string sortingLayer, bool isPlace = true, bool flip = false, float scale = 0.4f,
            int mapId = 1, Vector3Int pos = default(Vector3Int), Vector3 offset = default(Vector3), int pCfgId = -1, System.Action action = null)
        {
            // As CreatePlaceObject plus isPlace, which defaults to true.
            return MapManager.CreateBuilding(otype, cfgId, modelId, slots, sortingLayer, isPlace, flip, scale, mapId, pos, offset, pCfgId, action);
        }

        public static void ChangeBody(int guid, int bodyID, int[] slots, float scale = 0.4f)
        {
            if (MapManager.GetTilemapObject(guid, out TilemapObject obj))
            {
                // A missing guid makes the call a silent no-op.
                obj.ChangeBody(bodyID, slots, scale);
            }
        }
        public static void ChangeSlot(int guid, string targetSlotName, int slotID)
        {
            if (MapManager.GetTilemapObject(guid, out TilemapObject obj))
            {
                // Any slotID above 0 loads that slot; 0 or negative hides it, so 0 works as a
                // remove.
                if (slotID > 0)
                {
                    obj.entity.LoadSlot(targetSlotName, slotID);
                }
                else
                {
                    obj.entity.HideSlot(targetSlotName);
                }
            }
        }

        public static void RemoveTilemapObject(int guid)
        {
            MapManager.RemoveTilemapObject(guid);
        }

        public static void RemoveTilemapObjectWithEntity(int guid, bool removeEntity)
        {
            // The one-argument MapManager.RemoveTilemapObject used above leaves removeEntity at
            // MapManager's default.
            MapManager.RemoveTilemapObject(guid, removeEntity);
        }

        public static int CreateRole(int otype, int cfgId, int modelId, int[] slots, string sortingLayer, float scale = 0.4f,
            int mapId = 1, Vector3Int pos = default(Vector3Int), Vector3 offset = default(Vector3), System.Action action = null, bool small = false)
        {
            // small defaults to false and passes through with the rest unchanged.
            return MapManager.CreateRole(otype, cfgId, modelId, slots, sortingLayer, scale, mapId, pos, offset, action, small);
        }

        public static void LoadSundriseByArea(int mapId, int areaId, OnSundriseCreate_Delegate onSundriseCreate)
        {
            // The delegate passes to MapManager unchanged and only for the given area;
            // LoadAllLockSundrise below takes no area id.
            MapManager.LoadSundriseByArea(mapId, areaId, onSundriseCreate);
        }

        public static void LoadAllLockSundrise(int mapId, OnSundriseCreate_Delegate onSundriseCreate)
        {
            MapManager.LoadAllLockSundrise(mapId, onSundriseCreate);
        }

        public static void Flip(int guid)
        {
            if (MapManager.GetTilemapObject(guid, out TilemapObject obj))
            {
                // Flip toggles the current orientation; SetFlip below targets an absolute state.
                obj.Flip();
            }
        }

        public static void SetFlip(int guid, bool flip)
        {
            if (MapManager.GetTilemapObject(guid, out TilemapObject obj))
            {
                // Calls Flip only when the wanted state differs from isFlip: wanted true while
                // unflipped, or wanted false while flipped. Repeated SetFlip(guid, true) therefore
                // flips once.
                if (flip && (!obj.isFlip) || (!flip && obj.isFlip))
                {
                    obj.Flip();
                }
            }
        }

        public static bool IsFlip(int guid)
        {
            if (MapManager.GetTilemapObject(guid, out TilemapObject obj))
            {
                // A missing guid also reads as false, the same as an unflipped object.
                return obj.isFlip;
            }
            return false;
        }

        public static void SetPosition(int guid, Vector3Int pos)
        {
            if (MapManager.GetTilemapObject(guid, out TilemapObject obj))
            {
                obj.SetPosition(pos);
            }
        }

        public static void SetPositionAndCentered(int guid, Vector3Int pos)
        {
            if (MapManager.GetTilemapObject(guid, out TilemapObject obj))
            {
                // Same lookup as SetPosition but uses the object's centering variant.
                obj.SetPositionAndCentered(pos);
            }
        }

        public static void SetOffset(int guid, Vector3 offset)
        {
            if (MapManager.GetTilemapObject(guid, out TilemapObject obj))
            {
                obj.SetOffset(offset);
            }
        }

        public static bool IsPlace(int guid)
        {
            // The explicit PlaceObject type argument narrows the lookup. False covers both a
            // missing guid and an object not yet placed.
            if (MapManager.GetTilemapObject<PlaceObject>(guid, out PlaceObject obj))
            {
                return obj.isPlace;
            }
            return false;
        }

        public static bool IsCanPlace(int guid, int cfgId = -1)
        {
            if (MapManager.GetTilemapObject<PlaceObject>(guid, out PlaceObject obj))
            {
                // Both the object and its cfgId go to MapManager; a missing guid reads as "cannot
                // place".
                return MapManager.IsCanPlace(obj, cfgId);
            }
            return false;
        }

        public static bool IsCanPlace(int mapId, int px, int py, int ax, int ay, int cfgId = -1)
        {
            return MapManager.IsCanPlace(mapId, ax, ay, px, py, cfgId);
        }

        public static bool PlaceToMap(int guid, int cfgId = -1)
        {
            if (MapManager.GetTilemapObject<PlaceObject>(guid, out PlaceObject obj))
            {
                // Returns Place's own result; false also when the guid does not resolve to a
                // PlaceObject.
                return obj.Place(cfgId);
            }
            return false;
        }

        public static bool PickUpFromMap(int guid)
        {
            if (MapManager.GetTilemapObject<PlaceObject>(guid, out PlaceObject obj))
            {
                // Returns PickUp's result, or false when the guid is missing.
                return obj.PickUp();
            }
            return false;
        }

        public static bool IsCanMove(int mapId, Vector3Int pos, int cfgId = -1)
        {
            // cfgId defaults to -1 and is forwarded unchanged.
            return MapManager.IsCanMove(mapId, pos, cfgId);
        }

        public static bool MoveToPosition(int guid, Vector3Int pos, LuaFunction callback, LuaFunction stepCB, float speed = 0, int config = -1)
        {
            // Only RoleBase objects move. speed 0 and config -1 go to the role unchanged, and
            // false means either a missing role or the role's own refusal.
            if (MapManager.GetTilemapObject<RoleBase>(guid, out RoleBase obj))
            {
                return obj.MoveToPosition(pos, callback, stepCB, speed, config);
            }
            return false;
        }

        public static bool FlyToPosition(int guid, Vector3Int pos, LuaFunction callback)
        {
            if (MapManager.GetTilemapObject<RoleBase>(guid, out RoleBase obj))
            {
                // Same RoleBase lookup as MoveToPosition, but without a step callback, speed or
                // config.
                return obj.FlyToPosition(pos, callback);
            }
            return false;
        }

        public static void SetRoleFlyArgs(int guid, int cfgId1, int cfgId2, float speed)
        {
            if (MapManager.GetTilemapObject<RoleBase>(guid, out RoleBase obj))
            {
                obj.SetFlyArgs(cfgId1, cfgId2, speed);
            }
        }

        public static void StopMove(int guid, bool bBreak = false, bool callback = false)
        {
            if (MapManager.GetTilemapObject<RoleBase>(guid, out RoleBase obj))
            {
                // bBreak and callback both default to false and go straight to StopMovePath.
                obj.StopMovePath(bBreak, callback);
            }
        }

        public static Vector3Int GetTilemapObjectPosition(int guid)
        {
            if (MapManager.GetTilemapObject(guid, out TilemapObject obj))
            {
                return obj.position;
            }
            // A missing guid gives (0,0,0), which can't be told apart from a real origin cell;
            // GetTilemapObjectPosValue returns null instead.
            return default(Vector3Int);
        }

        public static int[] GetTilemapObjectPosValue(int guid)
        {
            if (MapManager.GetTilemapObject(guid, out TilemapObject obj))
            {
                return Vector3IntToArray(obj.position);
            }
            // Null distinguishes a missing object from one sitting at the origin.
            return null;
        }

        public static Vector3Int GetObjectPlacePosition(int guid)
        {
            if (MapManager.GetTilemapObject<PlaceObject>(guid, out PlaceObject obj))
            {
                // Reads placePosition, a separate field from the position read by
                // GetTilemapObjectPosition.
                return obj.placePosition;
            }
            return default(Vector3Int);
        }

        public static int[] GetObjectPlacePosValue(int guid)
        {
            if (MapManager.GetTilemapObject<PlaceObject>(guid, out PlaceObject obj))
            {
                return Vector3IntToArray(obj.placePosition);
            }
            return null;
        }

        /// <summary>
        /// Same three-int layout as one triple of PathToArray.
        /// </summary>
        public static int[] Vector3IntToArray(Vector3Int pos)
        {
            return new int[3] { pos.x, pos.y, pos.z };
        }

        public static bool IsBuildingInBuffArea(int buffBuildingId, int buildingId)
        {
            // Both guids must resolve to PlaceObjects, otherwise false. The buff object's
            // IsInBuffArea decides containment.
            if (MapManager.GetTilemapObject<PlaceObject>(buffBuildingId, out PlaceObject buffObj))
            {
                if (MapManager.GetTilemapObject<PlaceObject>(buildingId, out PlaceObject obj))
                {
                    return buffObj.IsInBuffArea(obj);
                }
            }
            return false;
        }

        public static void RunAnimator(int guid, int stateID)
        {
            // Looks up through EntityManager rather than MapManager, and the null-conditional call
            // makes a missing guid a no-op.
            var entity = EntityManager.Instance.GetEntity(guid);
            entity?.RunAnimator(stateID);
        }

        public static void RunAnimator(int guid, int animatorId, bool leaveState, float playSpeed)
        {
            var entity = EntityManager.Instance.GetEntity(guid);
            entity?.RunAnimator(animatorId);
        }

        public static void StopAnimator(int guid)
        {
            var entity = EntityManager.Instance.GetEntity(guid);
            // Same EntityManager lookup; a missing entity does nothing.
            entity?.StopAnimator();
        }

        public static void SetSortingLayer(int guid, string layer)
        {
            if (MapManager.GetTilemapObject(guid, out TilemapObject obj))
            {
                obj.SetSortingLayer(layer);
            }
        }

        public static List<int> GetObjectLinkWithRoad()
        {
            return MapManager.GetObjectLinkWithRoad();
        }

        public static bool IsLinkWithRoad(int guid)
        {
            // False when the guid is missing or not a PlaceObject; otherwise MapManager decides
            // the road link.
            if (MapManager.GetTilemapObject<PlaceObject>(guid, out PlaceObject obj))
            {
                return MapManager.IsLinkWithRoad(obj);
            }
            return false;
        }

        /// <summary>
        /// The four corner getters and GetObjectAreaC share one pattern: a missing guid yields
        /// Vector3.zero, which is also a valid world point.
        /// </summary>
        public static Vector3 GetObjectAreaTR(int guid)
        {
            if (MapManager.GetTilemapObject(guid, out TilemapObject obj))
            {
                return obj.GetAreaTRPos();
            }
            return default(Vector3);
        }
        public static Vector3 GetObjectAreaTL(int guid)
        {
            if (MapManager.GetTilemapObject(guid, out TilemapObject obj))
            {
                return obj.GetAreaTLPos();
            }
            return default(Vector3);
        }
        public static Vector3 GetObjectAreaBR(int guid)
        {
            if (MapManager.GetTilemapObject(guid, out TilemapObject obj))
            {
                return obj.GetAreaBRPos();
            }
            return default(Vector3);
        }
        public static Vector3 GetObjectAreaBL(int guid)
        {
            if (MapManager.GetTilemapObject(guid, out TilemapObject obj))
            {
                return obj.GetAreaBLPos();
            }
            return default(Vector3);
        }

        public static Vector3 GetObjectAreaC(int guid)
        {
            if (MapManager.GetTilemapObject(guid, out TilemapObject obj))
            {
                return obj.GetAreaCenterPos();
            }
            return default(Vector3);
        }

        public static int GetAreaIDByScreenPoint(int mapId, Vector2 pos)
        {
            return MapManager.GetAreaIDByScreenPoint(mapId, pos);
        }

        public static int GetAreaID(int mapId, Vector3Int pos)
        {
            return MapManager.GetAreaID(mapId, pos);
        }

        public static int GetAreaIDByObject(int guid)
        {
            // Uses the object's logical cell and its own mapId rather than the map the caller
            // works in; -1 marks a missing object.
            if (MapManager.GetTilemapObject(guid, out TilemapObject obj))
            {
                return GetAreaID(obj.mapId, obj.position);
            }
            return -1;
        }

        public static int GetObjectType(int guid)
        {
            if (MapManager.GetTilemapObject(guid, out TilemapObject obj))
            {
                // -1 marks a missing object.
                return obj.objectType;
            }
            return -1;
        }

        public static Vector3Int GetNearbyPositionByDirection(int mapId, Vector3Int pos, int direction, int distance = 1, int cfgId = -1)
        {
            // direction is cast straight to CellDirection, so its numbering must match that enum.
            CellDirection cd = (CellDirection)direction;
            var newPos = IsometricAStar.GetNearbyPositionByDirection(mapId, pos, cd);
            // With distance above 1 and a blocked first neighbour, the loop keeps stepping the
            // same way, checking up to distance further cells and stopping at the first movable
            // one. Example: distance 2 checks the cells two and three steps out. The returned cell
            // can still be blocked.
            if (distance > 1 && !IsCanMove(mapId, newPos, cfgId))
            {
                for (int i = 0; i < distance; i++)
                {
                    newPos = IsometricAStar.GetNearbyPositionByDirection(mapId, newPos, cd);
                    if (IsCanMove(mapId, newPos, cfgId)) break;
                }
            }
            return newPos;
        }

        public static void SetRoleMoveSpeed(int guid, float speed)
        {
            if (MapManager.GetTilemapObject<RoleBase>(guid, out RoleBase obj))
            {
                // Sets moveSpeed on the role directly.
                obj.moveSpeed = speed;
            }
        }

        public static void SetTilemapObjectActive(int guid, bool active)
        {
            if (MapManager.GetTilemapObject(guid, out TilemapObject obj))
            {
                // Only deactivates the GameObject; the object stays registered under its guid.
                obj.gameObject.SetActive(active);
            }
        }

        public static void SetLockPlaceObject(int guid, bool bLock)
        {
            if (MapManager.GetTilemapObject<PlaceObject>(guid, out PlaceObject obj))
            {
                obj.isLocking = bLock;
            }
        }

        public static bool IsNearbyPosition(Vector3Int spos, Vector3Int tpos, int radius, int countType = 0)
        {
            // The radius is inclusive: a distance equal to radius counts as nearby.
            return CountDistance(spos, tpos, countType) <= radius;
        }

        /// <summary>
        /// z is ignored. HValueType.ManhattanDistance sums the axes and any other countType takes
        /// the larger axis. Example: dx 3 and dy 4 give 7 or 4.
        /// </summary>
        public static int CountDistance(Vector3Int spos, Vector3Int tpos, int countType = 0)
        {
            var x = Mathf.Abs(tpos.x - spos.x);
            var y = Mathf.Abs(tpos.y - spos.y);
            if (countType == (int)HValueType.ManhattanDistance)
            {
                return x + y;
            }
            else
            {
                return Mathf.Max(x, y);
            }
        }

        public static bool IsCanMoveTo(int mapId, Vector3Int bpos, Vector3Int epos, int cfgId = -1)
        {
            // Runs a full A* search on every call, so findPathLimit also caps it.
            var path = IsometricAStar.FindPath(mapId, bpos, epos, cfgId);
            return path != null && path.Count > 0;
        }

        public static Vector3Int FindAPositionCanMoveTo(int mapId, Vector3Int pos, int radius, int cfgId = -1)
        {
            // Candidates are the outer ring at radius around a 1x1 area. The first one reachable
            // by A* from pos is returned in ring order; each candidate costs a separate search,
            // and pos itself is returned when none is reachable.
            var posList = MapManager.GetOuterRing(pos, new Vector2Int(1, 1), radius);
            foreach (var p in posList)
            {
                if (IsCanMoveTo(mapId, pos, p, cfgId))
                {
                    return p;
                }
            }
            return pos;
        }

        public static Vector3Int RandomANearbyPosition(int mapId, Vector3Int pos, int radius, int cfgId = -1)
        {
            var posList = MapManager.GetNearbyPositions(mapId, pos, radius, cfgId);
            if (posList.Count > 0)
            {
                // Unity's int Random.Range excludes the upper bound, so every index from 0 to
                // Count-1 is equally likely.
                var i = Random.Range(0, posList.Count);
                return posList[i];
            }
            return pos;
        }

        public static Vector3Int FindAPosToStand(int mapId, Vector3Int pos, int radius, int cfgId = -1)
        {
            return MapManager.FindAPosToStand(mapId, pos, radius, cfgId);
        }

        public static void SetCameraFollowTarget(int guid)
        {
            // A negative guid clears the follow target. A non-negative guid that does not resolve
            // leaves the current target unchanged.
            if (guid >= 0)
            {
                if (MapManager.GetTilemapObject(guid, out TilemapObject obj))
                {
                    MapManager.GetCamera().GetComponent<IsoCameraControl>().SetFollowTarget(obj.transform);
                }
            }
            else
            {
                MapManager.GetCamera().GetComponent<IsoCameraControl>().SetFollowTarget(null);
            }
        }

        public static int[] GetTilemapObjectByType(Vector3Int center, int type, int radius)
        {
            // Converted to an array of guids.
            var guids = MapManager.GetTilemapObjectByType(center, type, radius);
            return guids.ToArray();
        }

        public static void SetSurfacePartActive(int index, int map, bool isActive)
        {
            MapManager.SetSurfacePartActive(index, map, isActive);
        }

        public static void SetAnimatorInteger(int index, int map, string name, int value)
        {
            MapManager.SetAnimatorInteger(index, map, name, value);
        }

        public static Transform GetTilemapObjectTransform(int guid)
        {
            if (MapManager.GetTilemapObject(guid, out TilemapObject obj))
            {
                return obj.transform;
            }
            else
            {
                return null;
            }
        }

        public static void SetColor(int guid, Color col)
        {
            if (MapManager.GetTilemapObject(guid, out TilemapObject obj))
            {
                // Applies the color at once; SetFadeToColor below tweens it over duration, after
                // delayTime, then invokes callback.
                obj.entity.SetColor(col);
            }
        }

        public static void SetFadeToColor(int guid, Color col, float duration, System.Action callback, float delayTime = 0)
        {
            if (MapManager.GetTilemapObject(guid, out TilemapObject obj))
            {
                obj.entity.FadeToColor(col, duration, callback, delayTime);
            }
        }

        public static bool IsCanShowLinkSlot(int guid)
        {
            if (MapManager.GetTilemapObject<PlaceObject>(guid, out PlaceObject obj))
            {
                return obj.IsCanShowLinkSlot();
            }
            return false;
        }

        public static void ShowShadow(int guid, bool bShow)
        {
            if (MapManager.GetTilemapObject(guid, out TilemapObject obj))
            {
                obj.ShowShadow(bShow);
            }
        }

        // 挂接点位默认ROOT
        public static int PlayEffect(int guid, int effectID, Vector3 offset, bool attach, bool autoRemove)
        {
            // Returns the effect handle from the entity, or -1 when the guid is missing.
            if (MapManager.GetTilemapObject(guid, out TilemapObject obj))
            {
                return obj.entity.PlayEffect(effectID, offset, attach, autoRemove);
            }
            return -1;
        }

        /// <summary>
        /// Attaches at the named hang point with offset and scale. The returned handle is what
        /// RemoveEffectOnActor takes; -1 means the guid is missing.
        /// </summary>
        [APILevel(8, "20230531 zhaolei 宗门实体在指定建筑上播放特效")]
        public static int PlayEffectOnActor(int guid, int effectID, string hangPoint, Vector3 offset, Vector3 scale)
        {
            if (MapManager.GetTilemapObject(guid, out TilemapObject obj))
            {
                return obj.entity.PlayEffectOnActor(effectID, hangPoint, offset, scale);
            }
            return -1;
        }
        
        [APILevel(10, "20230531 zhaolei 宗门实体在指定建筑上播放特效")]
        public static void RemoveEffectOnActor(int guid, int handle)
        {
            if (MapManager.GetTilemapObject(guid, out TilemapObject obj))
            {
                obj.entity.RemoveEffectOnActor(handle);
            }
        }

        public static int PlayEffectByPos(Vector3 pos, int effectID)
        {
            // Spawns through the shared effect manager as Anchored, hidden when particle life ends
            // and loaded at world priority. A false return from PlayEffect gives -1 and the effect
            // object is not touched.
            if (EffectSystem.EffectSystemLocator.effectManager.PlayEffect(
                out EffectSystem.EffectObject effObj,
                effectID,
                (byte)EffectSystem.eEffectFollowType.Anchored,
                0,
                EffectSystem.eParticleLifeEndEvent.HIDE,
                null,
                AssetBundleSystem.Loader.eABLoadPriority.useWorld))
            {
                // Position is set only after a successful spawn, in world space.
                effObj.transform.position = pos;
                return effObj.Handle;
            }
            return -1;
        }

        public static int PlayEffectByParent(Transform parent, int effectID)
        {
            if (EffectSystem.EffectSystemLocator.effectManager.PlayEffect(
                out EffectSystem.EffectObject effObj,
                effectID,
                (byte)EffectSystem.eEffectFollowType.Anchored,
                0,
                EffectSystem.eParticleLifeEndEvent.HIDE,
                null,
                AssetBundleSystem.Loader.eABLoadPriority.useWorld))
            {
                // worldPositionStays false keeps the effect's local position, rotation and scale,
                // so it sits relative to the new parent's pivot.
                effObj.transform.SetParent(parent, false);
                return effObj.Handle;
            }
            return -1;
        }

        public static void PlaySound(int guid, int audioId, float vol, float minDistance, float maxDistance)
        {
            if (MapManager.GetTilemapObject(guid, out TilemapObject obj))
            {
                // Volume and the min/max distances pass through to the entity unchanged.
                obj.entity.PlaySound(audioId, vol, minDistance, maxDistance);
            }
        }

        public static void StopSound(int guid)
        {
            if (MapManager.GetTilemapObject(guid, out TilemapObject obj))
            {
                obj.entity.StopSound();
            }
        }

        public static int[] GetNearbyPlaceObject(int guid, int type, int range)
        {
            // Null when the guid is missing or not a PlaceObject; otherwise the guids MapManager
            // finds in range, as an array.
            if (MapManager.GetTilemapObject<PlaceObject>(guid, out PlaceObject obj))
            {
                return MapManager.GetNearbyPlaceObject(obj, type, range).ToArray();
            }
            return null;
        }

        public static int GetCoverObjectByPos(int mapId, Vector3Int pos)
        {
            return MapManager.GetCoverObjectByPos(mapId, pos);
        }

        public static List<Vector3Int> FilterPosByCoverType(int mapId, List<Vector3Int> posArr, int[] ctArr)
        {
            return MapManager.FilterPosByCoverType(mapId, posArr, ctArr);
        }

        public static List<Vector3Int> GetPlaceObjectNearbySpace(int guid, int range, int cfgId = -1)
        {
            // Null when the guid does not resolve to a PlaceObject.
            if (MapManager.GetTilemapObject(guid, out PlaceObject obj))
            {
                return MapManager.GetPlaceObjectNearbySpace(obj, range, cfgId);
            }
            return null;
        }

        public static void TowardToTarget(int guid, int targetId, bool reverse = false)
        {
            // Both guids must resolve; otherwise nothing turns.
            if (MapManager.GetTilemapObject(guid, out TilemapObject obj) &&
                MapManager.GetTilemapObject(targetId, out TilemapObject tobj))
            {
                obj.TowardToTarget(tobj, reverse);
            }
        }

        public static void TowardToPosition(int mapId, int guid, Vector3Int pos, bool reverse = false)
        {
            if (MapManager.GetTilemapObject(guid, out TilemapObject obj))
            {
                // The target cell is converted to a world-space center on layer 0 before turning.
                Vector3 cpos = MapManager.GetCellCenterWorld(mapId, pos, 0);
                obj.TowardToPosition(cpos, reverse);
            }
        }

        public static void SetObjectDisplay(int otype, bool bShow)
        {
            MapManager.SetObjectDisplay(otype, bShow);
        }

        public static void ChangeSlotDisplay(int guid, string targetSlotName, string slotName, int id)
        {
            if (MapManager.GetTilemapObject(guid, out TilemapObject obj))
            {
                // Both slot names and the id go to the object unchanged.
                obj.ChangeSlotDisplay(targetSlotName, slotName, id);
            }
        }

        public static Vector3 GetObjectHeadOffset(int guid)
        {
            if (MapManager.GetTilemapObject(guid, out TilemapObject obj))
            {
                return obj.GetObjectHeadOffset();
            }
            return default(Vector3);
        }

        public static Vector3 GetObjectBottomOffset(int guid)
        {
            if (MapManager.GetTilemapObject(guid, out TilemapObject obj))
            {
                return obj.GetObjectBottomOffset();
            }
            return default(Vector3);
        }

        // type 1:坐标距离  2:实际解锁地块带坐标距离
        public static float CountPositionDistance(int mapId, Vector3Int pos1, Vector3Int pos2, int type)
        {
            switch (type)
            {
                // Grid distance including z: (0,0,0) to (3,4,0) gives 5.
                case 1:
                    return (pos2 - pos1).magnitude;
                // World distance between the two cells' centers on layer 0, so it reflects the
                // rendered isometric layout rather than cell counts.
                case 2:
                    Vector3 orign = MapManager.GetCellCenterWorld(mapId, pos1, 0);
                    return (MapManager.GetCellCenterWorld(mapId, pos2, 0) - orign).magnitude;
            }
            // Any other type returns 0.
            return 0;
        }

        /// <summary>
        /// Linear scan returning the guid at the smallest CountDistance; ties keep the earlier
        /// target and 0 comes back when no target resolves. Example: targets [7, 9] at distances 4
        /// and 2 return 9.
        /// </summary>
        public static int GetNearestEntity(int mapId, Vector3Int pos, int[] targets, int countType = 0)
        {
            int distance = int.MaxValue;
            int guid = 0;
            int len = targets.Length;
            for (int i = 0; i < len; i++)
            {
                int id = targets[i];
                if (MapManager.GetTilemapObject(id, out TilemapObject entity))
                {
                    Vector3Int centerPos;
                    // An object on another map is placed into this map's grid through its world
                    // position on layer 0, so its distance is measured in the caller's cells.
                    if (mapId != entity.mapId)
                    {
                        centerPos = MapManager.WorldPointToCell(mapId, entity.transform.position, 0);
                    }
                    else
                    {
                        centerPos = entity.position;
                    }
                    int d = CountDistance(pos, centerPos, countType);
                    if (d < distance)
                    {
                        distance = d;
                        guid = id;
                    }
                }
            }
            return guid;
        }

        public static void SetCellColorInArea(int mapId, int areaId, Color color, int layer)
        {
            MapManager.SetCellColorInArea(mapId, areaId, color, layer);
        }
        
        public static void SetMapCellStyle(int layer, int[] datas)
        {
            MapManager.SetMapCellStyle(layer, datas);
        }

        public static int[] GetMapCellStyle(int layer, List<Vector3Int> posList)
        {
            return MapManager.GetMapCellStyle(layer, posList);
        }

        public static void ClearMapCellStyle(int layer)
        {
            MapManager.ClearMapCellStyle(layer);
        }

        public static void CopyStyleDataTo(List<Vector3Int> posList, int slayer, int dlayer)
        {
            // Copies style data for the listed cells from layer slayer to layer dlayer.
            MapManager.CopyStyleDataTo(posList, slayer, dlayer);
        }

        public static bool FindAndMoveToPlacePos(int guid, Vector3Int pos, int depth, bool needRoad, int cfgId = -1)
        {
            if (MapManager.GetTilemapObject(guid, out TilemapObject obj))
            {
                // A depth of 0 or less falls back to MapManager.setting.searchPlacePosExtent.
                return MapManager.FindAndMoveToPlacePos(obj, pos, depth > 0 ? depth : MapManager.setting.searchPlacePosExtent, needRoad, cfgId);
            }
            return false;
        }

        public static void SetRoadStyleLayer(int style, int layer)
        {
            MapManager.SetRoadStyleLayer(style, layer);
        }

        // Ptype 1:排除墙体坐标格 2:排除道路坐标格
        public static int[] WeedOutPathCell(int mapId, List<Vector3Int> path, int ptype)
        {
            // Any ptype other than 1 or 2 returns null.
            if (ptype == 1)
            {
                return MapManager.WeedOutWallCell(mapId, path);
            }
            else if (ptype == 2)
            {
                return MapManager.WeedOutRoadCell(mapId, path);
            }
            return null;
        }

        public static Vector3Int GetAPosCanPutDownInLayoutBuilding(int guid, int cfgId)
        {
            // Requires a LayoutBuilding; otherwise (0,0,0).
            if (MapManager.GetTilemapObject(guid, out LayoutBuilding obj))
            {
                return obj.GetAPosCanPutDown(cfgId);
            }
            return default(Vector3Int);
        }

        public static void AddMemberToLayoutBuilding(int guid, int targetId)
        {
            // The container must be a LayoutBuilding, while the member can be any TilemapObject;
            // both guids must resolve.
            if (MapManager.GetTilemapObject(guid, out LayoutBuilding obj) &&
                MapManager.GetTilemapObject(targetId, out TilemapObject gobj))
            {
                obj.AddMember(gobj);
            }
        }

        public static void RemoveMemberFormLayoutBuilding(int guid, int targetId)
        {
            if (MapManager.GetTilemapObject(guid, out LayoutBuilding obj))
            {
                // Removes by guid, so the member does not have to resolve itself.
                obj.RemoveMember(targetId);
            }
        }

        public static int AddDecorationToLayoutBuilding(int guid, int id, Vector3Int pos)
        {
            if (MapManager.GetTilemapObject(guid, out LayoutBuilding obj))
            {
                // Returns the decoration id from AddDecoration, which
                // RemoveDecorationFormLayoutBuilding takes; -1 means a missing building.
                return obj.AddDecoration(id, pos);
            }
            return -1;
        }

        public static void RemoveDecorationFormLayoutBuilding(int guid, int deId)
        {
            if (MapManager.GetTilemapObject(guid, out LayoutBuilding obj))
            {
                obj.RemoveDecoration(deId);
            }
        }

        public static int[] GetLayoutBuildingMembersGUID(int guid, int type)
        {
            if (MapManager.GetTilemapObject(guid, out LayoutBuilding obj))
            {
                // Null for a missing building.
                return obj.GetMembersGUID(type).ToArray();
            }
            return null;
        }

        public static int[] GetObjectInRange(Vector3Int spos, Vector3Int epos, int type)
        {
            return MapManager.GetObjectInRange(spos, epos, type).ToArray();
        }

        public static List<int> GetObjectByPos(Vector3Int pos, int type)
        {
            return MapManager.GetObjectByPos(pos, type);
        }

        public static int[] GetObjectPosInfo(int guid)
        {
            if (MapManager.GetTilemapObject(guid, out TilemapObject obj))
            {
                // Five ints: cell x, y, z, then the area's x and y size.
                return new int[] { obj.position.x, obj.position.y, obj.position.z, obj.area.x, obj.area.y };
            }
            return null;
        }

        /// <summary>
        /// Sorts the caller's list in place by squared grid distance, z included, and returns the
        /// closest. Example: object at (0,0,0) and list (3,0,0), (1,1,0) give 9 and 2, so (1,1,0)
        /// comes first. A missing guid leaves the list unsorted and returns its first element. The
        /// list must not be empty.
        /// </summary>
        public static Vector3Int GetTheNearestPosInList(int guid, List<Vector3Int> posList)
        {
            if (MapManager.GetTilemapObject(guid, out TilemapObject obj))
            {
                Vector3Int pos = obj.position;
                posList.Sort((Vector3Int a, Vector3Int b) =>
                 {
                     int d1 = (a - pos).sqrMagnitude;
                     int d2 = (b - pos).sqrMagnitude;
                     if (d1 > d2)
                     {
                         return 1;
                     }
                     else if (d1 < d2)
                     {
                         return -1;
                     }
                     return 0;
                 });
            }
            return posList[0];
        }

        public static int GetObjectMapID(int guid)
        {
            if (MapManager.GetTilemapObject(guid, out TilemapObject obj))
            {
                return obj.mapId;
            }
            return -1;
        }

        public static void SetObjectMapID(int guid, int mapId)
        {
            if (MapManager.GetTilemapObject(guid, out TilemapObject obj))
            {
                // ResetMapID runs on the object itself.
                obj.ResetMapID(mapId);
            }
        }

        public static int[] GetBenefitBuildingList(int guid)
        {
            if (MapManager.GetTilemapObject(guid, out PlaceObject obj))
            {
                return MapManager.GetBenefitBuildingList(obj);
            }
            return null;
        }

        public static Component GetPartComponent(int mapId, int index, string name)
        {
            return MapManager.GetPartComponent(mapId, index, name);
        }

        // layer协定为0
        public static bool IsInNullCell(int guid, int layer = 0)
        {
            // Uses the transform's world position converted to a cell rather than the logical
            // position, so it reflects where the object is drawn; false for a missing guid.
            if (MapManager.GetTilemapObject(guid, out TilemapObject obj))
            {
                var pos = MapManager.WorldPointToCell(obj.mapId, obj.transform.position, layer);
                return MapManager.IsNullCell(obj.mapId, pos);
            }
            return false;
        }

        public static int[] GetObjectRectInMap(int guid)
        {
            if (MapManager.GetTilemapObject(guid, out TilemapObject obj))
            {
                // The rect from GetRect, as an int array.
                return obj.GetRect().ToArray();
            }
            return null;
        }

        public static bool IsAreaUnlock(int mapId, int areaId)
        {
            return MapManager.IsAreaUnlock(mapId, areaId);
        }

        public static List<Vector3Int> GetMapAreaPosByConfig(int mapId, int areaId, int cfg = -1, int ctype = 1)
        {
            List<Vector3Int> posList = new List<Vector3Int>();
            // Filters the area's cells in the order GetAreaDatas returns them; cfg goes to each
            // check unchanged.
            var datas = MapManager.GetAreaDatas(mapId, areaId);
            // ctype 1 keeps placeable cells, 2 walkable ones and 3 drawable ones; any other value
            // returns an empty list.
            switch (ctype)
            {
                // 建造
                case 1:
                    foreach (var d in datas)
                    {
                        if (MapManager.IsPosCanPlace(mapId, d.position, cfg))
                        {
                            posList.Add(d.position);
                        }
                    }
                    break;
                // 行走
                case 2:
                    foreach (var d in datas)
                    {
                        if (MapManager.IsCanMove(mapId, d.position, cfg))
                        {
                            posList.Add(d.position);
                        }
                    }
                    break;
                // 绘制
                case 3:
                    foreach (var d in datas)
                    {
                        if (MapManager.IsCanDraw(mapId, d.position, cfg))
                        {
                            posList.Add(d.position);
                        }
                    }
                    break;
            }
            return posList;
        }

        public static void SetObjectPlaceCheckID(int guid, int id)
        {
            if (MapManager.GetTilemapObject(guid, out PlaceObject obj))
            {
                obj.placeCheckID = id;
            }
        }

        public static void SetCellCheckFunction(System.Func<int, int, string, bool> func)
        {
            // A static field shared by every GameCellData; each call replaces the previous
            // callback.
            GameCellData.checkCallback = func;
        }

        [APILevel(33, "2024.1.3 陈晓 地表检测替换函数")]
        public static void ReplaceCellCheckFunction(LuaFunction func)
        {
            // The function and isReplaceCheckFunc are set together, so the flag is true exactly
            // when a replacement is installed; null restores the flag to false.
            if (func != null)
            {
                GameCellData.mapCellCheckFunc = func;
                GameCellData.isReplaceCheckFunc = true;
            }
            else
            {
                GameCellData.mapCellCheckFunc = null;
                GameCellData.isReplaceCheckFunc = false;
            }
        }

        /// <summary>
        /// Always passes state 1; SetCellCoverTypeInAreaEx lets the caller choose the state.
        /// </summary>
        [APILevel(19, "2023.10.28 陈晓 修改区域覆盖数据")]
        public static void SetCellCoverTypeInArea(int mapId, int areaId, int ctype)
        {
            MapManager.SetCellCoverTypeInArea(mapId, areaId, ctype, 1);
        }

        [APILevel(33, "2024.1.3 陈晓 地表状态设置扩展")]
        public static void SetCellCoverTypeInAreaEx(int mapId, int areaId, int ctype, int state)
        {
            MapManager.SetCellCoverTypeInArea(mapId, areaId, ctype, state);
        }

        /// <summary>
        /// Same as the area version with a rectangle from spos to epos and state fixed at 1.
        /// </summary>
        [APILevel(19, "2023.10.28 陈晓 修改范围覆盖数据")]
        public static void SetCellsCoverTypeInRange(int mapId, Vector3Int spos, Vector3Int epos, int ctype)
        {
            MapManager.SetCellsCoverTypeInRange(mapId, spos, epos, ctype, 1);
        }

        [APILevel(33, "2024.1.3 陈晓 地表状态设置扩展")]
        public static void SetCellsCoverTypeInRangeEx(int mapId, Vector3Int spos, Vector3Int epos, int ctype, int state)
        {
            MapManager.SetCellsCoverTypeInRange(mapId, spos, epos, ctype, state);
        }

        /// <summary>
        /// Delegates to the Ex variant with state 1.
        /// </summary>
        [APILevel(29, "2023.12.25 陈晓 按输入坐标修改覆盖数据")]
        public static void SetCellCoverTypeByPosList(int mapId, int[] posArr, int ctype)
        {
            SetCellCoverTypeByPosListEx(mapId, posArr, ctype, 1);
        }

        [APILevel(33, "2024.1.3 陈晓 地表状态设置扩展")]
        public static void SetCellCoverTypeByPosListEx(int mapId, int[] posArr, int ctype, int state)
        {
            var posList = new List<Vector3Int>();
            // Reads flat x, y, z triples; integer division drops one or two trailing values.
            // Example: a length-7 array yields two positions, from indices 0–2 and 3–5.
            int len = posArr.Length / 3;
            for (int i = 0; i < len; i++)
            {
                int p = i * 3;
                posList.Add(new Vector3Int(posArr[p], posArr[p+1], posArr[p+2]));
            }
            MapManager.SetCellCoverTypeByPosList(mapId, posList, ctype, state);
        }

        /// <summary>
        /// Writes the field only; SetPlaceObjectLayer also refreshes cover checks.
        /// </summary>
        [APILevel(33, "2024.1.3 陈晓 设置对象的层属性")]
        public static void SetTilemapObjectLayer(int guid, int layer)
        {
            if (MapManager.GetTilemapObject(guid, out TilemapObject obj))
            {
                obj.layer = layer;
            }
        }

        [APILevel(40, "2024.1.19 陈晓 设置放置对象的层属性")]
        public static void SetPlaceObjectLayer(int guid, int layer)
        {
            if (MapManager.GetTilemapObject(guid, out PlaceObject obj))
            {
                obj.layer = layer;
                // Rebuilds the object's cover-check entries so later cell checks see the new
                // layer.
                MapManager.UpdateCellCoverCheckListByObject(obj);
            }
        }

        /// <summary>
        /// Turning the check off leaves the stored begin and end positions as they were; turning it
        /// on overwrites both, with the origin by default.
        /// </summary>
        [APILevel(36, "2024.1.8 陈晓 设置一个检测范围")]
        public static void SetCellCheckRange(bool bActive, Vector3Int spos = default(Vector3Int), Vector3Int epos = default(Vector3Int))
        {
            MapManager.bCheckRangeCell = bActive;
            if (bActive)
            {
                MapManager.cellCheckRangeBeginPos = spos;
                MapManager.cellCheckRangeEndPos = epos;
            }
        }

        [APILevel(36, "2024.1.9 陈晓 设置角色移动参数")]
        public static void SetRoleMoveArgs(int guid, int[] args)
        {
            // The args array goes to the role unchanged.
            if (MapManager.GetTilemapObject(guid, out RoleBase role))
            {
                role.SetMoveArgs(args);
            }
        }

        [APILevel(36, "2024.1.9 陈晓 使用路径执行角色移动")]
        public static void MoveToPositionEx(int guid, List<Vector3Int> path, LuaFunction callback, LuaFunction stepCB, float speed = 0, int config = -1)
        {
            // Takes a ready path instead of a target cell; a missing role makes it a no-op.
            if (MapManager.GetTilemapObject(guid, out RoleBase role))
            {
                role.MoveToPositionEx(path, callback, stepCB, speed, config);
            }
        }

        [APILevel(37, "2024.1.10 陈晓 设置对象点击检测激活")]
        public static void SetTilemapObjectClickActive(int guid, bool bActive)
        {
            if (MapManager.GetTilemapObject(guid, out TilemapObject obj))
            {
                // Ray hits are switched on the entity. Only a BuildingObject also gets area clicks
                // toggled, since the as-cast is null for other types.
                obj.entity.EnableRayHit(bActive);
                var buildObj = obj as BuildingObject;
                if (buildObj != null)
                {
                    buildObj.EnableAreaClick(bActive);
                }
            }
        }

        [APILevel(40, "2024.1.19 陈晓 设置建筑覆盖")]
        public static void SetPlaceObjectCover(int guid, bool bActive)
        {
            if (MapManager.GetTilemapObject(guid, out PlaceObject obj))
            {
                MapManager.SetPlaceObjectCover(obj, bActive);
            }
        }

        [APILevel(52, "2024.3.14 陈晓 设置寻路查找限制")]
        public static void SetFindPathLimit(int limit)
        {
            // A static limit shared by every IsometricAStar search, including FindPath,
            // IsCanMoveTo and FindAPositionCanMoveTo.
            IsometricAStar.findPathLimit = limit;
        }

        [APILevel(70, "2024.3.29 陈晓 通过类型数组获取对象实体ID")]
        public static int[] GetAllTilemapObjectGUIDByTypeArray(int[] typeArray)
        {
            // A null array means every registered object: all keys of MapManager.TilemapObjects.
            if (typeArray == null)
            {
                return MapManager.TilemapObjects.Keys.ToArray();
            }
            var guids = MapManager.GetAllTilemapObjectGUIDByTypeArray(typeArray);
            return guids.ToArray();
        }

        [APILevel(70, "2024.3.29 陈晓 批量设置实体动画冻结")]
        public static void SetFreezeAnimationByTypeArray(int[] typeArray, bool freeze)
        {
            // A null array freezes or unfreezes every registered object; otherwise only objects
            // matching the listed types.
            if (typeArray == null)
            {
                foreach (var obj in MapManager.TilemapObjects.Values)
                {
                    obj.entity.SetFreezeAnimation(freeze);
                }
                return;
            }
            var guids = MapManager.GetAllTilemapObjectByTypeArray(typeArray);
            foreach (var obj in guids)
            {
                obj.entity.SetFreezeAnimation(freeze);
            }
        }
    }
}
