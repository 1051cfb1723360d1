/*
 * Plays an effect at the spot of a short tap. Each frame Update reads the first touch: its Began
 * phase records the time, and on Ended or Canceled CheckPlay plays the effect if the touch lasted
 * no longer than DeltaTime. PlayClickEffect converts the screen point into the parent Canvas's
 * local space, moves this object there and plays effectID through the VELNOZOEffect on the same
 * object. With CacheEffect, the effect is marked as cached with GameEffectMgr on start and
 * unmarked on destroy.
 */
using UnityEngine;
using UnityEngine.UI;
using EffectSystem;

namespace VELNOZO
{
    public class VELNOZOClickEffect : MonoBehaviour
    {

        private float m_StartTime;

        Vector2 m_ClickPoint;

        Transform m_Transform;
        RectTransform m_RectTransform;
        Canvas m_Canvas;
        VELNOZOEffect m_VelnozoEffect;

        public float DeltaTime = 0.2f;

        public int effectID = -1;

        public bool CacheEffect = false;

        public int CanvasIndex = 1;

        // Use this for initialization
        void Start()
        {
            // Runs its setup once; it needs a Canvas above this object and a VELNOZOEffect on it.
            if (m_Transform == null)
            {
                if (CacheEffect)
                {
                    Common.SharedSingletonBehaviour<GameEffectMgr>.Instance.SetCache(effectID, true);
                }

                m_Transform = transform;
                m_Canvas = m_Transform.GetComponentInParent<Canvas>();
                m_RectTransform = m_Canvas.rectTransform();
                m_VelnozoEffect = m_Transform.GetComponent<VELNOZOEffect>();
                m_VelnozoEffect.CustonCanvasIndex = CanvasIndex;
            }
        }

        private void OnDestroy()
        {
            if (CacheEffect)
            {
                Common.SharedSingletonBehaviour<GameEffectMgr>.Instance.SetCache(effectID, false);
            }
        }

        // Update is called once per frame
        void Update()
        {
            // Only Input's touch list is read, so mouse clicks play nothing, and only touch index
            // 0 counts.
            if (Input.touchCount > 0)
            {
                Touch touch = Input.GetTouch(0);

                switch (touch.phase)
                {
                    case (TouchPhase.Began):
                        m_StartTime = Time.time;
                        break;
                    case (TouchPhase.Ended):
                    case (TouchPhase.Canceled):
                        CheckPlay(touch.position);
                        break;
                }


            }
        }

        public void CheckPlay(Vector3 pos)
        {
            // Example with DeltaTime 0.2: a 0.15 s tap plays and a 0.3 s one does not. Time.time
            // is scaled, so it stands still while timeScale is zero.
            if (Time.time - m_StartTime <= DeltaTime)
            {
                PlayClickEffect(pos);
            }
        }

        public void PlayClickEffect(Vector3 pos)
        {
            RectTransformUtility.ScreenPointToLocalPointInRectangle(m_RectTransform, new Vector2(pos.x, pos.y), m_Canvas.worldCamera, out m_ClickPoint);

            // Uses the point in the canvas rect's space as this object's local position, with z
            // forced to 0.
            transform.localPosition = new Vector3(m_ClickPoint.x, m_ClickPoint.y, 0);

            m_VelnozoEffect.PlayEffect(effectID);
        }
    }
}
