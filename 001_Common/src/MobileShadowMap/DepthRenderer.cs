/*
 * Renders a depth-only shadow map from this camera and feeds it to receiving shaders after every
 * camera render. The camera draws the scene with a replacement shader into a square Depth render
 * texture created in Initialize. OnPostRender then builds the world-to-shadow matrix and publishes
 * it, with the texture, blur offset and intensity, either as shader globals or per renderer in
 * m_RenderList. That list is filled from a detect root, from RefreshRenders, or through
 * SetRendererList by the DepthRendererRenderListSetter components that Awake adds. Those setters
 * widen the camera with MaxResizeCamera and later restore the size cached at startup.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

#pragma warning disable

namespace MobileShadowMap
{
	[ExecuteInEditMode]
	[RequireComponent(typeof(Camera))]
	public class DepthRenderer : MonoBehaviour
	{
		/// <summary>
		/// Per-object entry for Awake: the object gets a DepthRendererRenderListSetter that hands
		/// over its renderers after delay seconds.
		/// </summary>
		[Serializable]
		public class DelaySetRendererListItem
		{
			public GameObject gameObject;
			public float delay = 1;
		}

		public Camera m_DepthCamera;
		public Shader m_ReplacementShader;

		/// <summary>
		/// Width and height of the square depth texture, read only when Initialize runs.
		/// </summary>
		public int m_RenderTextureSize = 256;
		[NonSerialized]
		public RenderTexture m_RenderTexture;

		public string m_ReplacementShaderName = "Render Depth";
		public string m_ReplacementShaderTag = "RenderType";
		[NonSerialized]
		public bool m_HasDetectRoot = false;
		public bool m_GlobalMode = false;
		public bool m_UseMaterialPropertyBlock = true;
		public GameObject m_DetectGameObjectRoot;
		public bool m_IsMaterialPropertyBlockAnimated;
		[Range(0.0002f, 0.002f)]
		public float m_ShadowBlurOffset = 0.00025f;
		[Range(0, 1)]
		public float m_ShadowIntensity = 0.3f;

		protected bool m_Initialized = false;
		protected MaterialPropertyBlock m_ShadowMPB;
		private int _ShadowMatrix_ID;
		private int _ShadowTexture_ID;
		private int _ShadowBlurOffset_ID;
		private int _ShadowIntensity_ID;
		public int m_RenderTextureDepth = 16;
		protected List<Renderer> m_RenderList = new List<Renderer>();

		/// <summary>
		/// Runs from Start, or from OnPostRender when a render comes first, as can happen in edit
		/// mode; each call creates a new render texture.
		/// </summary>
		public void Initialize()
		{
			m_Initialized = true;
			if (m_ReplacementShader == null)
			{
				m_ReplacementShader = Shader.Find(m_ReplacementShaderName);
			}
			if (m_DepthCamera == null)
			{
				m_DepthCamera = gameObject.GetComponent<Camera>();
			}


			// The authored size and far plane are cached here so RestoreResizeCamera can return to
			// them after MaxResizeCamera; in play mode Awake has cached them already, before its
			// setters widened the camera.
			if (!Application.isPlaying)
			{
				m_OrthographicSize = m_DepthCamera.orthographicSize;
				m_FarClipPlane = m_DepthCamera.farClipPlane;
			}


			m_DepthCamera.clearFlags = CameraClearFlags.Depth;
			m_DepthCamera.depthTextureMode = DepthTextureMode.Depth;
			// Objects are drawn with the replacement shader's subshader matching their RenderType
			// tag value; objects with no matching subshader are left out of the depth texture.
			m_DepthCamera.SetReplacementShader(m_ReplacementShader, m_ReplacementShaderTag);


			int size = m_RenderTextureSize;
			m_RenderTexture = new RenderTexture(size, size, m_RenderTextureDepth, RenderTextureFormat.Depth);

			m_RenderTexture.name = "shadowTexture" + GetInstanceID();
			m_RenderTexture.isPowerOfTwo = true;
			m_RenderTexture.hideFlags = HideFlags.DontSave;

			m_DepthCamera.targetTexture = m_RenderTexture;

			// OnPostRender re-collects renderers from the root only while both this flag and
			// m_AutoDetectRoot are true.
			m_HasDetectRoot = m_DetectGameObjectRoot != null;

			_ShadowMatrix_ID = Shader.PropertyToID("_ShadowMatrix");
			_ShadowTexture_ID = Shader.PropertyToID("_ShadowTexture");
			_ShadowBlurOffset_ID = Shader.PropertyToID("_ShadowBlurOffset");
			_ShadowIntensity_ID = Shader.PropertyToID("_ShadowIntensity");

			// The block starts out with the fixed values and the texture; LocalMode adds the
			// matrix each frame.
			m_ShadowMPB = new MaterialPropertyBlock();
			m_ShadowMPB.SetFloat(_ShadowBlurOffset_ID, m_ShadowBlurOffset);
			m_ShadowMPB.SetFloat(_ShadowIntensity_ID, m_ShadowIntensity);
			m_ShadowMPB.SetTexture(_ShadowTexture_ID, m_RenderTexture);
		}
		public bool m_AutoDetectRoot;

		public DelaySetRendererListItem[] m_RendererListGameObject;

		void Awake()
		{
			if (!Application.isPlaying)
			{
				return;
			}
			if (m_DepthCamera == null)
			{
				m_DepthCamera = gameObject.GetComponent<Camera>();
			}
			m_OrthographicSize = m_DepthCamera.orthographicSize;
			m_FarClipPlane = m_DepthCamera.farClipPlane;

			// NOTES: When applying shadow to the renderer list containing the current renderer, a delay needs to be applied. Otherwise, the renderer will disappear
			if (m_RendererListGameObject != null)
			{
				foreach (var delaySetter in m_RendererListGameObject)
				{
					var rnd = delaySetter.gameObject.AddComponent<DepthRendererRenderListSetter>();
					// On an active object AddComponent has run OnEnable already, before delay and
					// owner were set: stop what it started and enable the setter again once they are.
					rnd.StopAllCoroutines();
					rnd.enabled = false;
					rnd.delay = delaySetter.delay;
					rnd.SetOwner(this);
					rnd.enabled = true;
				}
			}
		}

		void Start()
		{
			Initialize();
		}

		public void RefreshRenders()
		{
			// Takes a one-time snapshot of the root's renderers and clears m_HasDetectRoot so
			// OnPostRender stops re-collecting; a null root throws.
			m_HasDetectRoot = false;
			m_RenderList.Clear();

			m_DetectGameObjectRoot.GetComponentsInChildren(m_RenderList);
		}

		void OnPostRender()
		{
			if (!m_Initialized)
			{
				Initialize();
			}

			if (m_HasDetectRoot && m_AutoDetectRoot)
			{
				m_RenderList.Clear();

				m_DetectGameObjectRoot.GetComponentsInChildren(m_RenderList);
			}


			if (m_GlobalMode)
			{
				GlobalMode();
			}
			else
			{
				LocalMode();
			}
		}

		private void GlobalMode()
		{
			// GetGPUProjectionMatrix with true adapts the projection to the platform's
			// render-texture conventions. The product therefore maps world positions into the
			// depth camera's clip space as the texture stores them.
			var worldToShadow = GL.GetGPUProjectionMatrix(m_DepthCamera.projectionMatrix, true) * m_DepthCamera.worldToCameraMatrix;
			Shader.SetGlobalMatrix(_ShadowMatrix_ID, worldToShadow);
			Shader.SetGlobalFloat(_ShadowBlurOffset_ID, m_ShadowBlurOffset);
			Shader.SetGlobalFloat(_ShadowIntensity_ID, m_ShadowIntensity);
			Shader.SetGlobalTexture(_ShadowTexture_ID, m_RenderTexture);
		}

		private void LocalMode()
		{
			var worldToShadow = GL.GetGPUProjectionMatrix(m_DepthCamera.projectionMatrix, true) * m_DepthCamera.worldToCameraMatrix;
			// Edit mode always uses property blocks. The material path reads renderer.materials,
			// which gives each renderer its own material instances.
			if (m_UseMaterialPropertyBlock || !Application.isPlaying)
			{
				// The animated path reads each renderer's current block first so the values it
				// already carries stay, then adds the shadow values. The other path writes one
				// shared block holding only shadow values, which replaces whatever block the
				// renderer had.
				if (m_IsMaterialPropertyBlockAnimated)
				{
					foreach (var renderer in m_RenderList)
					{
						// Unity's null check also skips renderers destroyed since the list was
						// filled.
						if (renderer == null)
						{
							continue;
						}
						// Renderers with receiveShadows off keep whatever shadow values they had
						// before.
						if (!renderer.receiveShadows)
						{
							continue;
						}
						m_ShadowMPB.Clear();
						renderer.GetPropertyBlock(m_ShadowMPB);
						m_ShadowMPB.SetMatrix(_ShadowMatrix_ID, worldToShadow);
						m_ShadowMPB.SetFloat(_ShadowBlurOffset_ID, m_ShadowBlurOffset);
						m_ShadowMPB.SetFloat(_ShadowIntensity_ID, m_ShadowIntensity);

						m_ShadowMPB.SetTexture(_ShadowTexture_ID, m_RenderTexture);
						renderer.SetPropertyBlock(m_ShadowMPB);
					}
				}
				else
				{
					m_ShadowMPB.SetMatrix(_ShadowMatrix_ID, worldToShadow);
					foreach (var renderer in m_RenderList)
					{
						if (renderer == null)
						{
							continue;
						}
						if (!renderer.receiveShadows)
						{
							continue;
						}
						renderer.SetPropertyBlock(m_ShadowMPB);
					}
				}

			}
			else
			{
				foreach (var renderer in m_RenderList)
				{
					if (renderer == null)
					{
						continue;
					}
					if (!renderer.receiveShadows)
					{
						continue;
					}
					foreach (Material mat in renderer.materials)
					{
						mat.SetMatrix(_ShadowMatrix_ID, worldToShadow);
						mat.SetTexture(_ShadowTexture_ID, m_RenderTexture);
						mat.SetFloat(_ShadowBlurOffset_ID, m_ShadowBlurOffset);
						mat.SetFloat(_ShadowIntensity_ID, m_ShadowIntensity);
					}
				}
			}
		}

		void OnDrawGizmos()
		{
			Gizmos.DrawIcon(transform.position, "Spotlight@64.png", true);
		}

		/// <summary>
		/// Both overloads copy the elements, so later changes to the caller's collection don't
		/// reach m_RenderList.
		/// </summary>
		public void SetRendererList(Renderer[] rndArray)
		{
			m_RenderList.Clear();
			m_RenderList.AddRange(rndArray);
		}

		public void SetRendererList(List<Renderer> rndList)
		{
			m_RenderList.Clear();
			m_RenderList.AddRange(rndList);
		}

		public float m_MaxOrthographicSize = 20;
		public float m_MaxFarClipPlane = 50;

		/// <summary>
		/// Hold the authored camera size and far plane, cached by Awake or, in edit mode, by
		/// Initialize; the 20 and 50 defaults hold until then.
		/// </summary>
		private float m_OrthographicSize = 20;
		private float m_FarClipPlane = 50;

		/// <summary>
		/// Widens the camera to the max values; RestoreResizeCamera returns it to the cached ones.
		/// </summary>
		public void MaxResizeCamera()
		{
			m_DepthCamera.orthographicSize = m_MaxOrthographicSize;
			m_DepthCamera.farClipPlane = m_MaxFarClipPlane;
		}

		public void RestoreResizeCamera()
		{
			m_DepthCamera.orthographicSize = m_OrthographicSize;
			m_DepthCamera.farClipPlane = m_FarClipPlane;
		}

		/// <summary>
		/// Detaches the texture from the camera before releasing it. Destroy is only allowed in
		/// play mode, so edit mode uses DestroyImmediate.
		/// </summary>
		void OnDestroy()
		{
			if (m_RenderTexture == null)
			{
				return;
			}
			if (m_DepthCamera != null && m_DepthCamera.targetTexture == m_RenderTexture)
			{
				m_DepthCamera.targetTexture = null;
			}
			m_RenderTexture.Release();
			if (Application.isPlaying)
			{
				Destroy(m_RenderTexture);
			}
			else
			{
				DestroyImmediate(m_RenderTexture);
			}
			m_RenderTexture = null;
		}
	}
}
