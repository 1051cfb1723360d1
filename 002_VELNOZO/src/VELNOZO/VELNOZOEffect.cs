/*
 * Plays an effect-system effect for a UI element and keeps it sorted against a UI canvas. The
 * effect either stays parented here, replacing the previous one, or is spawned unparented at this
 * position so several can stack. The effect is shown or hidden together with an owning Lua window
 * through a visibility listener. Update can carry the effect toward DstPosition, then raise a Lua
 * event and optionally stop it. The effect is paused on disable and resumed on enable.
 */
using System.Collections;
using EffectSystem;
using Lua;
using UnityEngine;

namespace VELNOZO
{
	/// <summary>
	/// 特效播放 语言桥
	/// winLua绑定，此界面可见性设置特效可见性
	/// DestroyOld每次设置新特效删除旧的 或者叠加
	/// findCanvas 从父节点查找UI画布  SortOrder ->画布Order+SortOrder
	/// keepWorldPosition 坐标参考系
	/// </summary>
	public class VELNOZOEffect : UIEffect,IAttachComponent
	{
		/// <summary>
		/// The default of -1 keeps Start from auto-playing. Stopping sets the value to 0.
		/// </summary>
		public int EffectID = -1;	
		public int CustonCanvasIndex = 1;
		public int CameraMaskLayer = -1;    // 特效layer改为 特定的层次

		public bool DestroyOld = true;

		public Canvas parentCanvas;
		public bool findCanvas = false;
		public VELNOZOWindowLua winLua;
		public int SortOrder;
		
		public Transform DstPosition;
		public string EventName;
		public bool updateOrder = false;
		public bool keepWorldPosition = true;
		
		/// <summary>
		/// Move state set up by DoPlayEffectMove and advanced in Update.
		/// </summary>
		private bool m_IsMoving = false;
		private float m_Time = 0f;
		private float m_MoveDuration = 1f;
		private bool m_MoveEffect = false;
		private Vector3 m_OrgPostion;
		private bool m_ArriveDestroy;
		private EffectSystem.EffectPtr mEffectPrt;	
		
		protected bool m_IsPlaying = false;
		/// <summary>
		/// Effect-manager handle of the current effect, or -1 when there is none.
		/// </summary>
		protected int m_EffectHandle = -1;
		protected bool m_HasAddListen = false;

		public void SetAttachActive(bool active)
		{
			if (mEffectPrt != null && mEffectPrt.IsVaild)
			{
				mEffectPrt.Object.gameObject.SetActive(active);
			}
		}
		
		public void RegisterListen()
		{
			// Awake and OnEnable both register, so this flag stops the same listener being added
			// twice.
			if (m_HasAddListen == false && winLua != null)
			{
				m_HasAddListen = true;
                winLua.AddVisibleEventListener(SetAttachActive);
			}
		}

		public void UnRegisterListen()
		{
			if (m_HasAddListen == true && winLua != null)
			{
				m_HasAddListen = false;
                winLua.RemoveVisibleEventListen(SetAttachActive);
			}
		}

		public void Awake()
		{
			if (findCanvas && parentCanvas == null)
			{
				parentCanvas = GetComponentInParent<Canvas>();
			}
			RegisterListen();
		}

		public void OnDestroy()
		{
			UnRegisterListen();
		}

		void OnEnable()
		{
			// m_MoveEffect becomes true once a move-play's delay has passed, and such an effect is
			// not resumed here. Any later PlayEffect clears the flag.
			if(m_MoveEffect == false && mEffectPrt != null && mEffectPrt.IsVaild)
			{
				mEffectPrt.Object.Resume();
			}
			RegisterListen();
		}

		void OnDisable()
		{
			if (mEffectPrt != null && mEffectPrt.IsVaild)
			{
				mEffectPrt.Object.Pause();
			}
			
			UnRegisterListen();
		}
	
		public void Start()
		{
			if (!m_IsPlaying && EffectID > 0)
			{
				_playEffect();	
			}
		}

		void Update()
		{
			if (m_IsMoving && mEffectPrt != null && mEffectPrt.IsVaild)
			{
				var transform = mEffectPrt.Object.transform;
				
				m_Time += Time.deltaTime;
				
				// Example: with a 2-second duration, the effect is a quarter of the way after 0.5
				// s.
				float t = m_Time / m_MoveDuration;
				if (t < 1f)
				{
					transform.position = Vector3.Lerp(m_OrgPostion, DstPosition.position, t);
				}
				else
				{
					m_IsMoving = false;
					transform.position = DstPosition.transform.position;

					// On arrival, the window's Lua function named EventName is called with
					// EffectID, before any stop clears the ID.
					if (winLua != null && string.IsNullOrEmpty(EventName) == false)
					{
						winLua.Call<int>(EventName, EffectID);
					}
					if (m_ArriveDestroy)
					{
						StopEffect(0);
					} 
				}
			}
			// When this is set, the effect's sorting is recomputed every frame to follow its
			// canvas.
			if (this.updateOrder)
			{
				UpdateSortOrder();
			}
		}

		/// <summary>
		/// 添加独有动画
		/// </summary>
		/// <param name="id"></param>
		/// <param name="duration"></param>
		/// <param name="arriveDestroy"></param>
		/// <param name="delay"></param>
		public void PlayEffectMove(int id, float duration, bool arriveDestroy, float delay)
		{
			StartCoroutine(DoPlayEffectMove(id, duration, arriveDestroy, delay));
		}
		
		IEnumerator DoPlayEffectMove(int id, float duration, bool arriveDestroy, float delay)
		{
			// A duration of zero or less falls back to 1 second. PlayEffect runs first so the new
			// effect exists when its start position is captured.
			m_MoveDuration = duration <= 0f ? 1f : duration;
			m_ArriveDestroy = arriveDestroy;
			PlayEffect(id);

			if (DstPosition != null && mEffectPrt != null && mEffectPrt.IsVaild)
			{
				m_Time = 0f;
				m_OrgPostion = mEffectPrt.Object.transform.position;
				m_IsMoving = true;
			}

			// m_MoveEffect is set only after the delay. Until then a disable and re-enable still
			// resumes the effect.
			yield return Yielders.GetWaitForSeconds(delay);
			m_MoveEffect = true;
		}
		/// <summary>
		/// 延迟播放特效
		/// </summary>
		/// <param name="id"></param>
		/// <param name="delay"></param>
		public void PlayEffectWithDelay(int id, float delay)
		{
			StartCoroutine(DoplayEffect(id, delay));
		}
		IEnumerator DoplayEffect(int id, float delay) 
		{
			yield return Yielders.GetWaitForSeconds(delay);
			PlayEffect(id);
		}
		
		/// <summary>
		/// 使用默认方式播放特效
		/// </summary>
		/// <param name="id"></param>
		public override void PlayEffect(int id)
		{
			m_MoveEffect = false;
			
			if (gameObject.activeSelf == false)
			{
				gameObject.SetActive(true);
			}

			// Any id of zero or less stops the effect instead of playing one.
			if (id <= 0)
			{
				EffectID = 0;
				StopEffect(0);
				return;
			}
			else
			{
				EffectID = id;
			}

			// With DestroyOld off, earlier effects keep running and only the newest one is tracked
			// in mEffectPrt.
			if (DestroyOld)
			{
				_StopEffect();
			}

			_playEffect();
		}
	    
		public void PlayEffectEx(int id, string sortingLayerName, int sortingOrder)
        {
			m_MoveEffect = false;
			if (gameObject.activeSelf == false)
			{
				gameObject.SetActive(true);
			}
            
			// Unlike PlayEffect, only id 0 stops here; a negative id is still passed on to play.
			if (id == 0)
			{
                EffectID = 0;
				StopEffect(0);
				return;
            }
			else
			{
				EffectID = id;
			}
                
			if (DestroyOld)
			{
				_StopEffect();
			}
                
			_playEffectEx(sortingLayerName, sortingOrder);
        }

		/// <summary>
		/// 停止特效
		/// </summary>
		/// <param name="index"></param>
		public override void StopEffect(int index)
		{
            // The index argument is ignored, and EffectID is zeroed so Start will not replay.
            EffectID = 0;
			_StopEffect();
		}

		private void _StopEffect()
		{
			m_IsMoving = false;
			m_IsPlaying = false;
			if (mEffectPrt != null && mEffectPrt.IsVaild)
			{
				EffectSystemLocator.effectManager.StopEffect(m_EffectHandle);
				mEffectPrt = null;
				m_EffectHandle = -1;
			}
			else
			{
				// With no valid effect tracked, this transform's first child, if any, is destroyed
				// immediately.
				mEffectPrt = null;
				
				if (transform.childCount > 0)
				{
					DestroyImmediate(transform.GetChild(0).gameObject); 
				}
			}
		}
		
		private void _playEffect()
		{
			int sortingOrder = 0;
			string sortingLayerName = null;
			
			GetSortingInfo(out sortingOrder, out sortingLayerName);
			_playEffectEx(sortingLayerName, sortingOrder);
		}

		private void _playEffectEx(string sortingLayerName, int sortingOrder)
        {
			m_IsPlaying = true;
			if (DestroyOld)
			{
				// The effect is parented under this transform with its local rotation and scale
				// reset. If it fails to spawn, the tracking state is cleared.
				EffectObject effectObject = EffectSystemLocator.effectManager.PlayUIEffectEx(EffectID, this.transform, sortingLayerName, sortingOrder, CameraMaskLayer, keepWorldPosition);
                if (effectObject != null)
				{
					effectObject.transform.localRotation = Quaternion.identity;
					effectObject.transform.localScale = Vector3.one;
					mEffectPrt = effectObject.ThisWeakPtr;
					m_EffectHandle = effectObject.Handle;
				}
				else
				{
					_StopEffect();
				}
			}
			else
			{
				// The effect has no parent and is placed at this transform's world position. If it
				// fails to spawn, the previous handle is left as it was.
				EffectObject effectObject = EffectSystemLocator.effectManager.PlayUIEffectEx(EffectID, null, sortingLayerName, sortingOrder, CameraMaskLayer, keepWorldPosition);
				if (effectObject != null)
				{
					effectObject.transform.localRotation = Quaternion.identity;
					effectObject.transform.localScale = Vector3.one;
					effectObject.transform.position = this.transform.position;
					mEffectPrt = effectObject.ThisWeakPtr;
					m_EffectHandle = effectObject.Handle;
				}
			}
		}

		void GetSortingInfo(out int sortingOrder, out string sortingLayerName)
		{
			Canvas canvasPlayed = parentCanvas;
			sortingOrder = SortOrder;
			// Without a canvas these defaults stand: layer CanvasBottom and order SortOrder.
			sortingLayerName = "CanvasBottom";

			if (canvasPlayed == null)
			{
				// 直接读得canvas在层级中的位置
				if (this.winLua != null)
				{
					canvasPlayed = VELNOZOManager.Instance.GetRenderLayerName(this.winLua, this.winLua.CanvasIndex);
				}
				else
				{
					canvasPlayed = VELNOZOManager.Instance.UICanvas[this.CustonCanvasIndex].GetComponent<Canvas>();
				}
			}

			if (canvasPlayed != null)
			{
				// The canvas order is added to the local offset: a canvas at 100 with SortOrder 5
				// gives 105.
				sortingOrder = SortOrder + canvasPlayed.sortingOrder;
				sortingLayerName = canvasPlayed.sortingLayerName;
			}
		}

		private void UpdateSortOrder()
		{
			EffectObjectBase effectObject;
			EffectSystemLocator.effectManager.FindEffect(m_EffectHandle, out effectObject);

			if(effectObject != null)
			{
				int sortingOrder;
				string sortingLayerName;
				GetSortingInfo(out sortingOrder, out sortingLayerName);
				(effectObject as EffectObject).UpdateSortOrder(sortingLayerName, sortingOrder, CameraMaskLayer);

			}
		}

    }
}
