/*
 * A test harness that fires an effect's movement component from pointA toward pointB and reacts to
 * the result. A collision spawns HitEffect at the hit point and then puts the particles to sleep,
 * a timeout only puts them to sleep, and the sleep callback deactivates the effect object.
 */
using UnityEngine;
using System.Collections;
using EntitySystem;
namespace EffectSystem
{
    public class EffectTestComponent : MonoBehaviour
    {
        [SerializeField]
        public Transform pointA;
        [SerializeField]
        public Transform pointB;
        [SerializeField]
        public EffectObject mEffectObject;

        public ParticleSystemController mParticleSystemController;

        [SerializeField]
        public float Speed = 5.0f;
        [SerializeField]
        public Vector3 Offset = Vector3.zero;
        [SerializeField]
        public Transform HitEffect;

        [SerializeField]
        private EffectMoveBase Path;

        private EffectObject EffectObject
        {
            get { return mEffectObject; }
            // Replacing the effect deactivates the previous one.
            set
            {
                if (mEffectObject != null)
                {
                    mEffectObject.gameObject.SetActive(false);
                }
                mEffectObject = value;
            }
        }

        void Fire()
        {
            StartCoroutine(_Fire());
        }

        IEnumerator _Fire()
        {
            // Waits one frame before reading components.
            yield return null;
            // The effect must already carry an EffectMoveBase; its collision and timeout callbacks
            // are pointed at this component.
            Path = mEffectObject.GetComponent<EffectMoveBase>();
            Path.onCollision = OnCollision;
            Path.onTimeout = OnTimeout;
            mEffectObject.TestInit();
            mParticleSystemController = mEffectObject.parSysCtrl;
            mParticleSystemController.SleepHandler = OnEffectSleep;
            mEffectObject.gameObject.SetActive(true);
            mParticleSystemController.Wakeup();

            // pointB must carry an IGameEntity when the move traces a target.
            var target = pointB.gameObject.GetComponent<IGameEntity>();
            if (Path.IsTracing)
            {
                Path.SetTracing(target.entityPtr);
            }
            // Speed and endpoints are set before Run starts the movement.
            Path.Speed = Speed;
            var endPos = UnityEngine.Quaternion.LookRotation(pointA.position, pointA.forward) * Offset;
            Path.SetPositions(endPos, pointB.position);
            Path.Run();
        }

        void RequestSleep()
        {
            mEffectObject.RequestSleep();
        }

        void Awake()
        {

        }

        public void DoHitEffect(Vector3 pos)
        {
            var go = Instantiate(HitEffect.gameObject);
            go.transform.position = pos;
        }

        public void OnEffectSleep(ParticleSystemController which)
        {
            mEffectObject.gameObject.SetActive(false);
        }
        void OnTimeout(Vector3 pos)
        {
            mParticleSystemController.Sleep();
        }

        void OnCollision(Vector3 pos)
        {
            DoHitEffect(pos);
            mParticleSystemController.Sleep();
        }
    }
}
