// Stand-in for DOTween's hidden updater (DG.Tweening.Core.DOTweenComponent): a "[DOTween]" object,
// kept across scene loads and made again when it is gone, whose Update, LateUpdate and FixedUpdate step
// the tweens on the engine's frame loop; and the engine-side checks of the tween manager.
using System;
using UnityEngine;

namespace DG.Tweening.Core
{
    internal sealed partial class DOTweenComponent : MonoBehaviour
    {
        void Update()
        {
            TweenManager.Update(UpdateType.Normal, Time.deltaTime, Time.unscaledDeltaTime);
        }

        void LateUpdate()
        {
            TweenManager.Update(UpdateType.Late, Time.deltaTime, Time.unscaledDeltaTime);
        }

        void FixedUpdate()
        {
            TweenManager.Update(UpdateType.Fixed, Time.fixedDeltaTime, Time.fixedDeltaTime);
        }
    }

    internal static partial class TweenManager
    {
        static DOTweenComponent updater;

        internal static void EnsureUpdater()
        {
            if (updater != null) return;
            var go = new GameObject("[DOTween]");
            UnityEngine.Object.DontDestroyOnLoad(go);
            updater = go.AddComponent<DOTweenComponent>();
        }

        internal static void DestroyUpdater()
        {
            if (updater != null) UnityEngine.Object.Destroy(updater.gameObject);
            updater = null;
        }

        /// <summary>A tween whose target object was destroyed is killed (the library's safe mode).</summary>
        internal static bool TargetAlive(object target)
        {
            var unityObject = target as UnityEngine.Object;
            return ReferenceEquals(unityObject, null) || unityObject != null;
        }

        /// <summary>An error in a callback, getter or setter is reported and does not stop the other tweens.</summary>
        internal static void LogCallbackError(Exception e)
        {
            Debug.LogWarning("DOTween: an error in a tween (callback, getter or setter) was caught: " + e);
        }
    }
}
