/*
 * Puts an effect to sleep on its own after Lifetime seconds of scaled time, unless Loop is set or
 * Lifetime is below float.Epsilon. The count restarts on each wakeup.
 */
using UnityEngine;

namespace EffectSystem
{
    public class ParticleSystemLifeController : ParticleSystemController
    {
        [SerializeField]
        public float Lifetime = 2.0f;
        [SerializeField]
        public bool Loop = false;

        protected float LifetimePassed = 0.0f;
        public int ShaderLOD
        {
            // This is a global shader setting, so changing it affects every shader, not only this
            // effect.
            get { return Shader.globalMaximumLOD; }
            set { Shader.globalMaximumLOD = value; }
        }
        
        void Update()
        {
            if (Loop || Lifetime < float.Epsilon)
                return;
            if (m_HasAwake != AwakeState.eAwake)
                return;
            LifetimePassed += Time.deltaTime;
            // With Lifetime 2 at 60 frames per second, Sleep fires after about 120 frames; Sleep
            // sets eSleep, so the state check above stops further counting.
            if (LifetimePassed > Lifetime)
            {
                Sleep();
            }
        }
        public override void DOWakeup(bool isRespawn)
        {
            LifetimePassed = 0.0f;
            base.DOWakeup(isRespawn);
        }
        public override void SetCurrentLifeTime(float time)
        {
            // Changes only the limit; time already counted is kept.
            Lifetime = time;
        }
    }
}
