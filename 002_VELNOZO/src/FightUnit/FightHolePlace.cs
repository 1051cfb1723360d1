/*
 * A selectable placement slot. While selected, it pulses its scale in a looping yoyo; Ray tests
 * whether a world point lies inside its local XZ rectangle. Init must run before Select or Ray,
 * because both use ThisTransform.
 */
using DG.Tweening;
using EntitySystem;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace FightUnit
{
    public class FightHolePlace : MonoBehaviour
    {
        public int ID;
        public Transform ThisTransform;
        public Vector2 HalfSize = Vector2.one;
        public bool leftTeam = true;
        public bool enableSelect = false;
        public float ScaleDuration = 0.5f;

        protected bool m_Select = false;
        public bool Select
        {
            set
            {
                if (m_Select == value) return;
                if (value)
                {
                    // Loops forever, growing from the current scale to 1.45 and back, each half
                    // taking ScaleDuration.
                    ThisTransform.DOScale(Vector3.one * 1.45f, ScaleDuration).SetLoops(-1, LoopType.Yoyo);
                }
                else
                {
                    ThisTransform.DOKill();
                    // The shrink time is proportional to the overshoot: a scale of 1.45 returns to
                    // 1 in 0.09 seconds.
                    var t = (ThisTransform.localScale.x - 1) / 5;
                    ThisTransform.DOScale(Vector3.one, t);
                }
                m_Select = value;
            }
            get
            {
                return m_Select;
            }
        }

        private void Awake()
        {
        }

        public void Init()
        {
            ThisTransform = this.transform;
        }

        public bool Ray(Vector3 worldPos)
        {
            if (!enableSelect)
            {
                return false;
            }
            var localPos = ThisTransform.InverseTransformPoint(worldPos);
            // The bounds are strict; HalfSize.y limits local z, and local y is ignored.
            if (localPos.x < HalfSize.x && localPos.x > -HalfSize.x && localPos.z < HalfSize.y && localPos.z > -HalfSize.y)
            {
                return true;
            }
            return false;
        }
    }
}
