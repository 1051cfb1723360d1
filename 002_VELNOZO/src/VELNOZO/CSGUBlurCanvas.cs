/*
 * Routes the target cameras' output into a RenderTexture shown by m_RawImage, then turns the
 * cameras off after the end of that frame, so the texture keeps its last rendered image. OnEnable
 * sets this up and starts DisableCameras. OnDisable hides the image and hands the cameras back to
 * the screen.
 */
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.UI;

namespace VELNOZO
{
    public class CSGUBlurCanvas : MonoBehaviour
    {
        public RenderTexture m_BlurTexture;
        public Camera[] m_TargetCameras;
        public Vector2 m_Size = Vector2.one;
        public RawImage m_RawImage;
        public Canvas m_ParentCanvas;
        void OnEnable()
        {
            if (m_BlurTexture == null)
            {
                RectTransform rt = gameObject.GetComponent<RectTransform>();
                // Created only once, sized from the rect times m_Size with a 24-bit depth buffer:
                // an 800x600 rect with m_Size (0.5, 0.5) gives 400x300. Later enables reuse it
                // even if the rect has changed.
                m_BlurTexture = new RenderTexture((int)(rt.rect.width * m_Size.x), (int)(rt.rect.height * m_Size.y), 24);
                m_RawImage.texture = m_BlurTexture;
            }
            for (int i = 0; i < m_TargetCameras.Length; i++)
            {
                m_TargetCameras[i].targetTexture = m_BlurTexture;
            }
            StartCoroutine(DisableCameras());
        }

        System.Collections.IEnumerator DisableCameras()
        {
            m_RawImage.enabled = true;
            yield return Yielders.EndOfFrame;
            for (int i = 0; i < m_TargetCameras.Length; i++)
            {
                m_TargetCameras[i].enabled = false;
            }
        }

        void OnDisable()
        {
            m_RawImage.enabled = false;
            // Cancels a pending DisableCameras so it can't switch the cameras off after they are
            // restored below.
            StopAllCoroutines();
            for (int i = 0; i < m_TargetCameras.Length; i++)
            {
                var cam = m_TargetCameras[i];
                cam.targetTexture = null;
                cam.enabled = true;
            }
        }
    }
}
