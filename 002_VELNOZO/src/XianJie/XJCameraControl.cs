/*
 * Registers this scene camera as the manager's scene canvas camera for as long as the object
 * lives, and moves it either instantly or with a DOTween move. Awake registers MainCamera,
 * switches it to perspective transparency sorting and adds depth-texture rendering; OnDestroy
 * clears the registration. The one-argument SetPosition goes through the callback overload with no
 * callbacks. The useEase, easeTime, ease and tweener members used here are inherited.
 */
using UnityEngine;
using DG.Tweening;
using VELNOZO;

namespace XianJie
{
    public class XJCameraControl : SceneCamera
    {
        protected override void Awake()
        {
            base.Awake();
            if (VELNOZOManager.Instance != null)
            {
                VELNOZOManager.Instance.SetSceneCanvasCamera(MainCamera);
            }
            MainCamera.transparencySortMode = TransparencySortMode.Perspective;

            if (MainCamera != null)
            {
                // The bitwise OR adds Depth while keeping any depth-texture modes already set on
                // the camera.
                MainCamera.depthTextureMode = MainCamera.depthTextureMode | DepthTextureMode.Depth;
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            if (VELNOZOManager.Instance != null)
            {
                // Passing null on destroy means the manager is not left holding this destroyed
                // camera.
                VELNOZOManager.Instance.SetSceneCanvasCamera(null);
            }
        }

        public override void SetPosition(Vector3 pos)
        {
            SetPosition(pos, null, null);
        }

        /// <summary>
        /// With easing on, any tween still running is killed without jumping to its end, so the new
        /// move starts from the current position. Without easing, onUpdate runs once, then
        /// onComplete.
        /// </summary>
        public void SetPosition(Vector3 pos, TweenCallback onUpdate, TweenCallback onComplete)
        {
            if (useEase)
            {
                if (tweener != null && tweener.IsActive())
                    tweener.Kill(false);

                // DOMove tweens the world position to pos over easeTime seconds.
                tweener = transform.DOMove(pos, easeTime);
                tweener.SetEase(ease);

                tweener.OnUpdate(onUpdate);
                tweener.OnComplete(() =>
                {
                    // Clearing the field on completion means the next call finds no tween to kill.
                    tweener = null;
                    if (onComplete != null)
                    {
                        onComplete();
                    }
                });
            }
            else
            {
                transform.position = pos;
                if (onUpdate != null)
                {
                    onUpdate();
                }
                if (onComplete != null)
                {
                    onComplete();
                }
            }
        }
    }
}
