/*
 * Facade singleton that holds the setting plus the scene, entity and camera managers, and forwards
 * most calls to them, many with a _lua twin. InitSettingData must come first: it stores the
 * setting and initializes the scene, then the entities, then the camera. EnterMap then enters the
 * scene, resets the camera to the setting's default position and refreshes the AOI at once.
 * LeaveMap clears the init flag and the entities. Each frame, Update refreshes the camera AOI once
 * the refresh interval has elapsed and the camera reports a change, and it advances camera
 * following. Click queries turn raycast hits into VELNOZOBoxCollider parameters.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using Common;
using LuaInterface;
using System.Linq;
using VELNOZO;

namespace XianJie
{
	public class XianJieSystem : SharedSingletonBehaviour<XianJieSystem>
	{
        [SerializeField]
        protected XJSetting m_setting;
        public XJSetting Setting
        {
            get { return m_setting; }
        }

        //设置相机管理
        [SerializeField]
		protected XJCameraManager cinemaMachine;

        //设置控制管理
        [SerializeField]
        protected XJEntityManager entityManager;

        public XJSceneManager SceneManager
        {
            get { return sceneManager; }
        }

        //设置场景管理
        [SerializeField]
        protected XJSceneManager sceneManager;

       
        [SerializeField]
        public float AOIRefreshInterval = 0.1f;
        /// <summary>
        /// Seconds accumulated toward the next AOI check; InitSettingData sets it back to 0.
        /// </summary>
        private float AOIRefreshCount = 0;

        /// <summary>
        /// Set by InitSettingData and cleared by LeaveMap; OnDrawGizmos does nothing while it is
        /// false.
        /// </summary>
        protected bool isInit = false;

        /// <summary>
        /// Set by BindLuaCallback and possibly null; the zoom events use ?. so, with nothing bound,
        /// they are dropped.
        /// </summary>
        protected LuaFunction luaCallback;

        protected bool m_logicShow = true;
        public bool LogicShow
        {
            get { return m_logicShow;}
        }
        /// <summary>
        /// After storing the flag, this forces a refresh of entities in the current camera AOI rect
        /// with isChangeLOD true, rather than waiting for the camera to change.
        /// </summary>
        public void SetLogicShow(bool logicShow)
        {
            m_logicShow = logicShow;
            this.RefreshAOIEntity(cinemaMachine.RectAOI, true);
        }

        public void SetEntityLogicShow(int key, bool logicShow)
        {
            entityManager.SetEntityLogicShow(key, logicShow);
        }
        public void SetEntityLogicShow_lua(int key, bool logicShow)
        {
            entityManager.SetEntityLogicShow_lua(key, logicShow);
        }

        public void SetEntitysLogicShow(int[] key, bool[] logicShow)
        {
            entityManager.SetEntitysLogicShow(key, logicShow);
        }
        public void SetEntitysLogicShow_lua(int[] key, bool[] logicShow)
        {
            entityManager.SetEntitysLogicShow_lua(key, logicShow);
        }

        public void SetEntityTypeLogicShow_lua(int entityType, bool logicShow)
        {

        }
        public void SetEntityTypesLogicShow_lua(int[] entityType, bool logicShow)
        {

        }

        public bool IsInit
        {
            get { return isInit; }
        }

		/// <summary>
		/// m_setting is assigned before the managers are initialized, so Setting already returns
		/// the new value during their Init calls; ischange is passed unchanged to all three
		/// managers.
		/// </summary>
		public void InitSettingData(XJSetting setting, bool ischange)
        {
            this.m_setting = setting;
            isInit = true;
            AOIRefreshCount = 0;

            sceneManager.Init(setting, ischange);
            entityManager.Init(setting, ischange);
            cinemaMachine.Init(setting, ischange);
        }

		/// <summary>
		/// This reads Setting.defaultPosition, so InitSettingData must have run. RefreshAOI is
		/// called directly so the AOI is correct on entry without waiting for Update's interval or
		/// a camera change.
		/// </summary>
		public void EnterMap(bool ischange)
		{ 
			sceneManager.EnterMap(ischange);
            //设置相机默认位置
		    cinemaMachine.ResetCinema(Setting.defaultPosition);
            RefreshAOI();
        }

        /// <summary>
        /// Only the flag, the scene and the entities are touched here. The camera and the bound Lua
        /// callback stay as they are.
        /// </summary>
        public void LeaveMap(bool ischange)
        {
            isInit = false;
			sceneManager.LeaveMap(ischange);
			entityManager.Clear();
		}

        public void BindLuaCallback(LuaFunction func)
        {
            luaCallback = func;
        }

        public LuaFunction TryGetLuaFunction()
        {
            return luaCallback;
        }

        /// <summary>
        /// Returns true once the accumulated time reaches the interval, and keeps the remainder so
        /// the cadence does not drift. Example with interval 0.1: a count of 0.07 plus a delta of
        /// 0.05 gives 0.12, which returns true and leaves 0.02. A single long frame of 0.25 from 0
        /// also returns true just once and leaves 0.05.
        /// </summary>
        bool CheckAOIInterval(float deltaTime)
        {
            AOIRefreshCount += deltaTime;
            var result = AOIRefreshCount >= AOIRefreshInterval;
            if (result)
            {
                AOIRefreshCount %= AOIRefreshInterval;
            }
            return result;
        }

        /// <summary>
        /// CheckAOIInterval is evaluated first, so the timer advances every frame even while the
        /// camera is still. The &amp;&amp; short-circuit means isCameraChanged is only read on
        /// frames where the interval is due.
        /// </summary>
        private void Update()
        {
            //刷新AOI
            if (CheckAOIInterval(Time.deltaTime) && cinemaMachine.isCameraChanged)
            {
                RefreshAOI();
            }

            // Following is updated every frame, independent of the AOI interval.
            if (cinemaMachine.HasFollowTarget())
            {
                cinemaMachine.UpdateFollowCinema();
            }
        }

		/// <summary>
		/// Both EnterMap and the timed path in Update go through this pair, with ClearViewSign
		/// always run after the refresh.
		/// </summary>
		private void RefreshAOI()
		{
			cinemaMachine.RefreshAOI();
            cinemaMachine.ClearViewSign();
		}

        /// <summary>
        /// 相机移动范围 缩放范围
        /// </summary>
        public void LimitRange(Vector4 move,Vector2 zoom)
        {
            // These values are written straight into the stored setting; nothing is refreshed
            // here.
            m_setting.moveRange = move;
            m_setting.zoomRange = zoom;
        }

        /// <summary>
        /// 相机旋转方式
        /// </summary>
        public void LimitDeflectionAngle(Vector2 param)
        {
            m_setting.deflectionAngle = param;
        }


        public Vector3 GetCameraPosition()
        {
            return cinemaMachine.cameraPosition;
        }

        public Quaternion GetCameraRotation()
        {
            return cinemaMachine.cameraRotation;
        }

        //屏幕空间定位相机
        public void MoveCameraByScreenSpacing(Vector3 bpos, Vector2 spos, Vector2 epos, float depth, float scale)
		{
            cinemaMachine.MoveCameraByScreenSpacing(bpos, spos, epos, depth, scale);
		}

		/// <summary>
		/// Returns the parameters of the hit collider only if it carries a VELNOZOBoxCollider. A hit
		/// without one, or no hit at all, gives null.
		/// </summary>
		public int[] ClickCameraByScreenSpacing(Vector2 screenPoint, int layers)
		{
			RaycastHit hit;
            // Only the single hit returned by OnClick is examined, and GetComponent looks only on
            // the hit collider's own GameObject, not on its parents.
            if (cinemaMachine.OnClick(screenPoint, layers, out hit))
            {
                var collider = hit.collider.GetComponent<VELNOZOBoxCollider>();
                if (collider != null)
                {
                    return collider.BoxParams;
                }
            }
            return null;
		}

        //点击范围内的所有collider，并返回击中点的坐标信息以及自定义参数信息
	    public XJClickData[] ClickCameraAllByScreenSpacing(Vector2 screenPoint, int layers)
	    {
            // Hits without a VELNOZOBoxCollider are dropped. The result is null, never an empty
            // array, when nothing usable was hit.
            var hits = cinemaMachine.OnClick(screenPoint, layers);
            if (hits != null && hits.Length > 0)
            {
                List<XJClickData> dataList = new List<XJClickData>();
                foreach (var target in hits)
                {
                    var collider = target.collider.GetComponent<VELNOZOBoxCollider>();
                    if (collider != null)
                    {
                        XJClickData data = new XJClickData();
                        // This is the world-space hit point; results keep the order of the hits
                        // array.
                        data.pos = target.point;
                        data.args = collider.BoxParams;
                        dataList.Add(data);
                    }
                }

                if (dataList.Count > 0)
                {
                    return dataList.ToArray();
                }
            }
            return null;
        }

        public Vector3 GetCameraLookAtPlanePos()
        {
            return cinemaMachine.GetCameraLookAtPlanePos();
        }

        /// <summary>
        /// 获取目标屏幕点落在地面的世界坐标
        /// </summary>
        public Vector3 GetScreenPos2PlanePos(Vector2 screenPosition)
        {
            return cinemaMachine.GetScreenPos2PlanePos(screenPosition);
        }

        public Vector2 GetScreenPoint(Vector3 worldPos)

        {
            return cinemaMachine.GetScreenPoint(worldPos);
        }

        //鼠标滚轮当前屏幕坐标对应地面位置进行缩放
		public void ZoomCameraByScreenSpacing(float delta)
		{
            // The sign of the result picks the event: positive sends ON_CAMERA_ZOOM_MAX to Lua,
            // negative sends ON_CAMERA_ZOOM_MIN, and zero sends nothing.
            var result = cinemaMachine.OnZoom(delta);
            if (result > 0)
            {
                TryGetLuaFunction()?.Call<string>("ON_CAMERA_ZOOM_MAX");
            }
            else if (result < 0)
            {
                TryGetLuaFunction()?.Call<string>("ON_CAMERA_ZOOM_MIN");
            }
        }

        /// <summary>
        /// 相机定位到世界坐标
        /// </summary>
        /// <param name="position">目标位置</param>
        /// <param name="y">人物Y轴的距离</param>
        /// <param name="duration">过渡时间</param>
        /// <param name="callback">过渡完成的回调</param>
        /// <param name="ease">过渡公式</param>
        /// <param name="lockRange">是否受相机范围限制</param>
        public void CameraLookAtPosition(Vector3 position, float y, float duration = 0.2f, TweenCallback callback = null, Ease ease = Ease.InQuint, bool lockRange = true)
		{
            cinemaMachine.CameraLookAtPosition(position, y, duration, callback, ease, lockRange);
        }

        public Rect GetAOIRect()
        {
            return cinemaMachine.RectAOI;
        }

        /// <summary>
        /// The layout is [x, y, width, height], with x and y taken from the rect's position. A rect
        /// at (10, 20) with size (30, 40) gives {10, 20, 30, 40}.
        /// </summary>
        public float[] GetAOIRange()
        {
            float[] range = new float[4];
            Rect aoirect = cinemaMachine.RectAOI;
            range[0] = aoirect.position.x;
            range[1] = aoirect.position.y;
            range[2] = aoirect.size.x;
            range[3] = aoirect.size.y;
            return range;
        }

        /// <summary>
        /// The AOI rect lies on the ground plane, so only x and z are tested. For example, (5, 100,
        /// 7) is checked as (5, 7) and the height is ignored.
        /// </summary>
        public bool CheckPosInAOI(Vector3 pos)
        {
            Rect aoirect = GetAOIRect();
            return aoirect.Crash(new Vector2(pos.x, pos.z));
        }

        public bool CheckLineInAOI(Vector3 pos1, Vector3 pos2)
        {
            Rect aoirect = GetAOIRect();
            return aoirect.Crash(pos1, pos2);
        }

        public bool CheckRectInAOI(Vector3 pos, Vector2 size)
        {
            Rect aoirect = GetAOIRect();
            // Rect's constructor treats the first argument as the position corner, so pos.x and
            // pos.z give that corner rather than the centre.
            var rect2 = new Rect(new Vector2(pos.x, pos.z), size);
            return aoirect.Crash(rect2);
        }

        public int GetCameraLodLevel()
        {
            return cinemaMachine.LodLevel;
        }

		public Transform GetCameraTransform()
		{
			return cinemaMachine.GetCameraTransform();
		}

		/// <summary>
		/// 打开关闭相机
		/// </summary>
		public void OpenCinema(bool show)
		{
            cinemaMachine.OpenCinema(show);
		}

        public void SetFollowTarget(Transform trans, bool followOutSizeClose = false)
        {
            cinemaMachine.SetFollowTarget(trans, followOutSizeClose);
        }

        public void RemoveFollowTarget()
        {
            cinemaMachine.RemoveFollowTarget();
        }

        public void CreateEntityWidget(XJEntity entity)
        {
            entityManager.CreateEntityWidget(entity);
        }
        public void RemoveEntityWidget(XJEntity entity)
        {
            entityManager.RemoveEntityWidget(entity);
        }

        //选用ZSEntity
        public bool CreateZSEntity(XJIslandConfig cfg,Vector3 pos, Vector3 scale, Vector2 size, int lodLevel = -1, bool needRefreshAOI = false, bool logicShow = true)
        {
            return entityManager.CreateZSEntity(cfg, pos, scale, size, lodLevel, needRefreshAOI, logicShow);
        }

        public bool CreateLuaEntity(int key, int entityType, Vector3 pos, Vector2 size, int[] lodLevelRange, int lodLevel = -1, bool needRefreshAOI = false, bool logicShow = true)
        {
            return entityManager.CreateLuaEntity(key, entityType, pos, size, lodLevelRange, lodLevel, needRefreshAOI, logicShow);
        }

        public bool CreateTeamEntity(int key, int entityType, Vector3 pos, Vector3[] posList, int[] lodLevelRange, int lodLevel = -1, bool needRefreshAOI = false, bool logicShow = true)
        {
            return entityManager.CreateTeamEntity(key, entityType, pos, posList, lodLevelRange, lodLevel, needRefreshAOI, logicShow);
        }

        public VELNOZOWidgetBase GetEntityWidget(int widgetID)
        {
            return entityManager.GetEntityWidget(widgetID);
        }

        public bool RemoveEntity(int key)
        {
           return entityManager.RemoveEntity(key);
        }

        public void ClearEntity_lua()
        {
            entityManager.ClearEntity_lua();
        }

        public bool CheckEntity(int key)
        {
            return entityManager.CheckEntity(key);
        }

        public bool CheckEntity_lua(int key)
        {
            return entityManager.CheckEntity_lua(key);
        }

        public void RefreshAOIEntity(bool isChangeLOD = false)
        {
            entityManager.RefreshAOIEntity(cinemaMachine.RectAOI, isChangeLOD);
        }
        public void RefreshAOIEntity_lua(bool isChangeLOD = false)
        {
            entityManager.RefreshAOIEntity_lua(cinemaMachine.RectAOI, isChangeLOD);
        }
        //刷新矩形区域Entity
        public void RefreshAOIEntity(Rect rect, bool isChangeLOD = false)
        {
            entityManager.RefreshAOIEntity(rect, isChangeLOD);
        }
        public void RefreshAOIEntity(Rect rect1, Rect rect2, bool isChangeLOD = false)
        {
            entityManager.RefreshAOIEntity(rect1, rect2, isChangeLOD);
        }

        //刷新制定实体的AOI
        public void RefreshEnityAOI(int key, bool isChangeLOD = false)
        {
            entityManager.RefreshEnityAOI(key, isChangeLOD);
        }

        public List<int> FindEntity_lua(Vector2 pos, Vector2 size)
        {
            // As in CheckRectInAOI, pos gives the rect's position corner, not its centre.
            var rect = new Rect(pos, size);
            return entityManager.FindEntity_lua(rect);
        }

        public List<int> FindAOIEntity_lua()
        {
            return entityManager.FindEntity_lua(GetAOIRect());
        }

        public List<int> FindEntityEx_lua(Vector2 pos, Vector2 size)
        {
            var rect = new Rect(pos, size);
            return entityManager.FindEntityEx_lua(rect);
        }

        public List<int> FindAOIEntityEx_lua()
        {
            return entityManager.FindEntityEx_lua(GetAOIRect());
        }

        public void ResetEntityPos(int key, Vector3 pos)
        {
            entityManager.ResetEntityPos(key, pos);
        }
        public void ResetEntityPos_lua(int key, Vector3 pos)
        {
            entityManager.ResetEntityPos_lua(key, pos);
        }

        public void ResetEntityPosList_lua(int key, Vector3[] posList)
        {
            entityManager.ResetEntityPosList_lua(key, posList);
        }

        public void ResetEntitySize(int key,Vector2 size)
        {
            entityManager.ResetEntitySize(key, size);
        }
        public void ResetEntitySize_lua(int key,Vector2 size)
        {
            entityManager.ResetEntitySize_lua(key, size);
        }

        public int[] GetLodLevelRange()
        {
            // The setting's own array is returned, so a caller that writes into it changes the
            // setting.
            return m_setting.lodLevelRange;
        }

        #region Scene

        public void ActiveScene(bool flag)
        {
            sceneManager.ActiveScene(flag);
        }

        public bool RayPlane(Ray ray, out float distance)
        {
            return sceneManager.RayPlane(ray, out distance);
        }

        public float GetPosHeight(int x, int y)
        {
            return sceneManager.GetHeight(x, y);
        }

        public void InitFogLockList(int[] lockList = null)
        {
            sceneManager.InitFogLockList(lockList);
        }

        public void SetFogState(int[] indexs, int state, float time = 0, Action onFinish = null)
        {
            sceneManager.SetFogState(indexs, state, time, onFinish);
        }

        public void SelectBlocks(int[] indexs, float speed, Color selectColor)
        {
            sceneManager.SelectBlocks(indexs, speed, selectColor);
        }
        #endregion

        /// <summary>
        /// The managers are only set up by InitSettingData, so no gizmos are drawn before that call
        /// or after LeaveMap.
        /// </summary>
        public void OnDrawGizmos()
        {
            if (!IsInit)
                return;
            cinemaMachine.OnDrawGizmos();
            entityManager.OnDrawGizmos();
        }
    }
}
