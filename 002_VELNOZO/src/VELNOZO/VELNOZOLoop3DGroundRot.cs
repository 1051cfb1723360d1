/*
 * Turns a root by touch drag: horizontal screen movement rotates it about RotHorizontalAxis and
 * vertical movement about RotVerticalAxis, with both axes converted into the root's local space at
 * touch start. After release the root keeps spinning with decaying speed, or, with auto-rotate on,
 * with a speed eased toward m_AutoSpeed. MoveToPosition treats its vector as target Euler angles
 * and animates a single angle about the shortest axis. Entities are placed around the root by two
 * angles and a radius.
 */
using System;
using System.Collections.Generic;
using Common;

using UnityEngine;
using EntitySystem;

namespace VELNOZO
{
	[ExecuteAlways]
	public class VELNOZOLoop3DGroundRot : VELNOZOLoop3DGround
	{
		public float DragSmoothTime =0.2f;
		public float DragMaxSpeed = 60;
		public float StopSmoothTime =0.1f;
		public float ThresHoldStopSpeed =0.5f;
		public List<Transform> SatelliteOrbits = new List<Transform>();
		public Vector2 HeightLimit = Vector2.zero;
		/// <summary>
		/// World-space axes, copied into the root's local space at touch start; SpeedFactor scales
		/// the x and y coasting speeds.
		/// </summary>
		public Vector3 RotHorizontalAxis = Vector3.back;
		public Vector3 RotVerticalAxis = Vector3.right;
		public Vector2 SpeedFactor = Vector2.one;
		bool m_IsTouchStart;
		/// <summary>
		/// While true, UpdateTouch keeps the root moving every frame.
		/// </summary>
		public bool m_IsAutoRotate = false;
		public Vector3 m_AutoSpeed = Vector3.right;
		Vector3 m_Speed = Vector2.zero;
		Vector3 m_CurFollowPoint = Vector2.zero;
		Vector3 m_StartTouchPoint = Vector2.zero;
		Vector3 m_EndTouchPoint = Vector2.zero;
		Quaternion m_TargetStartAngle = Quaternion.identity;
		Quaternion m_TargetEndAngle = Quaternion.identity;
		Vector3 m_RotVerticalAxis = Vector3.zero;
		/// <summary>
		/// Local-space axes. During a programmatic move, m_RotHorizontalAxis holds the computed
		/// shortest-path axis instead.
		/// </summary>
		Vector3 m_RotHorizontalAxis = Vector3.zero;
		bool m_IsDragging = false;
		bool m_IsSetValue = false;
		bool m_IsMoving = false;
		float m_SetValueMaxSpeed = 100;
		float m_SetValueSmoothTime = 0.1f;
		float m_SetValueThresHoldStopDistance = 0.5f;
		Action<int> m_OnSetPositionFinish;
		List<int> m_Entities = new List<int>();
		protected override void UpdateTouch()
		{
			// Auto-rotate forces an update every frame, so coasting never stops while it is on.
			if(m_IsAutoRotate)
			{
				m_IsMoving = true;
			}
			if(m_IsMoving)
			{
				var deltaTime = Time.deltaTime;
				if(m_IsSetValue)
				{
					// Programmatic move: only x is eased, as an angle in degrees from 0 to the
					// total turn, and the start orientation is rotated by that angle about the
					// computed axis.
					float speed = 0;
					m_CurFollowPoint.x = Mathf.SmoothDamp(m_CurFollowPoint.x,m_EndTouchPoint.x,ref speed,m_SetValueSmoothTime , m_SetValueMaxSpeed );
					if(Mathf.Abs(m_CurFollowPoint.x - m_EndTouchPoint.x) < m_SetValueThresHoldStopDistance)
					{
						m_CurFollowPoint = m_EndTouchPoint ;
						m_IsMoving = false;
						
						m_IsSetValue = false;
						var temp = m_OnSetPositionFinish;
						m_OnSetPositionFinish = null;
						temp?.Invoke(1);
						
					}
					Quaternion r = Quaternion.AngleAxis(m_CurFollowPoint.x - m_StartTouchPoint.x,m_RotHorizontalAxis);
					TargetRoot.rotation = m_TargetStartAngle * r;
				}
				else
				{
					if(m_IsDragging)
					{
						m_IsDragging = false;
						m_CurFollowPoint = Vector3.SmoothDamp(m_CurFollowPoint,m_EndTouchPoint,ref m_Speed,DragSmoothTime,DragMaxSpeed);
						var value = m_CurFollowPoint - m_StartTouchPoint;
						// Screen pixel deltas are used directly as degrees. Post-multiplying onto
						// the start rotation applies the axes in root-local space, which is why
						// they are converted at touch start.
						Quaternion r = Quaternion.AngleAxis(value.x,m_RotHorizontalAxis) *  Quaternion.AngleAxis(value.y,m_RotVerticalAxis);
						TargetRoot.rotation = m_TargetStartAngle * r;
					}
					else
					{
						Vector3 temp = Vector3.zero;
						if(m_IsAutoRotate)
						{
							// From rest, speed eases toward m_AutoSpeed. Otherwise the current
							// direction is kept and only the magnitude eases toward that of
							// m_AutoSpeed, so a fling's direction persists.
							if(m_Speed == Vector3.zero)
								m_Speed = Vector3.SmoothDamp(m_Speed,m_AutoSpeed,ref temp,StopSmoothTime);
							else
								m_Speed = Vector3.SmoothDamp(m_Speed,m_AutoSpeed.magnitude * m_Speed.normalized,ref temp,StopSmoothTime);
						}
						else
						{
							m_Speed = Vector3.SmoothDamp(m_Speed,Vector3.zero,ref temp,StopSmoothTime);
						}
						if(m_Speed.magnitude < ThresHoldStopSpeed && !m_IsAutoRotate )
						{
							m_IsMoving = false;
						}
						// Incremental rotation for this frame: speed times deltaTime times
						// SpeedFactor, in degrees.
						Quaternion r = Quaternion.AngleAxis(m_Speed.x * deltaTime * SpeedFactor.x,m_RotHorizontalAxis) *  Quaternion.AngleAxis(m_Speed.y * deltaTime * SpeedFactor.y,m_RotVerticalAxis);
						TargetRoot.rotation *= r;
					}
				}
			}
		}
		protected override void OnTouchStart(Vector2 screenPos)
		{
			if(m_IsSetValue)
			{
				m_IsSetValue = false;
				CallSetPositionFinish(0);
			}
			m_IsTouchStart = true;
			// These are screen positions in pixels, not world points.
			m_StartTouchPoint = screenPos;
			m_CurFollowPoint = m_StartTouchPoint;
			m_TargetStartAngle = TargetRoot.rotation;
			m_RotHorizontalAxis = TargetRoot.InverseTransformDirection(RotHorizontalAxis);
			m_RotVerticalAxis = TargetRoot.InverseTransformDirection(RotVerticalAxis);
			m_Speed = Vector3.zero ;
			
		}
		protected override void OnTouchDown(Vector2 screenPos)
		{
			if(m_IsTouchStart)
			{
				m_EndTouchPoint = screenPos;
				m_IsDragging = true;
				m_IsMoving = true;
				m_IsSetValue = false;
			}
		}
		protected override void OnTouchUp(Vector2 screenPos)
		{
			m_IsTouchStart = false;
			m_IsDragging = false;
		}
		protected override void ResetTouch()
		{
			if(m_IsMoving)
			{
				OnTouchUp(Vector2.zero);
			}
		}
		/// <summary>
		/// dstPosition holds target Euler angles in degrees.
		/// </summary>
		public override void MoveToPosition(Vector3 dstPosition,float smoothTime,float maxSpeed,Action<int> onFinish,float stopThresHoldDist = 0.5f)
		{
			CallSetPositionFinish(0);
			if(TargetRoot == null)
				return;
			
			m_OnSetPositionFinish = onFinish;
			m_SetValueThresHoldStopDistance = stopThresHoldDist;
			
			// Immediate path: the callback runs with 1 before the rotation is applied.
			if(smoothTime <= 0 || maxSpeed <= 0)
			{
				m_IsMoving = false;
				m_IsSetValue = false;
				var temp = m_OnSetPositionFinish;
				m_OnSetPositionFinish = null;
				temp?.Invoke(1);
				TargetRoot.eulerAngles = dstPosition ;
				m_TargetStartAngle = TargetRoot.rotation;
				m_CurFollowPoint = m_StartTouchPoint;
			}
			else
			{
				m_IsSetValue = true;
				m_IsMoving = true;
				m_TargetStartAngle = TargetRoot.rotation;
				
				m_TargetEndAngle.eulerAngles  =dstPosition ;
				
				// diff is the rotation from start to target in the start's frame; negating it when
				// w < 0 reaches the same orientation over the shorter arc.
				var diffPostion  = Quaternion.Inverse(m_TargetStartAngle) * m_TargetEndAngle ;
				if(diffPostion.w < 0)
					diffPostion = new Quaternion(-diffPostion.x,-diffPostion.y,-diffPostion.z,-diffPostion.w);
				// Example: start at identity and target (0,90,0) give diff ≈ (0,0.707,0,0.707),
				// angle = 2·acos(0.707) = 90, div = 0.707 and axis (0,1,0).
				float angle = 2 * Mathf.Acos(Mathf.Clamp01(diffPostion.w)) * Mathf.Rad2Deg;
				float div = Mathf.Sqrt(Mathf.Max(0f, 1 - diffPostion.w * diffPostion.w));
				// A near-zero div means almost no rotation; the fixed axis avoids dividing by
				// zero.
				if (div < 0.001f)
				{
					m_RotHorizontalAxis = Vector3.forward;
				}
				else
				{
					m_RotHorizontalAxis = new Vector3(diffPostion.x/div, diffPostion.y/div, diffPostion.z/div);
				}
				
				m_SetValueSmoothTime = smoothTime ;
				m_SetValueMaxSpeed = maxSpeed;
				
				// UpdateTouch animates x from 0 to the angle and snaps once it is within the
				// threshold.
				m_StartTouchPoint.x = 0;
				m_EndTouchPoint.x = angle;
				
				m_CurFollowPoint = m_StartTouchPoint;
			}
		}
		void CallSetPositionFinish(int ret)
		{
			if(m_OnSetPositionFinish != null)
			{
				var temp = m_OnSetPositionFinish;
				m_OnSetPositionFinish = null;
				temp(ret);
			}
		}
		
		public override int AddEntity(int bodyID,int[] slots,string sortingLayer,Vector2 size,Vector3 pos,float scale,Action onLoadFinish)
		{
			var entity = EntityManager.Instance.AddEntity(bodyID,slots,sortingLayer,scale,false,onLoadFinish);
			entity.SetParent(TargetRoot,true);
			SetTransformPositionAndRotation(entity.transform ,pos.z,pos.x,pos.y,size.x);
			m_Entities.Add(entity.GUID);
			return  entity.GUID;
		}
		
		/// <summary>
		/// The two angles orient a direction relative to the root, the object is placed radiu along
		/// that direction's forward, and selfRotZ replaces its z Euler angle. Example: a root at
		/// the origin with identity rotation, yAngle 90 and radiu 10 puts it at (10,0,0).
		/// </summary>
		void SetTransformPositionAndRotation(Transform t,float radiu,float xAngle,float yAngle,float selfRotZ)
		{
			var q = Quaternion.identity;
			q.eulerAngles = new Vector3(xAngle,yAngle,0);
			var dst = TargetRoot.rotation * q ;
			var m = dst.eulerAngles;
			m.z = selfRotZ;
			t.eulerAngles = m;
			//TargetRoot.rotation * q * z axis * radiu
			t.position = (dst * Vector3.forward * radiu) + TargetRoot.position;
		}
		
		/// <summary>
		/// pos carries the two angles and the radius as in AddEntity, rot.x supplies the roll, and
		/// scale is applied locally.
		/// </summary>
		public override int AddEntity3D(int modelID,UnityEngine.Vector2 size,Vector3 pos,Vector3 scale,Vector3 rot,System.Action<int> onLoadFinish)
		{
			var entity = EntityManager.Instance.Add3DEntity(modelID,onLoadFinish);
			entity.SetParent(TargetRoot,true);
			var st = entity.transform;
			SetTransformPositionAndRotation(st ,pos.z,pos.x,pos.y,rot.x);
			st.localScale = scale ;
			m_Entities.Add(entity.GUID);
			return  entity.GUID;
		}
		
		/// <summary>
		/// An invalid index or a null orbit reports -1 and returns -1; otherwise the model is
		/// attached at the orbit origin with a PositionRotateAboutAxis.
		/// </summary>
		public override int AddOrbit(int index,int modelID,float radiu,float rotSpeed,float startAngle,float seflRotSpeed,System.Action<int> onLoadFinish)
		{
			if(index < 0 || index >=SatelliteOrbits.Count)
			{
				if(onLoadFinish != null)
					onLoadFinish(-1);
				return -1;
			}
			var orbit = SatelliteOrbits[index];
			if(orbit == null)
			{
				if(onLoadFinish != null)
					onLoadFinish(-1);
				return -1;
			}
			var entity = EntityManager.Instance.Add3DEntity(modelID,onLoadFinish);
			entity.transform.SetParent(orbit,false);
			entity.transform.localPosition = Vector3.zero;
			var pos = entity.gameObject.GetComponent<PositionRotateAboutAxis>();
			if(pos == null)
				pos = entity.gameObject.AddComponent<PositionRotateAboutAxis>();
			pos.speedAround =rotSpeed;
			pos.radiusVect = new Vector3(radiu,0,0 ) ;
			pos.axisVector = Vector3.forward;
			pos.mode = PositionRotateAboutAxis.RotateMode.BothAxis ;
			pos.speedSelf = seflRotSpeed;
			pos.startAngle = startAngle;
			m_Entities.Add(entity.GUID);
			return entity.GUID;
		}
		
		public override void SetSatelliteVisible(int index,bool visible)
		{
			if(index >= 0 && index < SatelliteOrbits.Count)
			{
				var orbit = SatelliteOrbits[index];
				if(orbit != null)
				{
					orbit.gameObject.SetActive(visible);
				}
			}
		}
		
		public override void RemoveEntity(int guid)
		{
			RemoveEntityImp(guid);
			m_Entities.Remove(guid);
		}
		/// <summary>
		/// Destroys the orbit component, then removes the entity through EntityManager.
		/// </summary>
		void RemoveEntityImp(int guid)
		{
			var entity = EntityManager.Instance.GetEntity(guid);
			if(entity != null)
			{
				var pos = entity.gameObject.GetComponent<PositionRotateAboutAxis>();
				if(pos != null)
					GameObject.Destroy(pos);
				EntityManager.Instance.RemoveEntity(guid);
			}
		}
		public override void RemoveAllEntity()
		{
			foreach(int guid in m_Entities)
			{
				RemoveEntityImp(guid);
			}
			m_Entities.Clear();
		}
		
		/// <summary>
		/// A zero vector turns auto-rotate off so coasting decays; any other value turns it on and
		/// resets the horizontal axis to forward.
		/// </summary>
		public override void SetAutoRotate(Vector3 autoSpeed)
		{
			if(autoSpeed == Vector3.zero)
			{
				m_IsAutoRotate = false;
			}
			else
			{
				m_IsAutoRotate = true;
				m_RotHorizontalAxis = Vector3.forward ;
			}
			m_AutoSpeed = autoSpeed;
		}
		
	}
}
