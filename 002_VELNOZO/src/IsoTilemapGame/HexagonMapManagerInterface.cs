/*
 * Exposes the hex map system as static calls that take plain ints, floats and world-space vectors,
 * convert them, and forward each one to the single HexagonMapManager instance. Integer layer
 * arguments are cast to HexMapLayer, and most world positions are floored to cell coordinates with
 * Vector3Int.FloorToInt before they reach the manager. A few calls do some work of their own
 * first: the camera drag translation, hex colour parsing, the batched colour loop and Color
 * construction. Vector3IntExtensions holds a process-wide switch, set through SetUseFixVector,
 * that decides whether its two coordinate conversions shift x by a row-dependent amount or return
 * the input unchanged.
 */
using System;
using System.Collections.Generic;
using Common;
using DG.Tweening;
using EntitySystem;
using Helpers;
using UnityEngine;

namespace IsoTilemapGame
{
    #region 工具
    /// <summary>
    /// Converts cell coordinates between two x conventions by shifting x by half the row index y,
    /// rounded away from zero. Because y and z pass through unchanged, the two methods undo each
    /// other.
    /// </summary>
    public static class Vector3IntExtensions
    {
        /// <summary>
        /// Static and shared by every caller; when false, both conversions return their input as
        /// is. It is changed through HexagonMapManagerInterface.SetUseFixVector.
        /// </summary>
        public static bool isFixVector = true;

        /// <summary>
        /// Adds (y + y % 2) / 2 to x. C# remainder keeps the sign of y, so y = 3 gives (3 + 1) / 2
        /// = 2, y = 4 gives 2, and y = -3 gives (-3 - 1) / 2 = -2. For example, cell (1, 3, 0)
        /// becomes (3, 3, 0).
        /// </summary>
        public static Vector3Int ToHexagonalFixVector(this Vector3Int vector3Int)
        {
            if (isFixVector)
            {
                return new Vector3Int(vector3Int.x + (vector3Int.y + vector3Int.y % 2) / 2, vector3Int.y,
                    vector3Int.z);
            }

            return vector3Int;
        }

        /// <summary>
        /// Subtracts exactly the amount ToHexagonalFixVector adds, since y is left unchanged, so
        /// (3, 3, 0) returns to (1, 3, 0).
        /// </summary>
        public static Vector3Int ToHexagonalOriVector(this Vector3Int vector3Int)
        {
            if (isFixVector)
            {
                return new Vector3Int(vector3Int.x - (vector3Int.y + vector3Int.y % 2) / 2, vector3Int.y,
                    vector3Int.z);
            }

            return vector3Int;
        }
    }

    /// <summary>
    /// 对外接口
    /// </summary>
    public static class HexagonMapManagerInterface
    {
        public static void SetUseFixVector(bool isUse) {
            // The switch is static, so this affects every later conversion in the process, not
            // only this caller's.
            Vector3IntExtensions.isFixVector = isUse;
        }
        #region 地图场景加载
        public static void LoadMap(string abName, string assetName, Action callback,bool syncAsset = true)
        {
            HexagonMapManager.Instance().LoadMap(abName, assetName, callback,syncAsset);
        }
        /// <summary> 加载地图场景存档Ab</summary>
        public static void LoadStage(string abName)
        {
            HexagonMapManager.Instance().LoadStage(abName);
        }
        public static void InitMap()
        {
            HexagonMapManager.Instance().InitMap();
        }
        /// <summary> 清除地图ab</summary>
        public static void ClearMapAsset()
        {
            HexagonMapManager.Instance().ClearMapAsset();
        }
        #endregion

        #region 地图绘制和擦除
        /// <summary> 加载图片资源</summary>
        public static void LoadTile(string abName, string assetName, Action callback,bool syncAsset = true)
        {
            HexagonMapManager.Instance().LoadTile(abName, assetName, callback,syncAsset);
        }

        /// <summary>绘制一个格子</summary>
        /// <args>pos world坐标</args>
        /// <args>groupid Tile用的切片</args>
        /// <args>configid TileData的切片</args>
        public static void Paint(Vector3 pos, int groupid, int configid, int layer,float heightOffset)
        {
            // The world position is floored to a cell, so (2.7, -0.2, 0) paints cell (2, -1, 0);
            // the layer int is cast straight to HexMapLayer without a range check.
            HexagonMapManager.Instance().Paint(Vector3ToVector3Int(pos), groupid, configid,(HexMapLayer) layer ,heightOffset);
        }
        /// <summary>批量绘制格子</summary>
        /// <args>pos world坐标</args>
        /// <args>groupid Tile用的切片</args>
        /// <args>configid TileData的切片</args>
        public static void Paint(Vector3Int[] pos, int groupid, int configid, int layer, float heightOffset)
        {
            // Unlike the single-cell overload, these positions are already cell coordinates and
            // are passed on without flooring.
            HexagonMapManager.Instance().Paint(pos, groupid, configid, (HexMapLayer) layer, heightOffset);
        }
        

        /// <summary> 擦除一个格子 </summary>
        /// <args>pos 世界坐标</args>
        public static void Erase(Vector3 pos,int layer)
        {
            // Floors the world position to a cell the same way the single-cell Paint does, then
            // erases on the cast layer.
            HexagonMapManager.Instance().Erase(Vector3ToVector3Int(pos),(HexMapLayer) layer);
        }
        /// <summary>批量擦除格子</summary>
        public static void Erase(Vector3Int[] pos,int layer)
        {
            HexagonMapManager.Instance().Erase(pos,(HexMapLayer) layer);
        }
        
        /// <summary>清空某层地图格子</summary>
        public static void ClearMap(int layer)
        {
            HexagonMapManager.Instance().ClearMap((HexMapLayer) layer);
        }

        #endregion

        #region 实体对象
        /// <summary>创建角色</summary>
        public static int CreateRole(int modelId, int[] components, string sortingLayer, float scale = 0.4f)
        {
            return HexagonMapManager.Instance().CreateRole(modelId, components, sortingLayer, scale);
        }
        /// <summary>在地图中创建对象</summary>
        public static void CreateObjectInMap(int guid,string abName, string assetName, Vector3Int pos, int layer, bool syncAsset = true)
        {
            // Here the caller supplies the guid, whereas CreateRole returns an int from the
            // manager.
            HexagonMapManager.Instance().CreateObjectInMap(guid,abName,assetName,pos,(HexMapLayer) layer,syncAsset);
        }
        public static void RemoveTilemapObject(int guid)
        {
            HexagonMapManager.Instance().RemoveTilemapObject(guid);
        }
        /// <summary>获取路径</summary>
        public static List<Vector3> GetMovePath(Vector3 beginpos, Vector3 endpos,int steps, int mapLayer)
        {
            // Both endpoints are floored to cells before the manager searches; steps and the cast
            // layer are passed through unchanged.
            return HexagonMapManager.Instance().GetMovePath(Vector3ToVector3Int(beginpos),Vector3ToVector3Int(endpos),steps,(HexMapLayer)mapLayer);
        }
        /// <summary>播放移动动画</summary>
        public static Sequence PlayMoveTo(int GUID, Vector3[] path,int perSteps, Action callback,Action<Vector3, int> pointCallBack, int mapLayer, Action<Vector3> beginCallBack, Action<Vector3> prepareCallBack)
        {
            // Returns the DOTween Sequence the manager builds, so the caller can also control the
            // tween directly.
            return HexagonMapManager.Instance().PlayMoveTo(GUID,path,perSteps, callback,pointCallBack, (HexMapLayer) mapLayer, beginCallBack, prepareCallBack);
        }
        public static void ResumeMove(int GUID)
        {
            // Pause, resume and stop are keyed by the same GUID that PlayMoveTo was given.
            HexagonMapManager.Instance().ResumeMove(GUID);
        }
        public static void PauseMove(int GUID)
        {
            HexagonMapManager.Instance().PauseMove(GUID);
        }
        public static void StopMove(int GUID)
        {
            HexagonMapManager.Instance().StopMove(GUID);
        }

        #endregion

        #region  相机
        public static void SetCameraSize(float size)
        {
            HexagonMapManager.Instance().SetCameraSize(size);
        }

        public static void SetCameraTranslate(Vector3 bpos,Vector2 spos,Vector2 epos)
        {
            // Places the camera at bpos, shifted by the world-space distance between the two
            // screen points and opposite to the move from spos to epos. Example: if epos maps 2
            // units right of spos, the camera ends 2 units left of bpos, so the scene appears to
            // follow the pointer.
            var c = HexagonMapManager.Instance().GetCamera();
            // Both screen points are converted through the same camera before its position
            // changes.
            var e = c.ScreenToWorldPoint(epos);
            var s = c.ScreenToWorldPoint(spos);

            c.transform.position = bpos-e+s;
            // Called after the new position is written, so the manager's check sees the moved
            // camera.
            HexagonMapManager.Instance().CheckCameraPosition();
        }

        public static void SetCameraFocusEntity(int GUID, Action callback, float moveSpeed = 2)
        {
            HexagonMapManager.Instance().SetCameraFocusEntity(GUID, callback, moveSpeed);
        }
        public static void SetCameraPosition(Vector3 targetPositon, Action callback,bool isTween = true, float moveSpeed = 2)
        {
            HexagonMapManager.Instance().SetCameraPosition(targetPositon, callback,isTween, moveSpeed);
        }
        /// <summary>通过路径设置相机</summary>
        public static void SetCameraPositionByPath(Vector3[] pathArray, Action callback, float moveSpeed = 2)
        {
            // Uses the manager's SetCameraPosition overload that takes a path array rather than a
            // single target.
            HexagonMapManager.Instance().SetCameraPosition(pathArray, callback, moveSpeed);
        }

        public static void StopCameraMove()
        {
            HexagonMapManager.Instance().StopCameraMove();
        }
        public static void SetCameraStop(bool complete = false)
        {
            HexagonMapManager.Instance().SetCameraStop(complete);
        }

        #endregion

        #region 位置相关

        /// <summary> 屏幕坐标转世界坐标</summary>
        public static Vector3 ScreenToWorldPoint(Vector3 point)
        {
            // Uses the manager's main camera, the same one GetMainCameratransform returns, not the
            // background camera.
            return HexagonMapManager.Instance().GetCamera().ScreenToWorldPoint(point);
        }
        /// <summary> 世界坐标转屏幕坐标</summary>
        public static Vector3 WorldToScreenPoint(Vector3 point)
        {
            return HexagonMapManager.Instance().GetCamera().WorldToScreenPoint(point);
        }
        /// <summary> 取得某个世界坐标的中心偏移 </summary>
        /// <args>mapLayer 刷地图层</args>
        public static Vector3 GetCellCenterWorld(Vector3 point, int mapLayer, bool notAddOffset = true)
        {
            // The point is floored before the lookup, so (3.9, 1.2, 0) and (3.0, 1.0, 0) both ask
            // for cell (3, 1, 0).
            return HexagonMapManager.Instance().GetCellCenterWorld(Vector3Int.FloorToInt(point),(HexMapLayer)mapLayer, notAddOffset);
        }
        /// <summary> 屏幕坐标转Cell坐标</summary>
        public static Vector3Int ScreenPointToCell(Vector3 pos, int z, int layer)
        {
            return HexagonMapManager.Instance().ScreenPointToCell(pos, z, (HexMapLayer) layer);
        }
        /// <summary> 世界坐标转格子坐标</summary>
        public static Vector3Int WorldPointToCell(Vector3 pos, int z, int layer)
        {
            return HexagonMapManager.Instance().WorldPointToCell(pos, z, (HexMapLayer) layer);
        }

        /// <summary>Vector3转Vector3Int</summary>
        public static Vector3Int Vector3ToVector3Int(Vector3 pos){
            // Floors each component, so negative fractions move down: -0.5 becomes -1, not 0.
            return Vector3Int.FloorToInt(pos);
        }
        /// <summary>Vector3Int转Vector3</summary>
        public static Vector3 Vector3IntToVector3(Vector3Int pos){
            return new Vector3(pos.x,pos.y,pos.z);
        }

        /// <summary> 格子是否可移动</summary>
        public static bool IsCanMove(Vector3 pos)
        {
            return HexagonMapManager.Instance().IsCanMove(Vector3Int.FloorToInt(pos));
        }

        /// <summary> 设置角色位置</summary>
        public static void SetPosition(int GUID, Vector3 pos, int mapLayer = 2)
        {
            HexagonMapManager.Instance().SetPosition(GUID, Vector3ToVector3Int(pos), (HexMapLayer) mapLayer);
        }

        #endregion

        #region 画布相关

        /// <summary>设置画布颜色</summary>
        public static void SetCameraBackgroudColor(string hexColor)
        {
            // The hex string is parsed by ColorHelper and applied to the background camera, not
            // the main map camera.
            Color col = ColorHelper.HexToColor(hexColor);
            HexagonMapManager.Instance().GetBgCamera().backgroundColor = col;
        }
        public static Transform GetMainCameratransform()
        {
            return HexagonMapManager.Instance().GetCamera().transform;
        }
        public static Transform GetBgCameratransform()
        {
            return HexagonMapManager.Instance().GetBgCamera().transform;
        }
        /// <summary>设置缩放大小</summary>
        public static void SetScale(int GUID, Vector3 scale)
        {
            HexagonMapManager.Instance().SetScale(GUID, scale);
        }
        
        /// <summary>获取角色</summary>
        public static Entity GetRole(int GUID)
        {
            return HexagonMapManager.Instance().GetRole(GUID);
        }

        public static void SetRoleSprite(int GUID,string abName, string assetName, float offsetX = 0, float offsetY = 0)
        {
            HexagonMapManager.Instance().SetRoleSprite(GUID, abName, assetName, offsetX, offsetY);
        }

        /// <summary>设置地图边界</summary>
        public static void SetMapBorder(float left, float bottom, float right, float top, float cameraPosX, float cameraPosY, float angle)
        {
            HexagonMapManager.Instance().SetMapBorder(left,bottom,right,top,cameraPosX,cameraPosY,angle);
        }

        /// <summary>可滑动镜头的范围 世界坐标系</summary>
        public static void SetMoveCameraBorder(float left, float bottom, float right, float top)
        {
           HexagonMapManager.Instance().SetMoveCameraBorder(left,bottom,right,top);
        }

        #endregion

        #region Tilemap相关接口
        public static void SetGridSize(float cellX, float cellY, float cellZ)
        {
            HexagonMapManager.Instance().SetGridSize(cellX,cellY,cellZ);
        }
        /// <summary>
        /// 设置地表一个Tile的颜色
        /// </summary>
        public static void SetTileColor(Vector3 pos, int layer, float r, float g, float b, float a)
        {
            // Builds the Color from the four components, which Unity Color expects in the 0 to 1
            // range, and floors the position to a cell.
            Color c = new Color(r, g, b, a);
            HexagonMapManager.Instance().SetTileColor(Vector3ToVector3Int(pos), c,(HexMapLayer) layer);
        }

        /// <summary>
        /// 取得Tile上面的颜色
        /// </summary>
        public static Color GetTileColor(Vector3Int pos, int layer)
        {
            // Takes cell coordinates directly, unlike SetTileColor, which floors a world position.
            return HexagonMapManager.Instance().GetTileColor(pos, (HexMapLayer)layer);
        }

        /// <summary>
        /// 设置一个格子叠加的颜色
        /// </summary>
        /// <param name="pos">格子坐标</param>
        /// <param name="layer">层级</param>
        /// <param name="color">叠加上去的颜色</param>
        public static void SetTileAddColor(Vector3 pos, Color color,  int layer)
        {
            HexagonMapManager.Instance().SetTileAddColor(Vector3ToVector3Int(pos), color, (HexMapLayer)layer);
        }

        /// <summary>
        /// 批量设置颜色叠加
        /// </summary>
        public static void SetTileAddColorList(Vector3[] pos, Color[] color, int[] layer)
        {
            // Reads color[i] and layer[i] at the same index as pos, so both arrays need at least
            // pos.Length entries. If either is shorter, an IndexOutOfRangeException is thrown
            // partway through, after the earlier cells have already been changed.
            for (int i = 0; i < pos.Length; i++)
            {
                HexagonMapManager.Instance().SetTileAddColor(Vector3ToVector3Int(pos[i]), color[i], (HexMapLayer) layer[i]);
            }
        }

        /// <summary>
        /// 设置一个格子高出地面多少(不会超过最大高度)
        /// </summary>
        /// <param name="pos">格子坐标</param>
        /// <param name="layer">层级</param>
        /// <param name="height">高出地面多少</param>
        public static void SetTileHeight(Vector3Int pos, int layer, float height)
        {
            // The manager's argument order differs from this method's: height comes before the
            // layer.
            HexagonMapManager.Instance().SetTileHeight(pos, height, (HexMapLayer) layer);
        }

        #endregion

        #region 地表高亮显示动画

        public static void RunSurfaceSpriteAnimator(Vector3 pos, int layer, string state, int anilayer, Action action)
        {
            HexagonMapManager.Instance().RunSurfaceSpriteAnimator(Vector3ToVector3Int(pos), (HexMapLayer)layer,state, anilayer, action);
        }

        #endregion

        #region 战争迷雾
        /// <summary>
        /// 创建战争迷雾GameObject
        /// </summary>
        public static int CreateFogObject(int typo, Vector3 pos)
        {
            return HexagonMapManager.Instance().CreateFogObject(typo, pos);
        }

        public static int CreateFogObjectAbName(string abName, string assetName, Vector3 pos, Action<int> callback = null)
        {
            // Delegates to the manager's CreateFogObject overload that loads by bundle and asset
            // name; a null callback is passed on as is.
            return HexagonMapManager.Instance().CreateFogObject(abName, assetName, pos, callback);
        }

        public static GameObject GetFogObject(int guid)
        {
            return HexagonMapManager.Instance().GetFogObject(guid);
        }

        public static void RemoveFogObject(int guid)
        {
            HexagonMapManager.Instance().RemoveFogObject(guid);
        }

        /// <summary>
        /// 播放战争迷雾动画
        /// </summary>
        public static void RunFogObjectAnimator(int guid, string state, int anilayer, Action action)
        {
            HexagonMapManager.Instance().RunFogObjectAnimator(guid, state, anilayer, action);
        }

        /// <summary>
        /// 设置战争迷雾动画器整数值(已弃用 该方法会有GC)
        /// </summary>
        public static void SetFogObjectAnimatorInt(int guid, string keyName, int nstateID)
        {
            // Overload resolution picks the manager's int version here and the float version
            // below, based on the type of nstateID.
            HexagonMapManager.Instance().SetFogObjectAnimator(guid, keyName, nstateID);
        }

        /// <summary>
        /// 设置战争迷雾动画器值 (已弃用 该方法会有GC)
        /// </summary>
        public static void SetFogObjectAnimatorFloat(int guid, string keyName, float nstateID)
        {
            HexagonMapManager.Instance().SetFogObjectAnimator(guid, keyName, nstateID);
        }

        #endregion

        #region 特效接口

        public static void PlayEffect(int effectID, Vector3 position)
        {
            HexagonMapManager.Instance().PlayEffect(effectID, position);
        }

        public static void SetEntityRootActive(bool flag)
        {
            HexagonMapManager.Instance().SetEntityRootActive(flag);
        }

        #endregion

        public static void SetSurfaceAnimatorEnable(Vector3Int pos, HexMapLayer layer, bool enable)
        {
            // Unlike most calls here, this takes a cell position and a HexMapLayer directly, with
            // no conversion.
            HexagonMapManager.Instance().SetSurfaceAnimatorEnable(pos, layer, enable);
        }

        public static void SetFogObjectAnimatorEnable(int guid, bool enable)
        {
            HexagonMapManager.Instance().SetFogObjectAnimatorEnable(guid, enable);
        }
    }
    #endregion
}
