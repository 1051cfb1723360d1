/*
 * Hands all renderers under this object to an owning DepthRenderer after a delay. OnEnable widens
 * the owner's camera to its max size and starts the wait, after which the camera is restored and
 * the renderer list replaced. OnDisable sets both the camera size and the far plane to 100.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace MobileShadowMap
{
	public class DepthRendererRenderListSetter : MonoBehaviour
	{
		public float delay { get; set; }

		public void SetOwner(DepthRenderer owner)
		{
			m_DepthRenderer = owner;
		}

		IEnumerator DelaySetRendererList(float delayTime)
		{
			yield return new WaitForSeconds(delayTime);

			if (m_RenderCache == null)
			{
				m_RenderCache = new List<Renderer>();
				// Includes inactive children and is collected once, so renderers added after the
				// first run are not picked up.
				this.gameObject.GetComponentsInChildren(true, m_RenderCache);
			}

			if (m_DepthRenderer)
			{
				m_DepthRenderer.RestoreResizeCamera();
			}

			if (m_DepthRenderer)
			{
				m_DepthRenderer.SetRendererList(m_RenderCache);
			}
		}

		void OnEnable()
		{
			if (m_DepthRenderer)
			{
				m_DepthRenderer.MaxResizeCamera();
			}
			StartCoroutine(DelaySetRendererList(delay));
		}

		public void OnDisable()
		{
			if (m_DepthRenderer)
			{
				// SpriteSwitcher renderer is clipped when restored directly
				var cam = m_DepthRenderer.GetComponent<Camera>();
				cam.orthographicSize = 100;
				cam.farClipPlane = 100;
			}
		}

		private float m_OrthographicSize;
		private float m_FarClipPlane;
		private DepthRenderer m_DepthRenderer;
		private List<Renderer> m_RenderCache;
	}
}
