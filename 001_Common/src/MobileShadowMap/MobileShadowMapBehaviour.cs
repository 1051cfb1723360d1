/*
 * Global-only shadow map camera: it renders depth with a replacement shader into a square Depth
 * render texture. After each render it publishes the world-to-shadow matrix, texture, blur offset
 * and intensity as shader globals. Enabling turns on the CH_STD_MOBILE_SHADOWMAP global keyword
 * with intensity zeroed, and disabling or destroying turns the keyword off and zeroes intensity
 * again. MobileShadowMapManager drives it by moving its transform, setting the culling mask
 * through SetLayerMask and toggling its GameObject.
 */
using System;
using UnityEngine;

namespace MobileShadowMap
{
	[ExecuteInEditMode]
	[RequireComponent(typeof(Camera))]
	public class MobileShadowMapBehaviour : MonoBehaviour
	{
		public Camera m_DepthCamera;
		public Shader m_ReplacementShader;

		public int m_RenderTextureSize = 256;
		[NonSerialized]
		public RenderTexture m_RenderTexture;

		public string m_ReplacementShaderName = "Render Depth";
		public string m_ReplacementShaderTag = "RenderType";
		public bool m_GlobalMode;
		public bool m_EditorMode;
		[Range(0.0002f, 0.002f)]
		public float m_ShadowBlurOffset = 0.00025f;
		[Range(0, 1)]
		public float m_ShadowIntensity = 0.3f;

		public int m_RenderTextureDepth = 16;
		protected bool m_Initialized = false;
		private int m_ShadowMatrix_ID;
		private int m_ShadowTexture_ID;
		private int m_ShadowBlurOffset_ID;
		private int m_ShadowIntensity_ID;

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
			// Unlike DepthRenderer, this caches size and far plane on every call, so in play mode
			// the camera's state at Start replaces the values Awake cached.
			m_OrthographicSize = m_DepthCamera.orthographicSize;
			m_FarClipPlane = m_DepthCamera.farClipPlane;


			m_DepthCamera.clearFlags = CameraClearFlags.Depth;
			m_DepthCamera.depthTextureMode = DepthTextureMode.Depth;
			m_DepthCamera.SetReplacementShader(m_ReplacementShader, m_ReplacementShaderTag);

			int size = m_RenderTextureSize;
			m_RenderTexture = new RenderTexture(size, size, m_RenderTextureDepth, RenderTextureFormat.Depth);

			m_RenderTexture.name = "shadowTexture" + GetInstanceID();
			m_RenderTexture.isPowerOfTwo = true;
			m_RenderTexture.hideFlags = HideFlags.DontSave;

			m_DepthCamera.targetTexture = m_RenderTexture;
			if (!Application.isPlaying)
			{
				Shader.EnableKeyword("CH_STD_MOBILE_SHADOWMAP");
			}
		}

		void Awake()
		{
			if (m_DepthCamera == null)
			{
				m_DepthCamera = gameObject.GetComponent<Camera>();
			}

			// The IDs are resolved here because OnEnable, which runs right after Awake, already
			// uses the intensity ID.
			m_ShadowMatrix_ID = Shader.PropertyToID("_ShadowMatrix");
			m_ShadowTexture_ID = Shader.PropertyToID("_ShadowTexture");
			m_ShadowBlurOffset_ID = Shader.PropertyToID("_ShadowBlurOffset");
			m_ShadowIntensity_ID = Shader.PropertyToID("_ShadowIntensity");

			if (Application.isPlaying)
			{
				m_OrthographicSize = m_DepthCamera.orthographicSize;
				m_FarClipPlane = m_DepthCamera.farClipPlane;
			}
		}

		void Start()
		{
			Initialize();
		}

		void OnEnable()
		{
			// Intensity stays zero until the first OnPostRender publishes m_ShadowIntensity, so no
			// shadow shows from leftover values.
			Shader.SetGlobalFloat(m_ShadowIntensity_ID, 0f);
			Shader.EnableKeyword("CH_STD_MOBILE_SHADOWMAP");
		}

		void OnDisable()
		{
			OnDisable_Impl();
		}

		void OnDestroy()
		{
			// Clears the keyword and intensity even if OnDisable already did, then detaches and
			// frees the texture.
			OnDisable_Impl();
			if (m_RenderTexture != null)
			{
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

		private void OnDisable_Impl()
		{
			Shader.SetGlobalFloat(m_ShadowIntensity_ID, 0f);
			// The keyword is global, so disabling any one instance switches it off for all
			// materials.
			Shader.DisableKeyword("CH_STD_MOBILE_SHADOWMAP");
		}

		/// <summary>
		/// Initializes lazily when a render comes before Start, as can happen in edit mode.
		/// </summary>
		void OnPostRender()
		{
			if (!m_Initialized)
			{
				Initialize();
			}

			GlobalMode();
		}

		private void GlobalMode()
		{
			// Multiplies the GPU-adjusted projection by world-to-camera, so world positions map
			// into the depth texture's clip space.
			var worldToShadow = GL.GetGPUProjectionMatrix(m_DepthCamera.projectionMatrix, true) * m_DepthCamera.worldToCameraMatrix;
			Shader.SetGlobalMatrix(m_ShadowMatrix_ID, worldToShadow);
			Shader.SetGlobalFloat(m_ShadowBlurOffset_ID, m_ShadowBlurOffset);
			Shader.SetGlobalFloat(m_ShadowIntensity_ID, m_ShadowIntensity);
			Shader.SetGlobalTexture(m_ShadowTexture_ID, m_RenderTexture);
		}

		void OnDrawGizmos()
		{
			Gizmos.DrawIcon(transform.position, "Spotlight@64.png", true);
		}

		public float m_MaxOrthographicSize = 20;
		public float m_MaxFarClipPlane = 50;

		private float m_OrthographicSize = 20;
		private float m_FarClipPlane = 50;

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
		/// Only layers in the mask are drawn into the depth texture.
		/// </summary>
		public void SetLayerMask(LayerMask layerMask)
		{
			m_DepthCamera.cullingMask = layerMask.value;
		}
	}

}
