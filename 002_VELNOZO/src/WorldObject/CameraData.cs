/*
 * Drives the world-map camera and the per-member path data used by moving groups. WorldCameraData
 * positions, pans, zooms and tweens one Unity camera from a WorldCameraSetting, deriving pitch
 * from height through an AnimationCurve. It raises Lua callbacks when the camera nears or passes
 * configured range edges or crosses special height lines. It also maps world points to screen and
 * anchored UI space for visibility and edge-marker checks. The WorldMoveMoment classes are pooled
 * snapshots of a member's pose, and WorldLineTeam samples one shared path at staggered times so
 * followers trail the leader.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

using VELNOZO;
using Common;
using LuaInterface;

using CustomCloud;



namespace WorldObject
{
	/// <summary>
	/// Camera state holder whose ResetCinema must run after DoSetting and before the range and
	/// visibility helpers, because the culling and marker rectangles are only built there. The
	/// shared hit field is reused by every raycast, so a result read after another call may already
	/// be overwritten.
	/// </summary>
	[Serializable]
	public class WorldCameraData
	{
		// 镜头区域类型
		protected WorldAspectEnum aspect;

		// 相机曲线
		[SerializeField]
		protected AnimationCurve curve;
		// 射线结果
		private RaycastHit hit;
		// 镜头控制器
		[SerializeField]
		protected WorldCameraControl cameraControl;
		// 相机
		[SerializeField]
		protected Camera cinema;
		// 云海渲染
		[SerializeField]
		protected CloudGenerator cloud;
	 	// 相机数据配置
		[SerializeField]
		protected WorldCameraSetting setting;

		// 可见矩形
		protected Rect visibleRect;
		// 剔除矩形
		protected Rect invisibleRect;
		// 范围矩形
		protected Rect symbolRange;
		// 边缘矩形
		protected Rect symbolEdge;

		// 可见检测计数
		protected float visibleCount = 0;
		// 方块检测计数
		protected float blockCount = 0;

		// 曲线逻辑是否生效
		protected bool curveWork = true;

		// 视野方块数配置
		protected Vector2Int blockTemp = Vector2Int.zero;
		// 视野方块数存储
		protected Vector2Int blockStore = Vector2Int.zero;


		public Camera camera { get { return cinema; } }
		public bool checkVisible { get; protected set; } = false;
		public bool checkInvisible { get; protected set; } = false;

		/// <summary>
		/// Backing field for isCameraZoomed; only setting it to true runs the special-height check,
		/// so clearing it in ClearViewSign raises no height callbacks.
		/// </summary>
		private bool _isCameraZoomed = false;
        public bool isCameraZoomed  { 
			get{
				return _isCameraZoomed;
			}
			protected set
			{
				_isCameraZoomed = value;
                if (_isCameraZoomed)
				{
					CheckSpecialHeightLineOver();
				}
			}
		}
		/// <summary>
		/// Set by panning, zooming and tween updates; callers poll isCameraChanged and reset both
		/// flags with ClearViewSign.
		/// </summary>
		public bool isCameraMoved { get; protected set; } = false;
		public bool isCameraChanged => isCameraZoomed || isCameraMoved;

		public float cameraHeight => cinema.transform.position.y;
		/// <summary>
		/// Height seen at the previous special-height check; crossings are detected between this
		/// value and the current height.
		/// </summary>
		protected float preCameraHeight;
		// 镜头缓动对象
		public Tween tween = null;

		/// <summary>
		/// With complete true, DOTween jumps the tween to its end before killing it, so its
		/// completion callbacks still fire; with false they are skipped.
		/// </summary>
		public void CleanTween(bool complete = false)
		{
			if (tween != null)
			{
				tween.Kill(complete);
				tween = null;
			}
		}
		/// <summary>
		/// A new delegate is built on each read. On every tween frame it re-derives pitch from the
		/// current height, so pitch follows the zoom curve, and marks both moved and zoomed, which
		/// also runs the height-line check.
		/// </summary>
		protected TweenCallback moveUpdate
		{
			get
			{
				return delegate ()
				{
					cinema.transform.rotation = Quaternion.Euler(GetZoomAngle(cinema.transform.position.y), 0, 0);
					MarkViewDataChanged(true);
				};
			}
		}
		protected TweenCallback moveComplete
		{
			get
			{
				return delegate ()
				{
					CheckAspect();
				};
			}
		}

		// 镜头位置
		public Vector3 cameraPosition
		{
			get { return cinema.transform.position; }
			// Assignment does not move the camera directly but hands the target to the camera
			// controller along with the per-frame and completion delegates.
			set{ cameraControl.SetPosition(value, moveUpdate, moveComplete); }
		}
		// 镜头朝向
		public Quaternion cameraRotation { get { return cinema.transform.rotation; } }
		// 镜头朝向点
		public Vector3 GetCameraLookAtPosition()
		{
			hit.point = Vector3.zero;
			hit.normal = Vector3.zero;
			// Casts up to 1000 units along the view direction against the nav layer; a miss
			// returns a vector of positive infinity, which callers can test for.
			if (Physics.Raycast(cinema.transform.position, cinema.transform.forward, out hit, 1000, 1 << SceneDefault.LAYER_NAV))
				return hit.point;
			else
				return Vector3.one * Mathf.Infinity;
		}

		/// <summary>
		/// 清空场景状态标记
		/// </summary>
		public void ClearViewSign()
        {
			isCameraZoomed = false;
			isCameraMoved = false;
		}
		public void MarkViewDataChanged(bool containZoom = false)
		{
			isCameraMoved = true;
			if (containZoom)
				isCameraZoomed = true;
		}

        /// <summary>
		/// 初始化
		/// </summary>
		public void DoSetting(WorldCameraSetting setting)
		{
			this.setting = setting;
		}
		/// <summary>
		/// 重置相机位置及属性
		/// </summary>
		/// <param name="position"></param>
		public void ResetCinema(Vector3 position)
		{
			cinema.transform.position = position;
			// Pitch is taken from the setting and the new height: deflectionAngle.x plus (height -
			// deflectionAngle.x) * deflectionAngle.y degrees, with no yaw or roll.
			cinema.transform.rotation = Quaternion.Euler(setting.deflectionAngle.x + (cinema.transform.position.y - setting.deflectionAngle.x) * setting.deflectionAngle.y, 0, 0);
			cinema.fieldOfView = setting.fov;

			Vector2 rangePoint = VELNOZOManager.Instance.defaultCanvas.rectTransform().sizeDelta;
			Vector2 originPoint = rangePoint / -2;
			// Rectangles use the canvas size with origin at the bottom-left, matching screen
			// points. For a 1920x1080 canvas and visibleRange.x of 100 this gives a rect from
			// (-100,-100) of size 2120x1280; invisibleRect is widened the same way by
			// visibleRange.y.
			visibleRect = new Rect(Vector2.one * -setting.visibleRange.x, rangePoint + Vector2.one * 2 * setting.visibleRange.x);
			invisibleRect = new Rect(Vector2.one * -setting.visibleRange.y, rangePoint + Vector2.one * 2 * setting.visibleRange.y);
			// These rects are in centred anchored space. For a 1920x1080 canvas and symbolRange
			// (50,-50,-50,50) the position is (-910,-490) and the size is (1820,980), which spans
			// -910..910 by -490..490.
			symbolRange = new Rect(originPoint + new Vector2(setting.symbolRange.x, setting.symbolRange.w), rangePoint - new Vector2(setting.symbolRange.x - setting.symbolRange.y, setting.symbolRange.w - setting.symbolRange.z));
			symbolEdge = new Rect(originPoint + new Vector2(setting.symbolEdge.x, setting.symbolEdge.w), rangePoint - new Vector2(setting.symbolEdge.x - setting.symbolEdge.y, setting.symbolEdge.w - setting.symbolEdge.z));
			
			// Starting the counter at the interval makes the first CheckBlockInterval call report
			// true.
			blockCount = setting.blockInterval;


			OpenCinema(true);
			CheckAspect();

			// The init pass reports every height line's current state once, whatever the previous
			// height was.
			CheckSpecialHeightLineOver(true);
		}

		/// <summary>
		/// 检测相机是否到了可见状态
		/// </summary>
		/// <param name="delta"></param>
		/// <returns></returns>
		public bool CheckVisible(float delta)
        {
			visibleCount += delta;
			// Accumulates frame time and keeps the remainder. With an interval of 0.5 and two
			// deltas of 0.3, the second call returns true and leaves 0.1 carried over.
			bool rst = visibleCount >= setting.visibleInterval;
			if (rst)
				visibleCount %= setting.visibleInterval;
			return rst;
		}

		/// <summary>
		/// 检测镜头挡格计算是否可以继续
		/// </summary>
		public bool CheckBlockInterval(float delta)
        {
			blockCount += delta;
			bool rst = blockCount >= setting.blockInterval;
			if (rst)
				blockCount %= setting.blockInterval;
			return rst;
		}
		/// <summary>
		/// 重新按参数计算方向并刷新结果
		/// </summary>
		/// <param name="index"></param>
		public void RefreshRayCastBlock(Vector3 diretion, int index)
        {
			hit.point = Vector3.zero;
			hit.normal = Vector3.zero;
			// Ray length here is fixed at 100 and tests only the terrain layer; a hit without a
			// WorldBlockTag, or no hit, records 0.
			if (Physics.Raycast(cinema.transform.position, diretion, out hit, 100, 1 << SceneDefault.LAYER_TERRAIN))
			{
				WorldBlockTag tag = hit.collider.GetComponent<WorldBlockTag>();
				blockTemp[index] = tag != null ? tag.block : 0;
			}
			else
				blockTemp[index] = 0;
		}

		/// <summary>
		/// 镜头遮挡格数计算
		/// </summary>
		public bool CheckRayCastBlock()
		{
			// Slot 0 is the block seen straight ahead and slot 1 the block directly below. Both
			// are sampled first, then compared as a pair with the stored values.
			RefreshRayCastBlock(cinema.transform.forward, 0);
			RefreshRayCastBlock(Vector3.down, 1);
			// Returns true only when either slot differs from the stored pair, then stores the new
			// pair, so unchanged frames report false.
			bool rst = !blockTemp.Equals(blockStore);
			if (rst)
            {
				blockStore.x = blockTemp.x;
				blockStore.y = blockTemp.y;
			}
				
			return rst;
		}

		/// <summary>
		/// 横向遮挡格数读取
		/// </summary>
		public int GetSightBlock()
        {
			return blockStore.x;
        }
		/// <summary>
		/// 纵向遮挡格数读取
		/// </summary>
		public int GetHorizontalBlock()
        {
			return blockStore.y;
        }

		/// <summary>
		/// 可见性范围检测
		/// </summary>
		public void CheckVisibleRange(Vector3 worldPos)
		{
			Vector2 anchorPos = GetScreenPoint(worldPos);
			// checkVisible is true inside the inner rect. checkInvisible is true only in the band
			// outside it but inside the outer rect, and both are false beyond that.
			bool check = visibleRect.Contains(anchorPos);
			bool checkOut = !check;
			if (!check) checkOut = invisibleRect.Contains(anchorPos);
			checkVisible = check;
			checkInvisible = checkOut;
		}

		/// <summary>
		/// 显示标志点检测
		/// </summary>
		public bool CheckSymbolShow(Vector2 anchoredPos)
		{
			return symbolRange.Contains(anchoredPos);
		}
		/// <summary>
		/// 获取标志点位置
		/// </summary>
		public Vector3 GetSymbolPoint(Vector2 anchoredPos)
		{
			Vector2 delta = anchoredPos - symbolEdge.center;
			Vector2 edge = new Vector2();
			// Compares the direction to the edge rect's aspect ratio to decide whether the ray
			// from the centre leaves through a side edge or the top/bottom edge, then scales delta
			// to touch that edge.
			if (Mathf.Abs(delta.x) / symbolEdge.size.x >= Mathf.Abs(delta.y) / symbolEdge.size.y)
			{
				// 贴在边上
				edge.x = symbolEdge.size.x / 2 * Mathf.Sign(delta.x);
				// Example: size 200x100 and delta (100,100) give 0.5 against 1, so the other
				// branch sets edge to (50,50). The angle is then 45; for delta (-100,100) edge is
				// (-50,50) and the angle becomes 180-45=135.
				edge.y = symbolEdge.size.x * delta.y / (2 * Mathf.Abs(delta.x));
			}
			else
			{
				// 贴在边上
				edge.x = symbolEdge.size.y * delta.x / (2 * Mathf.Abs(delta.y));
				edge.y = symbolEdge.size.y / 2 * Mathf.Sign(delta.y);
			}
			// Atan only covers -90..90 degrees, so the left half-plane is shifted by ±180 to give
			// the full direction in degrees.
			float angle = Mathf.Atan(edge.y / edge.x) * Mathf.Rad2Deg;
			if (delta.x < 0)
			{
				angle = delta.y > 0 ? 180 + angle : -180 + angle;
			}

			edge = symbolEdge.center + edge;

			// The z component carries the rotation angle for the marker, not a depth.
			return new Vector3(edge.x, edge.y, angle);
		}

		/// <summary>
		/// 使摄像机俯视到指定点
		/// </summary>
		/// <param name="position"></param>
		/// <param name="posY"></param>
		/// <param name="atOnce"></param>
		/// <param name="callback"></param>
		/// <param name="ease"></param>
		public void CameraLookAtPosition(Vector3 position, float posY, bool atOnce = false, TweenCallback callback = null, Ease ease = Ease.InQuint)
		{
			// Converts the ground point into the camera position at height posY whose line of
			// sight lands on it, then moves there.
			Vector3 destination = GetLookAtPosition(position, posY);
			CameraMoveToPosition(destination, atOnce, callback, ease);
		}
		/// <summary>
		/// 使摄像机俯视到指定点
		/// </summary>
		/// <param name="position"></param>
		/// <param name="posY"></param>
		/// <param name="duration"></param>
		/// <param name="callback"></param>
		/// <param name="ease"></param>
		public void CameraLookAtPosition(Vector3 position, float posY, float duration = 0.2f, TweenCallback callback = null, Ease ease = Ease.InQuint)
		{
			Vector3 destination = GetLookAtPosition(position, posY);
			CameraMoveToPosition(destination, duration, callback, ease);
		}
		/// <summary>
		/// 使摄像机移动到指定点
		/// </summary>
		/// <param name="position"></param>
		/// <param name="atOnce"></param>
		/// <param name="callback"></param>
		/// <param name="ease"></param>
		public void CameraMoveToPosition(Vector3 position, bool atOnce = false, TweenCallback callback = null, Ease ease = Ease.InQuint)
        {
			// The instant path invokes the caller's callback before CheckAspect, while the tweened
			// path runs CheckAspect first; this overload always tweens over 0.2 seconds.
			if (atOnce)
			{
				CleanTween();
				cinema.transform.position = position;
				moveUpdate();
				callback?.Invoke();
				CheckAspect();
			}
            else
            {
				CleanTween();
				// Any running tween is killed first so two tweens never fight over the transform.
				tween = cinema.transform.DOMove(position, 0.2f);
				tween.SetEase(ease);
				tween.onUpdate += moveUpdate;
				tween.onComplete += delegate ()
				{
					CheckAspect();
					callback?.Invoke();
				};
			}
		}
		/// <summary>
		/// 使摄像机移动到指定点
		/// </summary>
		/// <param name="position"></param>
		/// <param name="duration"></param>
		/// <param name="callback"></param>
		/// <param name="ease"></param>
		public void CameraMoveToPosition(Vector3 position, float duration = 0.2f, TweenCallback callback = null, Ease ease = Ease.InQuint)
		{
			// A zero or negative duration moves instantly, rotates via moveUpdate and fires
			// callbacks in the same frame.
			if (duration <= 0)
			{
				CleanTween();
				cinema.transform.position = position;
				moveUpdate();
				callback?.Invoke();
				CheckAspect();
			}
			else
			{
				CleanTween();
				tween = cinema.transform.DOMove(position, duration);
				tween.SetEase(ease);
				tween.onUpdate += moveUpdate;
				tween.onComplete += delegate ()
				{
					CheckAspect();
					callback?.Invoke();
				};
			}
		}
		/// <summary>
		/// 世界坐标转屏幕坐标，如果目标位置在相机后方，则返回正好相反结果
		/// </summary>
		/// <param name="worldPos"></param>
		/// <returns></returns>
		public Vector2 GetScreenPoint(Vector3 worldPos)
        {
			// Projects the offset onto the view direction; a negative value means the point is
			// behind the camera, and the screen point is then negated.
			float value = Vector3.Dot(worldPos - cinema.transform.position, cinema.transform.forward) / cinema.transform.forward.magnitude;
			Vector2 screenPoint = RectTransformUtility.WorldToScreenPoint(cinema, worldPos);
			return value < 0 ? -screenPoint : screenPoint;
		}
		/// <summary>
		/// UI锚点坐标
		/// </summary>
		/// <returns></returns>
		public Vector2 GetAnchoredPosition(RectTransform hudRoot, Vector3 worldPos)
        {
			Vector2 anchoredPos;
			Vector2 screenPoint = GetScreenPoint(worldPos);
			// Converts through the UI camera so the result is local to hudRoot, as used by
			// CheckSymbolShow and GetSymbolPoint.
			RectTransformUtility.ScreenPointToLocalPointInRectangle(hudRoot, screenPoint, VELNOZOManager.Instance.UICamera, out anchoredPos);
			return anchoredPos;
		}

		/// <summary>
		/// 屏幕坐标转世界坐标
		/// </summary>
		public Vector3 GetClickPosition(Vector2 screenPoint, Vector3 entPos)
        {
			// Uses the entity's depth in camera space so the screen point is unprojected onto the
			// plane through that entity.
			Vector3 relate = cinema.transform.InverseTransformPoint(entPos);
			Vector3 cpoint = new Vector3(screenPoint.x, screenPoint.y, relate.z);
			return cinema.ScreenToWorldPoint(cpoint);
        }


        #region 设置接口
        /// <summary>
        /// 设置镜头区域限制
        /// </summary>
        public void LimitRange(Vector4 move, Vector2 zoom)
        {
			// Changes the shared setting directly, so the next clamp in OnMove, OnZoom or
			// MoveCameraByScreenSpacing uses the new limits at once.
			setting.moveRange = move;
			setting.zoomRange = zoom;
		}
		/// <summary>
		/// 设置镜头偏转角度限制
		/// </summary>
		public void LimitDeflectionAngle(Vector2 param)
		{
			setting.deflectionAngle = param;
		}
		/// <summary>
		/// 设置提示区域
		/// </summary>
		/// <param name="tips"></param>
		public void LimitTips(Vector4 tips)
        {
			setting.moveTipsRange = tips;
        }
		/// <summary>
		/// 设置镜头视野默认位置
		/// </summary>
		public void ResetDefaultPosition(Vector3 position)
		{
			setting.defaultPosition = position;
		}
		/// <summary>
		/// 放置云海
		/// 从1~3分别放置1~3层云
		/// 不传参数则从成长中读取3层云
		/// </summary>
		public void SetClouds(int[] clouds = null)
		{
			// Per its own comment, a null array makes the cloud generator read three layers from
			// progression data.
			cloud.RefreshWorldCloud(clouds);
		}
		/// <summary>
		/// 根据状态，进入或退出云雾效果
		/// 状态 0：去除；1：加入
		/// </summary>
		public void SetCloud(int state, float time = 0, System.Action<int> onFinish = null)
        {
			cloud.SetWorldCloudState(state, time, onFinish);
        }
		/// <summary>
		/// 显示隐藏云
		/// 0：全隐藏；1~5为显示；-1为无效
		/// </summary>
		public void SelectCloud(int index)
        {
			cloud.SetSelectIndex(index);
		}
        #endregion


        #region 移动镜头
        /// <summary>
        /// 移动镜头
        /// 指定位置与屏幕拖拽距离，通过屏幕投影与依照相机朝向映射计算镜头的实际移动
        /// 注意：当参数是以屏幕特定点为参考的时候，必须假设在不考虑屏幕外边的情况下，屏幕空间的两点无论如何移动都不可能变换在三维空间中的水平面内已变换的角度。
        /// </summary>
        /// <param name="bpos">指定位置，镜头在计算后预期会对齐世界坐标中的指定位置在屏幕上的位置</param>
        /// <param name="spos">屏幕起点</param>
        /// <param name="epos">屏幕终点</param>
        /// <param name="depth">指定位置的投影深度</param>
        public void MoveCameraByScreenSpacing(Vector3 bpos, Vector2 spos, Vector2 epos, float depth, float scale)
		{
			// Depth grows with height above the minimum zoom, scaled by scale, so a drag covers
			// more ground when zoomed out.
			depth += (cameraPosition.y - setting.zoomRange.x) * scale;
			Vector3 endPoint = cinema.ScreenToWorldPoint(new Vector3(epos.x, epos.y, depth));
			Vector3 startPoint = cinema.ScreenToWorldPoint(new Vector3(spos.x, spos.y, depth));
			Vector3 moveRange = endPoint - startPoint;

			// On a tilted camera a screen-vertical drag appears as a world-y change at that depth;
			// dividing by the sine of the pitch turns it into ground distance along z. At exactly
			// 90 degrees (sine 1) the z delta is used as is.
			float sin = Mathf.Sin(cinema.transform.eulerAngles.x * Mathf.Deg2Rad);
			Vector3 cameraEndPoint = bpos - new Vector3(moveRange.x, 0, sin != 1 ? moveRange.y / sin : moveRange.z);
			// The target keeps bpos height and is clamped to the move and zoom ranges before going
			// through the controller with the update and completion delegates.
			cameraPosition = new Vector3(
				Mathf.Clamp(cameraEndPoint.x, setting.moveRange.x, setting.moveRange.y),
				Mathf.Clamp(cameraEndPoint.y, setting.zoomRange.x, setting.zoomRange.y),
				Mathf.Clamp(cameraEndPoint.z, setting.moveRange.z, setting.moveRange.w)
			);
		}
		/// <summary>
		/// 移动镜头
		/// </summary>
		public void OnMove(float delta, Vector2 move)
		{
			// Pans only on the ground plane at moveSpeed.x units per second; height and pitch are
			// left unchanged.
			Vector3 dest = cinema.transform.position + new Vector3(move.x, 0, move.y) * delta * setting.moveSpeed.x;
			cinema.transform.position = new Vector3(
				Mathf.Clamp(dest.x, setting.moveRange.x, setting.moveRange.y),
				dest.y,
				Mathf.Clamp(dest.z, setting.moveRange.z, setting.moveRange.w)
			);
			isCameraMoved = true;
			CheckAspect();
		}
		/// <summary>
		/// 镜头缩放
		/// </summary>
		/// <returns>是否达到最大或最小</returns>
		public int OnZoom(float delta)
		{
			float move = delta * setting.moveSpeed.y;
			float originY = cinema.transform.position.y;
			// Example: moveSpeed.y 10 and delta 0.5 move 5 units, so height 20 becomes 25, clamped
			// to zoomRange.
			float posY = Mathf.Clamp(originY + move, setting.zoomRange.x, setting.zoomRange.y);

			float originCZ = GetCurveValue(originY);
			float posCZ = GetCurveValue(posY);
			// The curve gives a horizontal distance for a height, so the pitch is atan(height /
			// distance).
			float zang = Mathf.Atan(posY / posCZ) * Mathf.Rad2Deg;
			float dz = posCZ - originCZ;

			// Shifting z back by the change in curve distance keeps roughly the same ground point
			// in view while the height changes.
			float destZ = Mathf.Clamp(cinema.transform.position.z - dz, setting.moveRange.z, setting.moveRange.w);
			cinema.transform.position = Vector3.right * cinema.transform.position.x + Vector3.forward * destZ + Vector3.up * posY;
			cinema.transform.rotation = Quaternion.Euler(zang, 0, 0);

			isCameraZoomed = true;
			CheckAspect();

			// Returns 1 when zooming up hits the upper limit, -1 when zooming down hits the lower
			// limit, otherwise 0.
			if (delta > 0 && posY >= setting.zoomRange.y) return 1;
			if (delta < 0 && posY <= setting.zoomRange.x) return -1;
			return 0;
		}
		/// <summary>
		/// 按高度获取镜头俯视角
        /// </summary>
		public float GetZoomAngle(float height, bool force = false)
        {
			float cz = GetCurveValue(height, force);
			// With the curve off, GetCurveValue derives the distance from the current pitch, so
			// this returns the current pitch unchanged.
			return Mathf.Atan(height / cz) * Mathf.Rad2Deg;
		}
		#endregion


		/// <summary>
		/// 射线检测
		/// </summary>
		/// <returns></returns>
		public bool OnClick(Vector2 screenPosition, int layers, out RaycastHit hit)
		{
            // The out hit here is the caller's own variable; the ray starts from the screen point
            // and tests only the given layers up to 1000 units.
            if (Physics.Raycast(cinema.ScreenPointToRay(screenPosition), out hit, 1000, layers))
				return true;
			return false;
		}
		/// <summary>
		/// 镜头位置
		/// </summary>
		protected void CheckAspect()
		{
			// Checks move-range edges in order: bit 1 for x at or below moveRange.x, 2 for x at or
			// above .y, 4 for z at or below .z, 8 for z at or above .w. Only the first edge
			// reached is reported.
			for (int i = 1; i <= 4; i++)
            {
				float standard = i <= 2 ? cameraPosition.x : cameraPosition.z;
				float destiny = setting.moveRange[(i - 1)];
				bool result = i % 2 == 1 ? standard <= destiny : standard >= destiny;
				if (result)
				{
					LuaFunction callback = WorldObjectManager.Instance.TryGetLuaFunction(WorldLuaCallbackEnum.ON_OUT_MOVE_RANGE);
					callback?.Call((int)Mathf.Pow(2, (i - 1)));
					break;
				}
			}
			// Tracks tips-range edges as bit flags in aspect and calls Lua only when a flag
			// changes, passing the bit and its new state.
			for (int i = 1; i <= 4; i++)
			{
				float standard = i <= 2 ? cameraPosition.x : cameraPosition.z;
				WorldAspectEnum index = (WorldAspectEnum)Mathf.Pow(2, (i - 1));
				float destiny = setting.moveTipsRange[(i - 1)];
				bool result = i % 2 == 1 ? standard <= destiny : standard >= destiny;
				bool flag = (aspect & index) > 0;
				if (flag != result)
                {
					// Clears this edge's bit and sets it again only when the camera is now past
					// that edge.
					aspect = (aspect & ~index) | (result ? index : 0);
					LuaFunction callback = WorldObjectManager.Instance.TryGetLuaFunction(WorldLuaCallbackEnum.ON_MOVE_TIPS_CHANGED);
					callback?.Call((int)index, result);
				}
			}
		}
		/// <summary>
		/// 开启相机
		/// </summary>
		public void OpenCinema(bool show)
		{
			cinema.gameObject.SetActive(show);
		}
		/// <summary>
		/// 获取相机对象
		/// </summary>
		/// <returns></returns>
		public Transform GetCinema ()
        {
			return cinema.transform;
		}


		#region 路径边规移动
		/// <summary>
		/// 镜头移动路径
		/// </summary>
		/// <param name="points"></param>
		/// <param name="duration"></param>
		/// <param name="pathType"></param>
		/// <param name="ease"></param>
		/// <param name="callback"></param>
		public void CameraMovePath(Vector3[] points, float duration, PathType pathType, Ease ease = Ease.Linear, TweenCallback callback = null)
		{
			CleanTween();
			// Replaces any running tween. Each update re-derives pitch from height, and completion
			// only invokes the caller's callback.
			tween = DoTweenHelper.DOPath(cinema.transform, points, duration, pathType);
			tween.SetEase(ease);
			tween.onComplete += delegate ()
			{
				callback?.Invoke();
			};
			tween.onUpdate += moveUpdate;
		}
		#endregion


		#region 相机曲线
		/// <summary>
		/// 曲线生效状态
		/// </summary>
		public void SetCurveWork(bool value)
        {
			curveWork = value;
        }
		/// <summary>
		/// 数据取值比例 默认生效
		/// </summary>
		public float GetCurveValue(float height, bool force = false)
		{
			if (force || curveWork)
			{
				// When the curve is on, or force is set, distance comes from the curve; otherwise
				// it is height divided by the tangent of the current pitch.
				return curve.Evaluate(height);
			}
			else
			{
				return height / Mathf.Tan(cinema.transform.rotation.eulerAngles.x * Mathf.Deg2Rad);
            }
		}
		/// <summary>
		/// 数据Delta比例
		/// </summary>
		public float GetCurveDelta(float start, float end)
		{
			// Ground distance at start minus that at end, so a rise in height gives a positive
			// value when the curve grows with height.
			return GetCurveValue(start) - GetCurveValue(end);
		}
		/// <summary>
		/// 地图位置->相机中心
		/// </summary>
		public Vector3 GetLookAtPosition(Vector3 position, float posY)
		{
			float dz = posY - position.y;
			// Pulls the camera back along z by the height difference over tan(pitch). For a 45
			// degree pitch, posY 30 and a ground point at y 0, it sits 30 units behind the point.
			return new Vector3(position.x, posY, position.z - dz / Mathf.Tan((Mathf.Deg2Rad) * (GetZoomAngle(posY))));
		}
		#endregion


		#region 特殊高度线监测相关
		protected void CheckSpecialHeightLineOver(bool init = false)
        {
			if (setting.specialHeightLine != null)
            {
				for (int i = 0; i < setting.specialHeightLine.Length; i++)
				{
					float height = setting.specialHeightLine[i];
					if (init)
					{
						//调用lua状态
						WorldObjectManager.Instance.TryGetLuaFunction(WorldLuaCallbackEnum.ON_CAMERA_SPECAIL_HEIGHT_OVER)?.Call(i, cameraHeight >= height, init);
					}
					else
					{
						// Example: lines [10, 20], previous height 15, now 25: only line index 1
						// is crossed upward, so Lua gets (1, true, false).
						if (preCameraHeight < height && cameraHeight >= height)
                        {
							//调用lua状态
							WorldObjectManager.Instance.TryGetLuaFunction(WorldLuaCallbackEnum.ON_CAMERA_SPECAIL_HEIGHT_OVER)?.Call(i, true, init);
						}else if(preCameraHeight >= height && cameraHeight < height)
                        {
							//调用lua状态
							WorldObjectManager.Instance.TryGetLuaFunction(WorldLuaCallbackEnum.ON_CAMERA_SPECAIL_HEIGHT_OVER)?.Call(i, false, init);
						}
					}
				}
			}
			
			// Updated on every call, including init, so the next check measures crossings from
			// here.
			preCameraHeight = cameraHeight;
		}
		#endregion

	}



    /// <summary>
    /// 世界地图视野配置
    /// </summary>
    [Serializable]
	public struct WorldCameraSetting
	{
		/// <summary>
		/// 默认位置
		/// </summary>
		public Vector3 defaultPosition;
		/// <summary>
		/// 初始角度与垂直角度
		/// </summary>
		public Vector2 deflectionAngle;
		/// <summary>
		/// 速度参数
		/// </summary>
		public Vector2 moveSpeed;
		/// <summary>
		/// Vertical field of view in degrees, applied to the camera by ResetCinema.
		/// </summary>
		public float fov;

		/// <summary>
		/// 缩放范围
		/// </summary>
		public Vector2 zoomRange;
		/// <summary>
		/// 移动范围
		/// </summary>
		public Vector4 moveRange;
		/// <summary>
		/// 提示范围
		/// </summary>
		public Vector4 moveTipsRange;

		/// <summary>
		/// 竖排视野范围最小的一半
		/// </summary>
		public Vector2 visibleRange;
		/// <summary>
		/// 可见性检测间隔
		/// </summary>
		public float visibleInterval;

		/// <summary>
		/// 标志对象范围大小
		/// </summary>
		public Vector4 symbolRange;
		/// <summary>
		/// 标志对象位置大小
		/// </summary>
		public Vector4 symbolEdge;
		/// <summary>
		/// 射线长度
		/// </summary>
		public float rayLength => zoomRange.y / Mathf.Sin(deflectionAngle.x * Mathf.Deg2Rad) * 2.5f;
		/// <summary>
		/// 方块检测间隔
		/// </summary>
		public float blockInterval;

		/// <summary>
		/// 新增配置：特殊摄像机高度线
		/// </summary>
		[APILevel(71, "2024.5.31-王明-添加特殊摄像机高度线", null)]
		public float[] specialHeightLine;
	}

	#region 移动路径数据相关
	/// <summary>
	/// 孩子物件移动形式
	/// 这个对象仅用于数据流程中，生命周期仅限于计算后与对WorldObjectData进行赋值为止，进行赋值后将立即回收到对象池。
    /// 数据点支持克隆，克隆只包含变量不包含事件
    /// 数据点不进行事件处理
	/// </summary>
	public class WorldMoveMoment : ICloneable
	{
		/// <summary>
		/// Pose snapshot handed to WorldObjectData by SetData; instances come from a static pool
		/// through Spawn and go back through Recycle.
		/// </summary>
		public Vector3 position;
		public int animation;
		public WorldMoveMoment()
		{

		}
		public WorldMoveMoment(Vector3 position, int animation)
		{
			InitData(position, animation);
		}
		public void InitData(Vector3 position, int animation)
        {
			this.position = position;
			this.animation = animation;
		}

		/// <summary>
		/// 仅设置数据对象
		/// </summary>
		/// <param name="data"></param>
		public virtual void SetData(WorldObjectData data)
        {
			data.SetPosition(position);
			data.SetAnimation(animation);
		}
		/// <summary>
		/// 反转朝向
		/// </summary>
		public virtual void Reverse()
        {

        }
		/// <summary>
		/// 变量克隆
		/// 仅数据克隆
		/// 所有操作都是创建新对象
		/// </summary>
		public object Clone()
		{
			// A shallow copy made outside the pool, unlike CloneObject, which draws a fresh
			// instance from the pool.
			return MemberwiseClone();
		}
		/// <summary>
		/// 对象克隆
		/// 仅对象克隆
		/// 所有操作都是创建新对象
		/// </summary>
		public virtual WorldMoveMoment CloneObject()
		{
			return WorldMoveMoment.Spawn(position, animation);
		}


		#region Pools
		/// <summary>
		/// Each subclass keeps its own static pool, so Recycle must return an object to the pool of
		/// its own type; the overrides see to this.
		/// </summary>
		private static Pools.ObjectPool<WorldMoveMoment> m_Pool = new Pools.ObjectPool<WorldMoveMoment>(null, null);
		public virtual void OnRecycle()
        {
			position = Vector3.zero;
			animation = 0;
		}
		public static WorldMoveMoment Spawn(Vector3 position, int animation)
        {
			WorldMoveMoment rst = m_Pool.Get();
			rst.InitData(position, animation);
			return rst;
        }
		public virtual void Recycle()
        {
			OnRecycle();
			// OnRecycle resets the fields first so a reused instance carries no old pose.
			m_Pool.Recycle(this);
        }
		#endregion
	}
	/// <summary>
	/// 2D孩子物件移动形式
	/// </summary>
	public class WorldMoveMoment2D : WorldMoveMoment
	{
		public float flip;
		public WorldMoveMoment2D()
		{

		}
		public WorldMoveMoment2D(Vector3 position, float flip, int animation) : base(position, animation)
		{
			this.flip = flip;
		}
		public void InitData(Vector3 position, float flip, int animation)
		{
			InitData(position, animation);
			this.flip = flip;
		}
		public override void SetData(WorldObjectData data)
        {
			base.SetData(data);
			// A flip of 0 leaves the object's facing untouched; negative flips along X and
			// positive clears the flip.
			if(flip != 0) data.SetFlipX(flip < 0);
        }
		public override void Reverse()
        {
			base.Reverse();
			// Reverse turns the facing around by negating flip; the 3D form negates every rotation
			// component instead.
			flip *= -1;
		}


		#region Pools
		private static Pools.ObjectPool<WorldMoveMoment2D> m_Pool = new Pools.ObjectPool<WorldMoveMoment2D>(null, null);
		public override void OnRecycle()
        {
			base.OnRecycle();
			flip = 0;
		}
		/// <summary>
		/// Hides the base Spawn with new so it draws from the 2D pool and sets flip as well.
		/// </summary>
		public static new WorldMoveMoment2D Spawn(Vector3 position, float flip, int animation)
		{
			WorldMoveMoment2D rst = m_Pool.Get();
			rst.InitData(position, flip, animation);
			return rst;
		}
		public override void Recycle()
		{
			OnRecycle();
			m_Pool.Recycle(this);
		}
        public override WorldMoveMoment CloneObject()
        {
			return WorldMoveMoment2D.Spawn(position, flip, animation);
        }
		#endregion
	}
	/// <summary>
	/// 3D孩子物件移动形式
	/// </summary>
	public class WorldMoveMoment3D : WorldMoveMoment
	{
		public Vector3 rotation;
		public WorldMoveMoment3D()
		{

		}
		public WorldMoveMoment3D(Vector3 position,Vector3 rotation,int animation) : base(position, animation)
		{
			this.rotation = rotation;
		}
		public void InitData(Vector3 position, Vector3 rotation, int animation)
		{
			InitData(position, animation);
			this.rotation = rotation;
		}
		public override void SetData(WorldObjectData data)
        {
			base.SetData(data);
			data.SetRotation(rotation);
		}
		public override void Reverse()
        {
			base.Reverse();
			rotation *= -1;
		}


		#region Pools
		private static Pools.ObjectPool<WorldMoveMoment3D> m_Pool = new Pools.ObjectPool<WorldMoveMoment3D>(null, null);
		public override void OnRecycle()
		{
			base.OnRecycle();
			rotation = Vector3.zero;
		}
		public static new WorldMoveMoment3D Spawn(Vector3 position, Vector3 rotation, int animation)
		{
			WorldMoveMoment3D rst = m_Pool.Get();
			rst.InitData(position, rotation, animation);
			return rst;
		}
		public override void Recycle()
		{
			OnRecycle();
			m_Pool.Recycle(this);
		}
		public override WorldMoveMoment CloneObject()
		{
			return WorldMoveMoment3D.Spawn(position, rotation, animation);
		}
		#endregion
	}

	/// <summary>
	/// 队伍移动形式：排队子，前一个子必须经历路径中所有路段才会起步移动，留间隔保持相同但独立的路径行走
	/// 这个对象仅用于数据流程中，生命周期仅限于计算后与对WorldObjectData进行赋值为止，进行赋值后将立即回收到对象池。
	/// 计算回溯以时间为准则（即时序）
	/// </summary>
	public class WorldLineTeam : WorldMoveTeam
	{
		/// <summary>
		/// One static list shared by every team and cleared on each GetMoments call, so a returned
		/// list must be used before the next call on any team.
		/// </summary>
		private static List<WorldMoveMoment> m_Moments = new List<WorldMoveMoment>();

		public float Interval { get; protected set; }
		private float pathPass = 0;

		public WorldLineTeam(string key, WorldMovePath[] paths, WorldObjectData[] members, float interval) : base(key, paths, members)
        {
			Interval = interval;
		}

		/// <summary>
		/// 获取孩子列表位置的移动对象数据
		/// </summary>
		protected override List<WorldMoveMoment> GetMoments(float time)
		{
			int size = members.Count;
			m_Moments.Clear();
			if(size > 0)
            {
				WorldMoveMoment leaderMoment = GetMoment(time);
				m_Moments.Add(leaderMoment);
				int index = GetCurrentPass(time, out pathPass);
				for (int i = 1; i < members.Count; i++)
				{
					// Each follower lags by Interval times its place plus the waits it would have
					// to sit through, clamped at time 0. With interval 0.5, time 3, place 2 and no
					// waits it samples at 2.
					float bth = Interval * i;
					float wth = GetWaitDelay(index, pathPass, bth);
					WorldMoveMoment moment = GetMoment(Mathf.Max(time - bth - wth, 0));
					m_Moments.Add(moment);
					// Followers always take the leader's animation, whatever their own sample
					// gave.
					moment.animation = leaderMoment.animation;
				}
			}	
			return m_Moments;
		}
		/// <summary>
		/// 反推父亲当前路段
		/// </summary>
		protected int GetCurrentPass(float time, out float pass)
        {
			float last = 0;
			for (int i = 0; i < paths.Count; i++)
			{
				float duration = paths[i].GetCountDuration();
				// Walks the cumulative path durations until they reach Pass; the out value is the
				// time into that path, and with no match both results are 0.
				if (last + duration >= Pass)
				{
					pass = time - last;
					return i;
				}
				last += duration;
			}
			pass = 0;
			return 0;
		}
		/// <summary>
		/// 获取延迟时长
		/// 不同路段之间有延迟
		/// （包括当前路段计算获得至当前行为之前的所有延迟从bth-起始开始计算）
		/// </summary>
		protected float GetWaitDelay(int index, float pathPass, float delay)
        {
			// Walks the ways backward from the current point and sums moving time in now and
			// waiting time in wth, stopping once moving time covers the delay. The wait total
			// tells how much later a follower should sample.
			float now = 0;
			float wth = 0;
			for (int pi = index; pi >= 0; pi--)
			{
				WorldMovePath currentPath = paths[pi];
				int size = currentPath.Ways.Length * currentPath.Count;
				if (pi == index)
				{
					// Finds the cycle holding pathPass, then steps back from that cycle's end to
					// the way the leader is in. Example: ways [move 2s, wait 1s] and pathPass 2.5
					// make cycle 1 and start 3, so the leader is 0.5 into the wait way.
					int cycle = Mathf.CeilToInt(pathPass / currentPath.Duration);
					float start = cycle * currentPath.Duration;
					for (int i = cycle * currentPath.Ways.Length; i > 0; i--)
					{
						int wi = (i - 1) % currentPath.Ways.Length;
						if (currentPath.LoopType == WorldLoopType.Yoyo)
						{
							// Yoyo paths run their ways in mirrored order, so the index is flipped
							// to match.
							wi = currentPath.Ways.Length - 1 - wi;
						}
						WorldMoveWay way = currentPath.Ways[wi];
						if (start - way.Duration < pathPass)
						{
							size = i;
							// Time already spent in the current way counts as moving time for a
							// move way or as waiting time for a wait way; in the example wth
							// starts at 0.5.
							now = way is WorldWaitWay ? 0 : (way.Duration - (start - pathPass));
							wth = way is WorldWaitWay ? (way.Duration - (start - pathPass)) : 0;
							break;
						}
						start -= way.Duration;
					}
				}
                // For the current path this continues before the found way; earlier paths are
                // walked over all Ways.Length times Count entries.
                for (int wi = pi == index ? size - 1 : size; wi > 0; wi--)
                {
					if(now >= delay)
                    {
						return wth;
					}	
					int wii = (wi - 1) % currentPath.Ways.Length;
					if (currentPath.LoopType == WorldLoopType.Yoyo)
					{
						wii = currentPath.Ways.Length - 1 - wii;
					}
					WorldMoveWay way = currentPath.Ways[wii];
					if (way is WorldWaitWay)
						wth += way.Duration;
					else
						now += way.Duration;
				}
            }
			return wth;
		}
	}
	#endregion
}
