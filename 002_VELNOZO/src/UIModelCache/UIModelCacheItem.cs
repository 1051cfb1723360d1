/*
 * Renders one model off-screen into a texture for the UI cache, or loads a ready-made head image
 * in its place. The manager calls CaptureImage, which stores the id, rect, scale and finish
 * callback, then calls SetTarget. SetTarget either loads a head texture and hands it straight to
 * UIModelCacheManager, or loads a DragonBones or Spine actor under a world-space canvas with
 * CaptureTarget as its load callback. CaptureTarget starts a coroutine that waits on the frame
 * countdown that Update lowers, renders the camera into a temporary RenderTexture and registers
 * the result under a key. Recycle then returns the item to the manager's pool and reports the key
 * to the caller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ActionSystem;
using ActorSystem;
using AssetBundleSystem;
using AssetBundleSystem.Loader;
using Common;
using EntitySystem;
using UnityEngine;

namespace UIModelCache
{
	public class UIModelCacheItem : MonoBehaviour
	{

		private int m_BodyID = 1001;

		private int m_AnimationID = 1;

		/// <summary>
		/// Used three ways: as the culling-mask bit of the camera, as the canvas layer, and as the
		/// actor's sorting order, so it must be a valid layer index from 0 to 31.
		/// </summary>
		public int m_usingLayer;

		/// <summary>
		/// Pixel size of the capture; width and height are truncated to int when the RenderTexture
		/// is allocated.
		/// </summary>
		private Rect m_Rect;

		private Transform m_Container;

		public Camera m_CacheCamera;

		public Canvas m_Canvas;
		private IActor m_ActorTarget;
		private bool m_TargetIsSpine = false;
		private Transform m_RectRoot;

		public int m_ID;

		private UISpineActor uISpineActor;

		private Action<string> m_FinishCB;

		private float m_OffsetY = -90f;

		private int[] m_Comps;

		private float m_OffsetX = 0;
		private float m_scale = 1.0f;
		/// <summary>
		/// 离开屏幕选中状态导致渲染取消 增加缓冲帧数
		/// </summary>
		public int waitFrame = 10;
		/// <summary>
		/// Countdown shared by Update and the capture coroutine; Update lowers it while it is 0 or
		/// more, and the coroutine waits for it to go below zero. Example: SetTarget sets it to
		/// waitFrame = 10, and 11 Updates later it reaches -1.
		/// </summary>
		private int frame = 5;//两帧后启用相机渲染 为了保证渲染正确 设定两帧的时间差
		/// <summary>
		/// 是否缓存该图片
		/// 如果是缓存 那么该图片永远不会被销毁 不缓存将会在无资源引用后会被释放
		/// </summary>

		private bool m_Cache;

		protected void Start()
		{
			this.Init();
		}

		/// <summary>
		/// OnEnable runs on every reactivation from the pool, so the camera stays off between
		/// captures and only draws when the coroutine enables it or calls Render.
		/// </summary>
		private void OnEnable()
		{
			this.InitCamera();
		}
		void Update()
		{
			if (frame >= 0)
			{
				frame--;
			}
		}
		/// <summary>
		/// A camera or canvas is only created when none is assigned, so ones set on the prefab are
		/// kept; the canvas is bound to the cache camera as its world camera.
		/// </summary>
		public void Init()
		{
			if (!this.m_CacheCamera)
			{
				GameObject gameObject = new GameObject("Canvas");
				Transform transform = gameObject.transform;
				transform.parent = base.transform;
				transform.localPosition = Vector3.zero;
				transform.localScale = Vector3.one;

				this.m_CacheCamera = gameObject.AddComponent<Camera>();
				this.m_CacheCamera.cullingMask = 1 << this.m_usingLayer;
				this.m_CacheCamera.orthographic = true;
			}

			//Canvas
			if (m_Canvas == null)
			{
				m_Container = new GameObject("Canvas").transform;
				m_Container.parent = base.transform;
				m_Container.localPosition = Vector3.zero;
				m_Container.localScale = Vector3.one;
				this.m_Container.gameObject.layer=m_usingLayer;
				m_Canvas = m_Container.gameObject.AddComponent<Canvas>();
				m_Canvas.renderMode = RenderMode.WorldSpace;
				m_Canvas.worldCamera = m_CacheCamera;

			}
        }

		private void InitCamera()
		{
			this.m_CacheCamera.enabled = false;

		}

		public bool TargetIsSpine()
		{
			return this.m_TargetIsSpine;
		}

		/// <summary>
		/// Every call resets the countdown and stores the parameters that CaptureTarget reads back
		/// later; onLoadFinish is passed to LoadBody, so the capture starts only after the body has
		/// loaded.
		/// </summary>
		public void SetTarget(int modelID, float scale, int[] componnets, int animationID, float offsetX, float offsetY,float widht,float height,bool cache,System.Action onLoadFinish)
		{
			this.m_BodyID = modelID;
			this.m_Comps = componnets;
			this.m_AnimationID = animationID;
			this.m_OffsetX = offsetX;
			this.m_OffsetY = offsetY;
			this.m_Cache = cache;
			this.frame = this.waitFrame;
			// Shortcut for 256x256 requests whose model has a single head image: the texture is
			// loaded instead of rendered, and modelID and cache travel to the callback inside the
			// args array.
			if(UIModelCacheManager.CanUseIconHead(modelID,widht,height))
			{
				var singleHead = Singleton<DragonBonesConfig>.Instance().IsSingleHeadImage(modelID);
				var singleMapAssetName = Singleton<SpriteConfig>.Instance().GetMapAssetName(singleHead);
				var singlePath = Singleton<SpriteConfig>.Instance().LookupSprite(singleMapAssetName);
				AssetLoader.LoadAsset<Texture2D>(new object[] { modelID, cache}, singlePath, singleMapAssetName, false, 0, this.OnTexture2DLoadFinish);
				return;
			}
			// The actor is created only once per item and then reused, so its DragonBones or Spine
			// type is fixed from the first call; the manager keeps separate pools for this reason,
			// using TargetIsSpine.
			if (this.m_ActorTarget == null)
			{
				if(!Singleton<DragonBonesConfig>.Instance().IsSpineBody(modelID))
				{
					GameObject gameObject = new GameObject("CacheDragonActor");
					m_RectRoot = gameObject.transform;
					gameObject.transform.SetParent(m_Canvas.transform, false);
					gameObject.transform.localPosition = Vector3.zero;
					this.m_ActorTarget = gameObject.AddComponent<DragonBonesActor>();
					this.m_TargetIsSpine = false;
				}
				else
				{
					//SpineActor
					GameObject gameObject = new GameObject("CacheSpineActor");
					m_RectRoot = gameObject.transform;
					gameObject.transform.SetParent(m_Canvas.transform, false);
					gameObject.transform.localPosition = Vector3.zero;
					this.uISpineActor = gameObject.AddComponent<UISpineActor>();
					this.m_ActorTarget = uISpineActor;
					this.m_TargetIsSpine = true;
				}
			 
			}
			this.m_ActorTarget.LoadBody(modelID, componnets, true, scale, false, onLoadFinish);
			this.m_ActorTarget.SetUpdateMode(UpdateMode.UpdateManully);
			this.m_ActorTarget.StopAnimationState(animationID);
			this.m_ActorTarget.SetSortingOrder(this.m_usingLayer);
			this.m_ActorTarget.SetSortingLayer("Default");
			this.m_ActorTarget.SetOffset(new Vector3(offsetX, offsetY, 0f));
			// Clipping is switched on only for the Spine actor.
			if (this.uISpineActor != null)
			{
				uISpineActor.SetUseClipping(true);
			}
		}
		/// <summary>
		/// The key is the modelID string, which is the same key GetKey returns for the head-image
		/// case. Recycle runs even when the texture is null, so the item still goes back to the
		/// pool and the callback still gets the key.
		/// </summary>
		private void OnTexture2DLoadFinish(object[] args, Texture2D texture, IAssetRef assetRef)
		{
		   var id =	args[0].ToString();
			if(texture!=null)
			{
				var cache = (bool)args[1];
				SharedSingletonBehaviour<UIModelCacheManager>.Instance.AddImage(id, texture, assetRef, cache);
			}
			this.Recycle(id);
		}
		/// <summary>
		/// Load callback that replays the values stored by SetTarget.
		/// </summary>
		private void CaptureTarget()
		{
			this.CaptureImage(m_BodyID, m_Comps, m_AnimationID, m_OffsetX, m_OffsetY, m_Cache);
		}
		public void SetTarget(int modelID, float scale, int[] componnets, int animationID, float offsetX, float offsetY,float width, float height,bool cache)
		{
			this.SetTarget(modelID, scale, componnets, animationID, offsetX, offsetY, width,height, cache, CaptureTarget);
		}

		public void SetRect(Rect rect)
		{
			this.m_Rect = rect;
		}

		/// <summary>
		/// Enables the camera and allocates a temporary target, waits out the countdown, forces a
		/// Spine update, then waits two more frames. After that it renders, registers the texture
		/// and recycles at the end of the frame.
		/// </summary>
		private IEnumerator CaptureImageOnNextFrame(int modelId, int[] componnets, int animationID, float offsetX, float offsetY, bool cache)
		{
			m_CacheCamera.enabled = true;

			// The temporary texture is owned by the manager from this point on: AddImage either
			// releases it as a duplicate or reads it into a Texture2D and then releases it.
			RenderTexture rt = RenderTexture.GetTemporary((int)m_Rect.width, (int)m_Rect.height, 24, RenderTextureFormat.ARGB32);
			m_CacheCamera.targetTexture = rt;
			yield return new  WaitUntil(() => { return frame < 0; });
			if (uISpineActor != null)
			{
				uISpineActor.ForceUpdate();
			}
			// Set to 1 so that two more Updates (1 to 0 to -1) pass after ForceUpdate before
			// Render is called.
			frame = 1;
			yield return new WaitUntil(() => { return frame<0; });
			m_CacheCamera.Render();
			rt.ResolveAntiAliasedSurface();
			// m_scale comes from CaptureImage, so the key matches what a caller computes with the
			// same arguments.
			var key = SharedSingletonBehaviour<UIModelCacheManager>.Instance.GetKey(modelId, componnets, m_scale, animationID, offsetX, offsetY, this.m_Rect.width, this.m_Rect.height);
			SharedSingletonBehaviour<UIModelCacheManager>.Instance.AddImage(key, rt, cache);

			this.m_CacheCamera.targetTexture = null;
			yield return new WaitForEndOfFrame();
			this.m_ActorTarget?.OnRecycle();
			this.Recycle(key);		
		}

		/// <summary>
		/// Hands the item back to the manager's pool, which deactivates it and may start a queued
		/// request, clears the render targets, then reports the key to the caller.
		/// </summary>
		private void Recycle(string key)
		{
			SharedSingletonBehaviour<UIModelCacheManager>.Instance.RecycleCacheItem(this);
			RenderTexture.active = null;
			this.m_CacheCamera.targetTexture = null;
			this.m_FinishCB?.Invoke(key);
		}

		public void CaptureImage(int modelId, int[] componnets, int animationID, float offsetX, float offsetY, bool cache)
		{
			StartCoroutine(this.CaptureImageOnNextFrame(modelId, componnets, animationID, offsetX, offsetY, cache));
		}

		/// <summary>
		/// Entry point used by UIModelCacheManager; id must be the key under which the manager
		/// stored this item, because RecycleItem looks it up by m_ID.
		/// </summary>
		public void CaptureImage(int id, Rect rect, int modelID, float scale, int[] componnets, int animationID, float offsetX, float offsetY, bool cache, Action<string> captrueFinishCB = null)
		{
			this.m_ID = id;
			this.SetRect(rect);

			this.m_FinishCB = captrueFinishCB;
			this.m_scale = scale;
			this.SetTarget(modelID, scale, componnets, animationID, offsetX, offsetY, rect.width, rect.height, cache);

		}


	}
}
