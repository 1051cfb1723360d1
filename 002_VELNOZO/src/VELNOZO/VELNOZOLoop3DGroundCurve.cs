/*
 * Pans a ground root across a horizontal plane by touch drag, lets it coast with decaying speed,
 * and wraps its x and z into a repeating Width by Height tile so the ground appears endless. Touch
 * callbacks raycast screen points onto m_TouchPlane, which Init builds, and store start and end
 * world points. UpdateTouch eases a follow point toward the end point and offsets TargetRoot by
 * how far that point has moved from the start. MoveToPosition drives the same follow point toward
 * a destination and reports 1 on arrival or 0 when another move or a touch cuts it short. Each
 * position change ends in FlushPosition, which wraps the root and then every registered sub-block.
 */
using System;
using System.Collections.Generic;
using Common;

using UnityEngine;
using UnityEngine.UI;
using EntitySystem;
using BehaviorDesigner.Runtime;
using DG.Tweening;
using UnityEngine.Rendering;
using XNode;

namespace VELNOZO
{
	[ExecuteAlways]
	public class VELNOZOLoop3DGroundCurve : VELNOZOLoop3DGround
	{
		public float EdgeLeft ;
		public float Width ;
		public float EdgeBottom ;
		public float Height ;
		public float DragSmoothTime =0.2f;
		public float DragMaxSpeed = 60;
		public float StopSmoothTime =0.1f;
		public float ThresHoldStopSpeed =0.5f;
		public List<VELNOZOLoop3DGroundItem> subBlocks = new List<VELNOZOLoop3DGroundItem>();
		public List<Transform> SatelliteOrbits = new List<Transform>();
		public Vector2 HeightLimit = Vector2.zero;
		bool m_IsTouchStart;
		Vector3 m_Speed = Vector3.zero;
		Vector3 m_CurFollowPoint = Vector3.zero;
		Vector3 m_StartTouchPoint = Vector3.zero;
		Vector3 m_EndTouchPoint = Vector3.zero;
		/// <summary>
		/// Plane through TargetRoot's position with TargetRoot's up as its normal; touch rays hit
		/// it to give world-space drag points.
		/// </summary>
		protected UnityEngine.Plane m_TouchPlane ;
		Vector3 m_TargetTouchStartPosition = Vector3.zero;
		bool m_IsDragging = false;
		bool m_IsSetPosition = false;
		bool m_IsMoving = false;
		float m_SetPositionMaxSpeed = 100;
		float m_SetPositionSmoothTime = 0.1f;
		float m_SetPostionThresHoldStopDistance = 0.5f;
		/// <summary>
		/// Pending MoveToPosition callback. It is cleared before it is invoked, so a callback that
		/// starts a new move keeps the new callback it sets.
		/// </summary>
		Action<int> m_OnSetPositionFinish;
		/// <summary>
		/// GUIDs of the entities this ground created, walked by RemoveAllEntity.
		/// </summary>
		List<int> m_Entities = new List<int>();
		protected override void Init()
		{
			if(TargetRoot!=null)
			{
				m_TouchPlane = new UnityEngine.Plane(TargetRoot.up ,TargetRoot.position );
			}
			FlushPosition();
		}
		
		protected override void UpdateTouch()
		{
			if(m_IsMoving)
			{
				var deltaTime = Time.deltaTime;
				Vector3 targetPos = TargetRoot.position ;
				// Programmatic move: the follow point eases toward m_EndTouchPoint, and once it is
				// within the stop distance it snaps there, ends the move and reports 1.
				if(m_IsSetPosition)
				{
					m_CurFollowPoint = Vector3.SmoothDamp(m_CurFollowPoint,m_EndTouchPoint,ref m_Speed,m_SetPositionSmoothTime , m_SetPositionMaxSpeed );
					if(Vector3.Distance(m_CurFollowPoint,m_EndTouchPoint) < m_SetPostionThresHoldStopDistance)
					{
						m_CurFollowPoint = m_EndTouchPoint ;
						m_IsMoving = false;
						m_IsSetPosition = false;
						
						var temp = m_OnSetPositionFinish;
						m_OnSetPositionFinish = null;
						temp?.Invoke(1);
					}
					// MoveToPosition sets both the start point and the start position to the
					// current root position, so this puts the root exactly at the follow point.
					TargetRoot.position = m_TargetTouchStartPosition + (m_CurFollowPoint -m_StartTouchPoint);
				}
				else
				{
					// m_IsDragging is cleared after each step and set again by OnTouchDown on
					// every touch update. On the first frame without input this falls through to
					// coasting, which uses the SmoothDamp velocity left in m_Speed.
					if(m_IsDragging)
					{
						m_IsDragging = false;
						m_CurFollowPoint = Vector3.SmoothDamp(m_CurFollowPoint,m_EndTouchPoint,ref m_Speed,DragSmoothTime,DragMaxSpeed);
						TargetRoot.position = m_TargetTouchStartPosition + (m_CurFollowPoint -m_StartTouchPoint);
					}
					else
					{
						// temp is a fresh zero velocity each frame. Speed decays toward zero and
						// movement stops once its magnitude drops below ThresHoldStopSpeed; only x
						// and z change, so the height stays as it is.
						Vector3 temp = Vector3.zero;
						m_Speed = Vector3.SmoothDamp(m_Speed,Vector3.zero,ref temp,StopSmoothTime);
						if(m_Speed.magnitude < ThresHoldStopSpeed)
						{
							m_IsMoving = false;
						}
						targetPos.x += m_Speed.x * deltaTime;
						targetPos.z += m_Speed.z * deltaTime;
						TargetRoot.position  = targetPos;
					}
				}
				FlushPosition();
			}
		}
		protected override void OnTouchStart(Vector2 screenPos)
		{
			// A new touch cancels a programmatic move and reports 0 to its callback.
			if(m_IsSetPosition)
			{
				m_IsSetPosition = false;
				CallSetPositionFinish(0);
			}
			
			m_IsTouchStart = true;
			
			Vector2 startScreenPos = screenPos;
			
			float distance = 0.0f;
			Ray ray = Camera.ScreenPointToRay(startScreenPos);
			// If the ray misses the plane, the start values from the previous touch are kept.
			if(m_TouchPlane.Raycast(ray,out distance))
			{
				m_StartTouchPoint = ray.GetPoint(distance);
				m_CurFollowPoint = m_StartTouchPoint;
				// Drag offsets are applied to the root position recorded when the touch began.
				m_TargetTouchStartPosition = TargetRoot.position;
				m_Speed = Vector3.zero ;
				
			}
		}
		
		protected override void OnTouchDown(Vector2 screenPos)
		{
			// Touch updates count only after OnTouchStart. Each one re-arms dragging for the next
			// UpdateTouch step.
			if(m_IsTouchStart)
			{
				float distance = 0.0f;
				Ray ray = Camera.ScreenPointToRay(screenPos);
				if(m_TouchPlane.Raycast(ray,out distance))
				{
					m_EndTouchPoint = ray.GetPoint(distance);
				}
				
				m_IsDragging = true;
				m_IsMoving = true;
				m_IsSetPosition = false;
			}
		}
		protected override void OnTouchUp(Vector2 screenPos)
		{
			// Releasing clears dragging, so UpdateTouch switches to coasting with the last
			// velocity.
			m_IsTouchStart = false;
			m_IsDragging = false;
		}
		protected override void ResetTouch()
		{
			// Ends an active touch so movement falls through to coasting; an idle ground is left
			// untouched.
			if(m_IsMoving)
			{
				OnTouchUp(Vector2.zero);
			}
		}
		
		protected override void FlushPosition()
		{
			// Example with EdgeLeft 0 and Width 100: x 130 becomes 30.
			Vector3 curPos = TargetRoot.position;
			//左右重复 表现一种循环效果
			curPos.x = (curPos.x - EdgeLeft) % Width + EdgeLeft;
			//上下 垂直滑动 固定为一个上下边值 限制 在背景内滑动
			curPos.z = (curPos.z - EdgeBottom) % Height + EdgeBottom;
			// The wrapped z is then clamped to HeightLimit; with HeightLimit left at (0,0), z is
			// pinned to 0.
			curPos.z = Mathf.Clamp(curPos.z,HeightLimit.x,HeightLimit.y);
			TargetRoot.position = curPos;
			
			// Sub-blocks are wrapped after the root moves because their world positions depend on
			// the root.
			UpdateSubBlock();
		}
		
		void UpdateSubBlock()
		{
			foreach(var item in subBlocks)
				item.UpdatePosition(EdgeLeft,Width,EdgeBottom,Height);
		}
		
		/// <summary>
		/// Cancels any earlier move with 0, then returns early, before storing onFinish, when there
		/// is no TargetRoot.
		/// </summary>
		public override void MoveToPosition(Vector3 dstPosition,float smoothTime,float maxSpeed,Action<int> onFinish,float stopThresHoldDist = 0.5f)
		{
			CallSetPositionFinish(0);
			if(TargetRoot == null)
				return;
			
			m_OnSetPositionFinish = onFinish;
			
			// The destination is wrapped into the same tile that FlushPosition uses.
			dstPosition.x = (dstPosition.x - EdgeLeft) % Width + EdgeLeft;
			dstPosition.z = (dstPosition.z - EdgeBottom) % Height + EdgeBottom;
			
			// An active touch is ended so that dragging does not fight the move.
			if(m_IsTouchStart)
			{
				OnTouchUp(Vector2.zero);
			}
			
			// A smoothTime of zero or less jumps at once and reports 1 straight away.
			if(smoothTime <= 0)
			{
                m_IsMoving = false;
			    var start = TargetRoot.position ;
                
				// Uses either dst or dst minus one tile, whichever is nearer the current position,
				// so the move takes the short way across the wrap. Example: Width 100, start x 10,
				// dst x 90 gives |10-90| = 80 > |10-(-10)| = 20, so x becomes -10.
				float tempPosX = dstPosition.x - Width;
				if(Mathf.Abs(start.x - dstPosition.x) > Mathf.Abs(start.x -tempPosX)
				)
					dstPosition.x = tempPosX;
				float tempPosZ = dstPosition.z - Height;
				if(Mathf.Abs(start.z - dstPosition.z) > Mathf.Abs(start.z -tempPosZ)
				)
					dstPosition.z= tempPosZ;
				m_StartTouchPoint = start;
				m_CurFollowPoint = start;
				m_EndTouchPoint = dstPosition  ;
				TargetRoot.position = dstPosition;
				FlushPosition();
				// This gives later drags a new baseline at the jumped position.
				m_TargetTouchStartPosition = TargetRoot.position;
				CallSetPositionFinish(1);
			}
			else
			{
				// These values are consumed by the set-position branch of UpdateTouch.
				m_IsMoving = true;
				m_IsSetPosition = true;
				m_SetPositionSmoothTime = smoothTime;
				m_SetPositionMaxSpeed = maxSpeed;
				m_SetPostionThresHoldStopDistance = stopThresHoldDist;
				// The current root is wrapped first so the distance comparison below uses wrapped
				// coordinates.
				FlushPosition();
				var cur = TargetRoot.position ;
				
				float tempPosX = dstPosition.x - Width;
				if(Mathf.Abs(cur.x - dstPosition.x) > Mathf.Abs(cur.x -tempPosX)
				)
					dstPosition.x = tempPosX;
				float tempPosZ = dstPosition.z - Height;
				if(Mathf.Abs(cur.z - dstPosition.z) > Mathf.Abs(cur.z -tempPosZ)
				)
					dstPosition.z= tempPosZ;
				m_StartTouchPoint = cur;
				m_CurFollowPoint = cur;
				m_EndTouchPoint = dstPosition ;
				m_TargetTouchStartPosition = cur;
			}
			
		}
		/// <summary>
		/// Invokes and clears the pending callback with ret, where 1 means arrived and 0 means
		/// cancelled; it does nothing when no callback is pending.
		/// </summary>
		void CallSetPositionFinish(int ret)
		{
			if(m_OnSetPositionFinish != null)
			{
				var temp = m_OnSetPositionFinish;
				m_OnSetPositionFinish = null;
				temp(ret);
			}
		}
		
		/// <summary>
		/// Creates the entity through EntityManager, parents it under TargetRoot at pos in
		/// root-local space, gives it a wrap item whose half extents come from size, and records
		/// its GUID.
		/// </summary>
		public override int AddEntity(int bodyID,int[] slots,string sortingLayer,Vector2 size,Vector3 pos,float scale,Action onLoadFinish)
		{
			var entity = EntityManager.Instance.AddEntity(bodyID,slots,sortingLayer,scale,false,onLoadFinish);
			entity.SetParent(TargetRoot,true);
			entity.transform.localPosition = pos;
			var item = entity.gameObject.GetComponent<VELNOZOLoop3DGroundItem>();
			if(item == null)
				item =entity.gameObject.AddComponent<VELNOZOLoop3DGroundItem>();
			AddSubBlock(item);
			
			item.blockHalfWidth       = size.x * 0.5f;
			item.blockHalfHeight      = size.y * 0.5f ;
			m_Entities.Add(entity.GUID);
			return entity.GUID;
		}
		
		/// <summary>
		/// Duplicates are ignored, so each item is wrapped once per flush.
		/// </summary>
		void AddSubBlock(VELNOZOLoop3DGroundItem item)
		{
			foreach(var it in subBlocks)
			{
				if(it == item)
					return ;
			}
			subBlocks.Add(item);
		}
		void RemoveSubBlock(VELNOZOLoop3DGroundItem item)
		{
			foreach(var it in subBlocks)
			{
				if(it == item)
				{
					subBlocks.Remove(it);
					return ;
				}
			}
		}
		/// <summary>
		/// Works like AddEntity but also sets local scale and Euler rotation; size again sets the
		/// wrap half extents.
		/// </summary>
		public override int AddEntity3D(int modelID,UnityEngine.Vector2 size,Vector3 pos,Vector3 scale,Vector3 rot,System.Action<int> onLoadFinish)
		{
			var entity = EntityManager.Instance.Add3DEntity(modelID,onLoadFinish);
			entity.SetParent(TargetRoot,true);
			var st = entity.transform;
			st.localPosition = pos;
			st.localScale = scale;
			st.localEulerAngles = rot;
			var item = entity.gameObject.GetComponent<VELNOZOLoop3DGroundItem>();
			if(item == null)
				item =entity.gameObject.AddComponent<VELNOZOLoop3DGroundItem>();
			AddSubBlock(item);
			
			item.blockHalfWidth       = size.x * 0.5f;
			item.blockHalfHeight      = size.y * 0.5f ;
			m_Entities.Add(entity.GUID);
			return entity.GUID;
		}
		
		/// <summary>
		/// An index out of range or a null orbit reports -1 through onLoadFinish and returns -1
		/// without creating anything. Otherwise the model sits at the orbit transform's origin and
		/// gets a PositionRotateAboutAxis with its radius along x and its axis forward.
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
		
		/// <summary>
		/// An index out of range or a null orbit is ignored.
		/// </summary>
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
		/// Destroys the orbit and wrap components and drops the item from subBlocks so that
		/// flushing stops moving it; a GUID with no entity does nothing.
		/// </summary>
		void RemoveEntityImp(int guid)
		{
			var entity = EntityManager.Instance.GetEntity(guid);
			if(entity != null)
			{
				var pos = entity.gameObject.GetComponent<PositionRotateAboutAxis>();
				if(pos != null)
					GameObject.Destroy(pos);
				var item = entity.gameObject.GetComponent<VELNOZOLoop3DGroundItem>();
				if(item != null)
				{
					RemoveSubBlock(item);
					GameObject.Destroy(item);
				}
			}
		}
		public override void RemoveAllEntity()
		{
			// RemoveEntityImp does not change m_Entities, so the list can be enumerated here and
			// cleared afterwards.
			foreach(int guid in m_Entities)
			{
				RemoveEntityImp(guid);
			}
			m_Entities.Clear();
		}
	}

}
