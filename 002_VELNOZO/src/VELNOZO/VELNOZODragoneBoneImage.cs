/*
 * Shows a DragonBones or Spine actor in a RawImage by drawing it each frame through a command
 * buffer into a render texture. SetTarget takes the shared render camera and creates or reuses the
 * actor through CreateActor. It allocates the buffer and texture once, starts loading the body,
 * and applies flip, offset and animation. Update draws only after OnLoadBodyFinish clears the
 * loading flag and only when animation was not stopped. OnDestroy recycles the actor and releases
 * the texture and buffer.
 */
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.UI;
using ActionSystem;
using ActorSystem;
using Common;
using EntitySystem;
namespace VELNOZO
{
	[AddComponentMenu("UI/Dragonbone/VELNOZODragoneBoneImage", 200)]
	[RequireComponent(typeof(RawImage))]
	public class VELNOZODragoneBoneImage:MonoBehaviour
	{
        public float DefaultCameraSize = 230.0f;

		protected RawImage targetRawImage;
		protected Camera captureCamera;

		protected float m_CameraSizeScale = 1f;

		protected IActor m_ActorTarget;
		protected GameObject m_TargetGo;
        protected int m_ModelID = 0;
		protected bool m_StopAnim = true;
		protected bool m_LoadingNewTaget = true;

        /// <summary>
        /// Switching between a Spine and a non-Spine model destroys the old actor object; otherwise
        /// an existing actor is recycled and reused for the new model.
        /// </summary>
        public void CreateActor(int modelID)
        {
            if(!DragonBonesConfig.Instance().IsSpineBody(modelID))
            {
                if(m_ModelID != 0 && DragonBonesConfig.Instance().IsSpineBody(m_ModelID) && m_TargetGo != null)
                {
                    Destroy(m_TargetGo);
			        m_TargetGo = null;
			        m_ActorTarget = null;
                }
                m_ModelID = modelID;
                if (m_ActorTarget == null)
                {
                    m_TargetGo = new GameObject("TargetActor");
                    m_TargetGo.transform.SetParent(captureCamera.transform, false);
                    m_ActorTarget = m_TargetGo.AddComponent<DragonBonesActor>();
                }
                else
                {
                    m_ActorTarget.OnRecycle();
                    m_LoadingNewTaget = true;
                }
            }
            else
            {
                if(m_ModelID != 0 && !DragonBonesConfig.Instance().IsSpineBody(m_ModelID) && m_TargetGo != null)
                {
                    Destroy(m_TargetGo);
			        m_TargetGo = null;
			        m_ActorTarget = null;
                }
                m_ModelID = modelID;
                if (m_ActorTarget == null)
                {
                    m_TargetGo = new GameObject("TargetSpineActor");
                    m_TargetGo.transform.SetParent(captureCamera.transform, false);
                    m_ActorTarget = m_TargetGo.AddComponent<SpineActor>();
                }
                else
                {
                    m_ActorTarget.OnRecycle();
                    m_LoadingNewTaget = true;
                }
                // Spine models view through a camera 100 times smaller. Example: scale 2 gives 1/2
                // = 0.5, then 0.005, so the orthographic size becomes 230 * 0.005 = 1.15.
                // SetTarget resets the factor just before calling here, so it is applied once per
                // SetTarget.
                m_CameraSizeScale *= 0.01f;
            }
        }

		public virtual void SetTarget(int modelID, int[] componnets, int animationID, bool flipX, float offsetX, float offsetY, float scale, bool stopAnim = false)
		{
			captureCamera = SharedSingletonBehaviour<EntityManager>.Instance.GetRenderCamera();
			// A larger scale shrinks the orthographic size, so the actor appears larger; scale 2
			// halves the view.
			m_CameraSizeScale = 1.0f / scale;
			CreateActor(modelID);
			if (m_CommandBuffer == null)
			{
				m_CommandBuffer = new CommandBuffer();
				m_CommandBuffer.name = "DragonBoneToTex";

				Vector2 dstSize = targetRawImage.rectTransform.sizeDelta;
				// The first texture uses the image's size truncated to whole pixels, for example
				// 100.7 becomes 100; later size changes are handled in GenRenderTexure.
				targetRawImage.texture = new RenderTexture((int)dstSize.x, (int)dstSize.y, 24, RenderTextureFormat.ARGB32);
			}

			m_StopAnim = stopAnim;
			// Drawing stays paused from here until GUILoadBody calls OnLoadBodyFinish.
			m_LoadingNewTaget = true;
			m_ActorTarget.GUILoadBody(modelID, componnets, 1, false, -1, OnLoadBodyFinish);

			m_ActorTarget.SetSortingLayer("Default");
			m_ActorTarget.SetFlipX(flipX);
			SetTargetOffset(offsetX, offsetY);

			if (stopAnim)
			{
				m_ActorTarget.StopAnimationState(animationID, 0f);
			}
			else
			{
				m_ActorTarget.SetAnimationState(animationID, 1f, null, -1, -1);
			}
		}

		public virtual void SetTargetOffset(float offsetX, float offsetY)
		{
			if (m_ActorTarget != null)
				m_ActorTarget.SetOffset(new Vector3(offsetX * DefaultCameraSize * m_CameraSizeScale * 2, offsetY * DefaultCameraSize * m_CameraSizeScale * 2, 5));
		}
		#region MonoBehaviour

		void Awake()
		{
			targetRawImage = GetComponent<RawImage>();
		}

		void Update()
		{
			if (!m_StopAnim && !m_LoadingNewTaget)
				GenRenderTexure();
		}

		void OnDestroy()
		{
			if (m_ActorTarget != null)
			{
				m_ActorTarget.OnRecycle();
				Destroy(m_TargetGo);
			}
			m_TargetGo = null;
			m_ActorTarget = null;
			if (m_CommandBuffer != null)
			{
				if (targetRawImage != null)
				{
					// The texture is detached from the image before being released and destroyed.
					RenderTexture rt = targetRawImage.texture as RenderTexture;
					if (rt != null)
					{
						targetRawImage.texture = null;
						rt.Release();
						Destroy(rt);
					}
				}
				m_CommandBuffer.Release();
				m_CommandBuffer = null;
			}
		}

		#endregion
		protected CommandBuffer m_CommandBuffer;
		public void GenRenderTexure()
		{
			if (m_ActorTarget == null) return;

			Vector2 dstSize = targetRawImage.rectTransform.sizeDelta;
			// The check compares against the truncated size, so only whole-pixel changes make a
			// new texture; the new one is assigned before the old one is released.
			if (targetRawImage.texture.width != (int)dstSize.x || targetRawImage.texture.height != (int)dstSize.y)
			{
				RenderTexture oldTexture = targetRawImage.texture as RenderTexture;
				targetRawImage.texture = new RenderTexture((int)dstSize.x, (int)dstSize.y, 24, RenderTextureFormat.ARGB32);
				if (oldTexture != null)
				{
					oldTexture.Release();
					Destroy(oldTexture);
				}
			}

			m_CommandBuffer.Clear();
			m_CommandBuffer.SetRenderTarget(targetRawImage.texture);
			// Clearing to transparent each frame keeps the previous frame from showing through
			// around the actor.
			m_CommandBuffer.ClearRenderTarget(true, true, Color.clear, 1.0f);
			captureCamera.orthographicSize = DefaultCameraSize * m_CameraSizeScale;
			captureCamera.aspect = dstSize.x / dstSize.y;
			// The camera's view and projection are copied into the buffer. The projection first
			// goes through GL.GetGPUProjectionMatrix to match the graphics API's conventions.
			m_CommandBuffer.SetViewProjectionMatrices(captureCamera.worldToCameraMatrix, GL.GetGPUProjectionMatrix(captureCamera.projectionMatrix, false));
            
			m_ActorTarget.DrawToBuffer(m_CommandBuffer);

			// The buffer runs immediately rather than with the camera's own rendering, so the
			// texture is up to date within this Update.
			Graphics.ExecuteCommandBuffer(m_CommandBuffer);
            
		}

		protected void OnLoadBodyFinish()
		{
			m_LoadingNewTaget = false;
		}

	}
}
