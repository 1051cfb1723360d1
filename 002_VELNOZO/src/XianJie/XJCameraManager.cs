/*
 * Drives a tilted top-down Unity camera over a map: tweened or instant moves, drag panning,
 * zooming along the current pitch, following a transform, and working out a ground-plane area of
 * interest (AOI) plus a LOD level from the view. Moves and zooms set the isCameraMoved and
 * isCameraZoomed flags, which RefreshAOI reads to decide whether to recompute the LOD, and
 * ClearViewSign resets them. At most one DOTween move is held in `tween`, and each new tweened
 * move kills the previous one first. Init must run before anything that reads m_setting. Ground
 * points come from XianJieSystem.RayPlane or a raycast on the nav layer, and Lua is notified of
 * move ends, LOD changes and a follow leaving bounds.
 */
using UnityEngine;
using DG.Tweening;
using System;
using Common;

namespace XianJie
{
	[Serializable]
	public class XJCameraManager
	{
		/// <summary>
		/// -1 means no LOD has been computed yet; RefreshAOI treats any negative value as a reason
		/// to compute one.
		/// </summary>
		protected int m_lodLevel = -1;
		/// <summary>
		/// Reused by GetCameraLookAtPosition, which clears point and normal before each cast.
		/// </summary>
		RaycastHit hit;

		[SerializeField]
		protected XJCameraControl cameraControl;
		protected XJSetting m_setting;
		private bool _isCameraZoomed;
		/// <summary>
		/// The running move tween; CleanTween kills it and nulls the field so repeated calls do
		/// nothing.
		/// </summary>
		private Tween tween;
		/// <summary>
		/// Rect.zero marks that no AOI has been computed yet.
		/// </summary>
		private Rect m_rectAOI;

		/// <summary>
		/// Null-conditional, so this is null while cameraControl is unset.
		/// </summary>
		protected Camera cinema => cameraControl?.MainCamera;
		public bool isCameraZoomed { get { return _isCameraZoomed; } protected set { _isCameraZoomed = value; } }
		public bool isCameraMoved { get; protected set; }
		public bool isCameraChanged { get { return isCameraZoomed || isCameraMoved; } }
		public float cameraHeight { get { return cinema.transform.position.y; } }
        public int LodLevel { get { return m_lodLevel; } protected set { m_lodLevel = value; } }
        

        public void CleanTween(bool complete = false)
		{
			if (tween != null)
			{
				tween.Kill(complete); tween = null;
			}
		}

		/// <summary>
		/// Per-step callback for tweens and instant moves: reapplies pitch from GetZoomAngle with
		/// zero yaw and roll, and flags both moved and zoomed.
		/// </summary>
		protected TweenCallback moveUpdate { get { return () => {
            cinema.transform.rotation = Quaternion.Euler(GetZoomAngle(cinema.transform.position.y), 0.0f, 0.0f);
            MarkViewDataChanged(true);
        }; } }

		protected TweenCallback moveComplete { get { return () => { isCameraMoved = true; }; } }
		public Vector3 cameraPosition
		{
			get
			{
				return cinema.transform.position;
			}
			set
			{
				// Assigning delegates the move to cameraControl with moveUpdate as the step
				// callback; on completion it sets isCameraMoved and calls the Lua function
				// ON_CAMERA_MOVE_END.
				cameraControl.SetPosition(value, moveUpdate, () => { moveComplete(); SharedSingletonBehaviour<XianJieSystem>.Instance.TryGetLuaFunction()?.Call("ON_CAMERA_MOVE_END"); });
			}
		}
		public Quaternion cameraRotation { get { return cinema.transform.rotation; } }

        /// <summary>
        /// Resetting LodLevel to -1 makes the next RefreshAOI recompute the LOD.
        /// </summary>
        public void Init(XJSetting setting_, bool ischange)
		{
			m_setting = setting_;
            LodLevel = -1;
		}
        public Vector3 GetCameraLookAtPosition()
		{
			hit.point = Vector3.zero; hit.normal = Vector3.zero;
			// Casts along the view direction for up to 1000 units against the nav layer only; on a
			// miss it returns a vector of infinities as a no-hit value.
			if (Physics.Raycast(cinema.transform.position, cinema.transform.forward, out hit, 1000.0f, 1 << SceneDefault.LAYER_NAV)) { return hit.point; }
			return Vector3.one * Mathf.Infinity;
		}
		public void ClearViewSign() { isCameraZoomed = false; isCameraMoved = false; }
		public void MarkViewDataChanged(bool containZoom = false)
		{
			isCameraMoved = true; if (containZoom) { isCameraZoomed = true; }
		}

		public void ResetCinema(Vector3 position)
		{
			cinema.transform.position = position;
			// Pitch grows linearly with height: deflectionAngle.x + (y - deflectionAngle.x) *
			// deflectionAngle.y; with x = 30, y = 0.5 and height 50 this gives 30 + 20 * 0.5 =
			// 40°.
			cinema.transform.rotation = Quaternion.Euler(m_setting.deflectionAngle.x + (cinema.transform.position.y - m_setting.deflectionAngle.x) * m_setting.deflectionAngle.y, 0.0f, 0.0f);
			cinema.fieldOfView = m_setting.fov;
			OpenCinema(true);
			// Flagging both moved and zoomed forces the next RefreshAOI to recheck the LOD.
			MarkViewDataChanged(true);
		}
		public void CameraLookAtPosition(Vector3 position, float posY, float duration = 0.2f, TweenCallback callback = null, Ease ease = Ease.InQuint, bool lockRange = true)
		{
			// Converts a ground target into the camera position at height posY whose view line
			// reaches that target.
			Vector3 destination = GetLookAtPosition(position, posY);
			CameraMoveToPosition(destination, duration, callback, ease, lockRange);
		}

		public void CameraMoveToPosition(Vector3 position, float duration = 0.2f, TweenCallback callback = null, Ease ease = Ease.InQuint, bool lockRange = true)
		{
			Vector3 targetPos;
			if (lockRange)
			{
				// moveRange packs x min, x max, z min, z max; zoomRange bounds the height.
				targetPos = new Vector3(Mathf.Clamp(position.x, m_setting.moveRange.x, m_setting.moveRange.y),
				Mathf.Clamp(position.y, m_setting.zoomRange.x, m_setting.zoomRange.y), Mathf.Clamp(position.z, m_setting.moveRange.z, m_setting.moveRange.w));
			}
			else
			{
				targetPos = position;
			}
			if (duration <= 0)
			{
				// A zero or negative duration moves instantly and runs the callback at once,
				// after killing any running tween.
				CleanTween(); cinema.transform.position = targetPos; moveUpdate(); if (callback != null) { callback(); } return;
			}
			CleanTween();
			tween = cinema.transform.DOMove(targetPos, duration);
			tween.SetEase(ease);
			tween.onUpdate += moveUpdate;
			// The tween is cleared before the callback, so the callback may start a new move.
			tween.onComplete += () => { CleanTween(); if (callback != null) { callback(); } };
		}

		public Vector2 GetScreenPoint(Vector3 worldPos)
        {
			// Positive when the point lies in front of the camera; dividing by the magnitude never
			// changes the sign.
			var dotV = Vector3.Dot(worldPos - cinema.transform.position, cinema.transform.forward) / cinema.transform.forward.magnitude;
			var soPos = RectTransformUtility.WorldToScreenPoint(cinema, worldPos);
			
			// Points behind the camera come back with both coordinates negated.
			return (dotV >= 0) ? soPos : -soPos;
        }

		/// <summary>
		/// bpos is the camera position when the drag began, and spos and epos are its start and end
		/// screen points. Depth grows with height above the minimum zoom, scaled by scale. Both
		/// screen points are unprojected at that depth, and the camera is shifted against their
		/// world difference.
		/// </summary>
		public void MoveCameraByScreenSpacing(Vector3 bpos, Vector2 spos, Vector2 epos, float depth, float scale)
		{
			depth += (cameraPosition.y - m_setting.zoomRange.x) * scale;
			var epos3d = cinema.ScreenToWorldPoint(new Vector3(epos.x, epos.y, depth));
			var spos3d = cinema.ScreenToWorldPoint(new Vector3(spos.x, spos.y, depth));

			var deltaP = epos3d - spos3d;
			var devType = Mathf.Sin(cinema.transform.eulerAngles.x * Mathf.Deg2Rad);
			// Screen-vertical motion becomes ground depth by dividing by sin(pitch): at 30° a
			// 2-unit deltaP.y gives a 4-unit z shift. When looking straight down, sin is 1 and
			// deltaP.z is used instead.
			var res = bpos - new Vector3(deltaP.x, 0, (devType != 1) ? deltaP.y / devType : deltaP.z);

			// Goes through the cameraPosition setter, so the move is handed to cameraControl
			// instead of being set directly.
			cameraPosition = new Vector3(Mathf.Clamp(res.x, m_setting.moveRange.x, m_setting.moveRange.y),
									Mathf.Clamp(res.y, m_setting.zoomRange.x, m_setting.zoomRange.y), 
									Mathf.Clamp(res.z, m_setting.moveRange.z, m_setting.moveRange.w));

		}
        public void OnMove(float delta, Vector2 move)
		{
			// Input x and y map to world x and z, scaled by delta and moveSpeed.x; the height is
			// left unchanged and only x and z are clamped.
			var pos = cinema.transform.position + new Vector3(move.x, 0, move.y) * delta * m_setting.moveSpeed.x;
			cinema.transform.position = new Vector3(Mathf.Clamp(pos.x, m_setting.moveRange.x, m_setting.moveRange.y), pos.y,
			Mathf.Clamp(pos.z, m_setting.moveRange.z, m_setting.moveRange.w));
			isCameraMoved = true;
		}
        /// <summary>
        /// Changes height by delta * moveSpeed.y within zoomRange, then shifts z by the change in
        /// GetCurveValue. With the pitch unchanged, the camera keeps looking at the same ground
        /// point: at 45°, going from height 95 to 100 moves z back by 5. Returns 1 when zooming up
        /// reaches the top bound, -1 when zooming down reaches the bottom bound, and 0 otherwise.
        /// </summary>
        public int OnZoom(float delta)
		{
            var deltaPos = delta * m_setting.moveSpeed.y;
            var originHight = cinema.transform.position.y;
            var newHight = Mathf.Clamp(originHight + deltaPos, m_setting.zoomRange.x, m_setting.zoomRange.y);
            var originCurveVal = GetCurveValue(originHight);
            var newCurveVal = GetCurveValue(newHight);
            var newRot = Mathf.Atan(newHight / newCurveVal) * Mathf.Rad2Deg;
            var deltaCurveVal = originCurveVal - newCurveVal;

            var newCinemaPosZ = Mathf.Clamp(cinema.transform.position.z + deltaCurveVal, m_setting.moveRange.z, m_setting.moveRange.w);
            cinema.transform.position = Vector3.right * cinema.transform.position.x + Vector3.forward * newCinemaPosZ + Vector3.up * newHight;
            cinema.transform.rotation = Quaternion.Euler(newRot, 0, 0);
            isCameraZoomed = true;
            if (delta > 0 && newHight >= m_setting.zoomRange.y) return 1;
            if (delta < 0 && newHight <= m_setting.zoomRange.x) return -1;
            return 0;
		}
        /// <summary>
        /// Nearest hit within 1000 units on the given layer mask; the overload below returns every
        /// hit along the ray.
        /// </summary>
        public bool OnClick(Vector2 screenPosition, int layers, out RaycastHit hit)
		{
			return Physics.Raycast(cinema.ScreenPointToRay(screenPosition), out hit, 1000.0f, layers);
		}
		public RaycastHit[] OnClick(Vector2 screenPosition, int layers)
		{
			return Physics.RaycastAll(cinema.ScreenPointToRay(screenPosition), 1000.0f, layers);
		}
		/// <summary>
		/// Ground point under the view centre, with y forced to mapPos.y; if the ray misses the
		/// plane, it returns (0, camera height, 0).
		/// </summary>
		public Vector3 GetCameraLookAtPlanePos()
		{
			var ray = new Ray(cinema.transform.position, cinema.transform.forward);
			if (XianJieSystem.Instance.RayPlane(ray, out var distance))
			{
				var gpoint = ray.GetPoint(distance);
				gpoint.y = m_setting.mapPos.y;
				return gpoint;
			}
			return new Vector3(0, cinema.transform.position.y, 0);
		}
		public Vector3 GetScreenPos2PlanePos(Vector2 screenPosition)
        {
			var ray = cinema.ScreenPointToRay(screenPosition);
			if (XianJieSystem.Instance.RayPlane(ray, out var distance))
			{
				var gpoint = ray.GetPoint(distance);
				gpoint.y = m_setting.mapPos.y;
				return gpoint;
			}
			return new Vector3(0, cinema.transform.position.y, 0);
		}
        #region AOI
        public Rect RectAOI { get { return m_rectAOI; } }
		/// <summary>
		/// LOD is recomputed only after a zoom or while unset. The AOI is replaced only when the
		/// new view rect is not inside the current one. Entities are then refreshed with the new
		/// rect alone if it encloses the old one, or with both rects otherwise. A LOD change that
		/// keeps the rect still refreshes with the current rect and notifies Lua.
		/// </summary>
		public void RefreshAOI()
		{
			bool cameraZoom = false;
			if (isCameraZoomed || LodLevel<0)
            {
				int curLod = CalculateLodLevel();
				if (LodLevel != curLod)
				{
					cameraZoom = true;
					LodLevel = curLod;
				}
			}
			
			
			var nearCorners = GetNearProjectCorners();
			bool cameraMoved = false;
			if(ProjectCornersToPlane(nearCorners, out var pcorners))
            {
				// pcorners[0] is bottom-left and pcorners[3] is top-right in ground x and z.
				var size =new Vector2 ( pcorners[3].x - pcorners[0].x, pcorners[3].z - pcorners[0].z);
				// The centre is stored as the rect's position: the Rect extensions that read the AOI
				// (Contains, Crash) take x,y as the centre.
				var center = new Vector2(pcorners[0].x + size.x / 2, pcorners[0].z + size.y / 2);
				var rectAOI = new Rect(center, size);
				var oldRect = m_rectAOI;
				bool isNewRect = m_rectAOI == Rect.zero;
				if (isNewRect || !m_rectAOI.Contains(rectAOI))
				{
					m_rectAOI = rectAOI;
					if (!isNewRect)
					{
						if (m_rectAOI.Contains(oldRect))
						{
							SharedSingletonBehaviour<XianJieSystem>.Instance.RefreshAOIEntity(m_rectAOI);
						}
						else
						{
							SharedSingletonBehaviour<XianJieSystem>.Instance.RefreshAOIEntity(m_rectAOI ,oldRect);
						}
					}
					else
					{
						SharedSingletonBehaviour<XianJieSystem>.Instance.RefreshAOIEntity(m_rectAOI);
					}
					cameraMoved = true;
				}
            }
			if (!cameraMoved && cameraZoom)
			{
				SharedSingletonBehaviour<XianJieSystem>.Instance.RefreshAOIEntity(m_rectAOI);
			}
			if (cameraZoom)
            {
                SharedSingletonBehaviour<XianJieSystem>.Instance.TryGetLuaFunction()?.Call("ON_CAMERA_CHANGE_LOD", LodLevel);
			}
		}
		/// <summary>
		/// Half-height is tan(fov/2) * near and half-width is aspect times that: fov 60 and near
		/// 0.3 give about 0.173 by 0.308 at 16:9. Order: bottom-left, bottom-right, top-left,
		/// top-right.
		/// </summary>
		public Vector3[] GetNearProjectCorners()
		{
			var angle = cinema.fieldOfView * Mathf.Deg2Rad;
			var disNear = cinema.nearClipPlane;
			var aspect = cinema.aspect;
			var height = Mathf.Tan(angle / 2) * disNear;
			var width = aspect * height;
			var nearPos = cinema.transform.position + (cinema.transform.forward * disNear);
			var upOffset = cinema.transform.up * height;
			var rightOffset = cinema.transform.right * width;
			return new[] { (nearPos - rightOffset - upOffset),
							(nearPos + rightOffset - upOffset),
							(nearPos - rightOffset + upOffset),
							(nearPos + rightOffset + upOffset)};
		}

		/// <summary>
		/// Casts from the camera through each corner and fails as soon as one ray misses the plane;
		/// projectCorners is allocated even then.
		/// </summary>
		public bool ProjectCornersToPlane(Vector3[] corners, out Vector3[] projectCorners)
		{
			projectCorners = new Vector3[corners.Length];
			var oldP = cinema.transform.position;
			for (int i = 0; i < corners.Length; ++i)
			{
				var ray = new Ray(oldP, corners[i] - oldP);
				if(XianJieSystem.Instance.RayPlane(ray, out var distance))
                {
					projectCorners[i] = ray.GetPoint(distance);
				}
				else
                {
					return false;
				}
			}
			// The far (top) corners project wider on a tilted camera, so copying their x onto the
			// near ones turns the trapezoid into an axis-aligned rectangle covering it.
			projectCorners[0].x = projectCorners[2].x;
			projectCorners[1].x = projectCorners[3].x;
			return true;
		}
		/// <summary>
		/// Returns the index of the first bound at or above the camera height, or the array length
		/// if none is; with {20, 50, 100}, height 35 gives 1 and height 120 gives 3, and an empty
		/// array gives 0.
		/// </summary>
		protected int CalculateLodLevel()
		{
			var ranges = m_setting.lodRange;
			var height = cameraHeight;
			for (int i = 0; i < ranges.Length; ++i)
			{
				if (height <= ranges[i])
				{
					return i;
				}
			}
			return ranges.Length;
		}
		#endregion

		#region CameraFollowTarget
		protected Transform followTarget;
		/// <summary>
		/// When true, a follow position outside the bounds ends following instead of being clamped.
		/// </summary>
		protected bool followOutSizeClose;
		public bool HasFollowTarget()
        {
			return followTarget != null;
        }
		public void SetFollowTarget(Transform trans, bool followOutSizeClose_ = false)
		{
			followTarget = trans;
			followOutSizeClose = followOutSizeClose_;
		}
        public void RemoveFollowTarget()
        {
			followTarget = null;
        }
        /// <summary>
        /// Requires a follow target, since it is dereferenced. Keeps the current height and places
        /// the camera so it looks at the target.
        /// </summary>
        public void UpdateFollowCinema()
        {
			var followTargetPos = followTarget.position;
			var cinemaPos = cinema.transform.position;
			var newPos = GetLookAtPosition(followTargetPos, cinemaPos.y);
			if (cinemaPos != newPos)
			{
                if (followOutSizeClose)
                {
					if (newPos.x < m_setting.moveRange.x || newPos.x > m_setting.moveRange.y || newPos.z < m_setting.moveRange.z || newPos.z > m_setting.moveRange.w
						|| newPos.y < m_setting.zoomRange.x || newPos.y > m_setting.zoomRange.y)
					{
						RemoveFollowTarget();
						SharedSingletonBehaviour<XianJieSystem>.Instance.TryGetLuaFunction()?.Call("ON_CAMERA_FOLLOW_OUTSIZE");
						return;
                    }
					cinema.transform.position = newPos;
					moveUpdate();
					return;
				}
				var targetPos = new Vector3(Mathf.Clamp(newPos.x, m_setting.moveRange.x, m_setting.moveRange.y),
					Mathf.Clamp(newPos.y, m_setting.zoomRange.x, m_setting.zoomRange.y), Mathf.Clamp(newPos.z, m_setting.moveRange.z, m_setting.moveRange.w));
				cinema.transform.position = targetPos; moveUpdate();	
			}
        }
		#endregion

		public void OpenCinema(bool show)
		{
			cinema.gameObject.SetActive(show);
		}

        public Transform GetCameraTransform()
        {
            return cinema.transform;
        }

        public void CameraMovePath(Vector3[] points ,float duration ,PathType pathType,Ease ease = Ease.Linear, TweenCallback callback = null)
		{
			CleanTween();
			tween = DoTweenHelper.DOPath(cinema.transform, points , duration, pathType, PathMode.Full3D, 10);
			tween.SetEase(ease);
			tween.onUpdate += moveUpdate;
			tween.onComplete += () => { CleanTween(); if (callback != null) { callback(); } };
		}

		/// <summary>
		/// Because GetCurveValue divides by the tangent of the current pitch, a pitch θ between 0
		/// and 90° returns atan(tan θ) = θ, for example 30° at any height.
		/// </summary>
		public float GetZoomAngle(float height)
		{
			var curveValue = GetCurveValue(height);	
			return Mathf.Atan(height / curveValue) * Mathf.Rad2Deg;
		}

		/// <summary>
		/// Horizontal distance from the camera to where its view line meets a level lying height
		/// below it, using the current pitch: 45° and height 20 give 20.
		/// </summary>
		public float GetCurveValue(float height)
		{
			var cinemaRotationAngle = cinema.transform.rotation.eulerAngles.x * Mathf.Deg2Rad;
			return height / Mathf.Tan(cinemaRotationAngle);
		}

		public float GetCurveDelta(float start, float end)
		{
            return GetCurveValue(start) - GetCurveValue(end);
		}

		public Vector3 GetLookAtPosition(Vector3 position, float posY)
		{
			var deltaHeight = posY - position.y;
			// Moves the target back along z by the height gap divided by tan(pitch): target (5, 0,
			// 10) with posY 20 at 45° gives (5, 20, -10).
			var targetPos = new Vector3(position.x, posY, position.z - deltaHeight / Mathf.Tan(Mathf.Deg2Rad * GetZoomAngle(posY)));
			return targetPos;
		}

		/// <summary>
		/// Draws the widened AOI rectangle in red and a blue line from the camera to the ground
		/// point at the view centre.
		/// </summary>
		public void OnDrawGizmos()
        {
			var corners = GetNearProjectCorners();
			if(ProjectCornersToPlane(corners, out var pcorners))
            {
				Gizmos.color = Color.red;
				Gizmos.DrawLine(pcorners[0] , pcorners[1]);
				Gizmos.DrawLine(pcorners[1], pcorners[3]);
				Gizmos.DrawLine(pcorners[3], pcorners[2]);
				Gizmos.DrawLine(pcorners[2], pcorners[0]);
			}
			var ray = new Ray(cinema.transform.position, cinema.transform.forward);
			if(XianJieSystem.Instance.RayPlane(ray , out float dis) )
            {
				var vec = ray.GetPoint(dis);
				Gizmos.color = Color.blue;
				Gizmos.DrawLine(cinema.transform.position, vec);
            }
        }
    }
}
