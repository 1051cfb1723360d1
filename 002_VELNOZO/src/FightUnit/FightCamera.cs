/*
 * Drives a battle camera built on a Cinemachine virtual camera. DOTween moves two points,
 * cineTarget and cineAim, and the virtual camera follows and looks at them through its transposer
 * and composer. Each frame it can set the FOV from the screen aspect ratio. Activation switches on
 * the render camera and HUD camera, the FIGHT_SCENE shader keyword, and the scene canvas camera.
 * Awake caches the transforms and Cinemachine components that the other methods rely on; Start
 * makes sure both cameras carry a CameraAdaptation. Optional helpers cover render-to-texture
 * output, shakes, impulses and an Animator.
 */
using System;
using Cinemachine;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace FightUnit
{
    public class FightCamera : MonoBehaviour
    {
        public Camera camera;
        CameraAdaptation m_CameraAdaptation;
        public Camera m_HUDCamera;
        
        /// <summary>
        /// Applied to the camera each time SetCameraActive runs.
        /// </summary>
        public Vector3 transParentcySortAxix = Vector3.forward;
        public TransparencySortMode SortMode = TransparencySortMode.CustomAxis;

        /// <summary>
        /// Static FOV bounds shared by all instances and read by GetAdjustAspect.
        /// </summary>
        [AppDataModelOption]
        public static float MinTargetFOV { get; set; } = 18f;
        [AppDataModelOption]
        public static float MaxTargetFOV { get; set; } = 36f;
        [AppDataModelOption]
        public static float MaxAspect { get; set; } = 16f / 9f;
        [AppDataModelOption]
        public static bool EnableAdjustAspect { get; set; } = true;

        /// <summary>
        /// Maps aspect 1..MaxAspect linearly onto MaxTargetFOV..MinTargetFOV: with the defaults and
        /// a 4:3 screen, k = 0.333 / 0.778 = 0.43, so the FOV is 36 - 18 * 0.43 ≈ 28.3. Aspects of
        /// 1 or below give 36, and aspects of MaxAspect or above give 18.
        /// </summary>
        public static float GetAdjustAspect()
        {
            //根据设备宽高比, 动态调整摄像机的FOV, 非游戏逻辑参数
            float aspect = Screen.width / (float)Screen.height;
            if (aspect < MaxAspect)
            {
                float k = (Mathf.Max(aspect, 1) - 1) / (MaxAspect - 1);
                return Mathf.Lerp(MaxTargetFOV, MinTargetFOV, k);
            }
            return MinTargetFOV;
        }

        private void FixedCameraFOV()
        {
            // When this is off, the FOV stays at whatever SetCameraFOV set.
            if(!EnableAdjustAspect)
            {
                return ;
            }
            float targetFOV = GetAdjustAspect();
            // Runs from Update, so the virtual camera lens and the HUD camera always share the
            // same FOV.
            virtualCamera.m_Lens.FieldOfView = targetFOV;
            m_HUDCamera.fieldOfView = targetFOV;
        }

        private void Start()
        {
            // Adds a CameraAdaptation to each camera that lacks one.
            m_CameraAdaptation = camera.GetComponent<CameraAdaptation>();
            if (m_CameraAdaptation == null)
            {
                m_CameraAdaptation = camera.gameObject.AddComponent<CameraAdaptation>();
            }

            m_HUDCameraAdaptation = m_HUDCamera.GetComponent<CameraAdaptation>();
            if (m_HUDCameraAdaptation == null)
            {
                m_HUDCameraAdaptation = m_HUDCamera.gameObject.AddComponent<CameraAdaptation>();
            }
        }

        private void Awake()
        {
            // virtualCamera must be assigned before Awake; the composer and transposer are taken
            // from its children and used by every focus and damping method. The keyword stays off
            // until SetCameraActive(true).
            ThisTransform = transform;
            CameraTransorm = camera.transform;
            composer = virtualCamera.gameObject.GetComponentInChildren<CinemachineComposer>();
            transposer = virtualCamera.gameObject.GetComponentInChildren<CinemachineTransposer>();
            Shader.DisableKeyword("FIGHT_SCENE");
        }

        private void Update()
        {
            FixedCameraFOV();
        }

        public Vector3 GetPosition()
        {
            // When the battle camera is disabled, the main scene camera's position is returned
            // instead.
            if (camera.enabled)
            {
                return CameraTransorm.position;
            }
            return SceneCamera.instance.MainCamera.transform.position;
        }

        protected Transform ThisTransform;
        public Transform CameraTransorm;
        protected Tweener m_ShakePosition;
        protected Tweener m_ShakeRotation;

        //控制加载的摄像机
        public Transform cineTarget;//Look at
        public Transform cineAim;//Target
        public CinemachineVirtualCamera virtualCamera;
        public CinemachineComposer composer;
        public CinemachineTransposer transposer;
        public System.Collections.Generic.List<SignalSourceAsset> signalSourceAssets;
        public CinemachineImpulseSource impulseSource;

        Tweener m_AimTweener;
        Tweener m_TargetTweener;
        private Camera m_LastCamera;

        /// <summary>
        /// Kills only tweens that are still playing; finished ones have already cleared their own
        /// references through onComplete.
        /// </summary>
        void StopFocus()
        {
            if (m_TargetTweener != null && m_TargetTweener.IsPlaying())
            {
                m_TargetTweener.Kill();
                m_TargetTweener = null;
            }

            if (m_AimTweener != null && m_AimTweener.IsPlaying())
            {
                m_AimTweener.Kill();
                m_AimTweener = null;
            }
        }

        void ClearFocusTargetTweener()
        {
            if (m_TargetTweener != null)
            {
                m_TargetTweener = null;
            }
        }

        void ClearFocusAimTweener()
        {
            if (m_AimTweener != null)
            {
                m_AimTweener = null;
            }
        }

        public float SetTargetAndAim(Vector3 targetPos, Vector3 aimPos, float targetMoveSpeed, Ease targetEase, Ease aimEase)
        {
            StopFocus();
            // Each point moves at the same speed, so their durations differ: a distance of 10 at
            // speed 5 takes 2 seconds. Only the target's duration is returned.
            float moveTime = Vector3.Distance(targetPos, cineTarget.position) / targetMoveSpeed;
            float aimMoveTime = Vector3.Distance(aimPos, cineAim.position) / targetMoveSpeed;

            m_AimTweener = cineAim.DOMove(aimPos, aimMoveTime).SetEase(aimEase);
            // The onComplete callback drops the reference so that StopFocus ignores the finished
            // tween.
            m_AimTweener.onComplete = () => { ClearFocusAimTweener(); };

            m_TargetTweener = cineTarget.DOMove(targetPos, moveTime).SetEase(targetEase);
            m_TargetTweener.onComplete = () => { ClearFocusTargetTweener(); };

            return moveTime;
        }

        private Vector3 m_InitTargetOffset = Vector3.zero;
        private Vector3 m_InitAimOffset = Vector3.zero;
        public Vector3 transposerDamping = new Vector3(0.85f, 0.85f, 0.85f);
        public Vector2 softZoneSize = new Vector2(0.2f,0.2f);
        public Vector2 compoerDamping = new Vector2(0.5f,0.5f);

        public float ReleaseTargetAndAim(float targetMoveSpeed, Ease targetEase, Ease aimEase)
        {
            StopFocus();
            if (targetMoveSpeed > 0)
            {
                // Both tweens use one duration, derived from the target's local distance to its
                // initial offset, and move in local space back to m_InitTargetOffset and
                // m_InitAimOffset.
                var aimMoveTime = Vector3.Distance(m_InitTargetOffset, cineTarget.localPosition) / targetMoveSpeed;

                m_AimTweener = cineAim.DOLocalMove(m_InitAimOffset, aimMoveTime).SetEase(aimEase);
                m_AimTweener.onComplete = () => { ClearFocusAimTweener(); };

                m_TargetTweener = cineTarget.DOLocalMove(m_InitTargetOffset, aimMoveTime).SetEase(targetEase);
                m_TargetTweener.onComplete = () => { ClearFocusTargetTweener(); };

                return aimMoveTime;
            }
            else
            {
                // A speed of 0 or less snaps both points at once and returns 0.
                cineAim.localPosition = m_InitAimOffset;
                cineTarget.localPosition = m_InitTargetOffset;
                return 0;
            }
        }

        public void InitCamera(Vector3 initTargetOffset, Vector3 initAimOffset)
        {
            var targetPosOffset = initTargetOffset;
            var aimPos = initAimOffset;

            // Damping is removed so that ForceCameraPosition lands without lag, then restored to
            // full weight at the end.
            SetVirtualcameraDamping(0);

            transposer.m_FollowOffset = targetPosOffset;
            composer.m_TrackedObjectOffset = aimPos;
            var aimDir = aimPos - targetPosOffset;
            // Pitch is the angle from up minus 90 and yaw is atan(x / z): aimDir (0, -1, 1) gives
            // acos(-0.707) = 135 - 90 = 45 degrees down and a yaw of 0.
            float x = Mathf.Acos(aimDir.y / aimDir.magnitude) * Mathf.Rad2Deg - 90f;
            float y = Mathf.Atan(aimDir.x / aimDir.z) * Mathf.Rad2Deg;

            // Zeroing the offsets and releasing with speed -1 snaps cineTarget and cineAim back to
            // their parents' origins.
            m_InitTargetOffset = Vector3.zero;
            m_InitAimOffset = Vector3.zero;
            ReleaseTargetAndAim(-1, Ease.Linear, Ease.Linear);

            var tempVare = (CinemachineVirtualCameraBase)(this.virtualCamera);
            // The follow offset is converted to world space through this object's transform.
            tempVare.ForceCameraPosition(ThisTransform.TransformPoint(targetPosOffset), Quaternion.Euler(x, y, 0));

            SetVirtualcameraDamping(1);
        }

        /// <summary>
        /// The weight scales every inspector damping value: 0 removes damping and 1 uses the
        /// configured values.
        /// </summary>
        public void SetVirtualcameraDamping(float weight)
        {
            transposer.m_XDamping = transposerDamping.x * weight;
            transposer.m_YDamping = transposerDamping.y * weight;
            transposer.m_ZDamping = transposerDamping.z * weight;

            composer.m_HorizontalDamping = compoerDamping.x * weight;
            composer.m_VerticalDamping = compoerDamping.y * weight;

            composer.m_SoftZoneHeight = softZoneSize.x * weight;
            composer.m_SoftZoneWidth = softZoneSize.x * weight;
        }

        public void SetCameraActive(bool enable, Vector3 initTargetOffset, Vector3 initAimOffset, float moveSpeed)
        {
            
            camera.transparencySortAxis = transParentcySortAxix;
            camera.transparencySortMode = SortMode;
            // These offsets are the rest positions used by this and later ReleaseTargetAndAim
            // calls; a moveSpeed of 0 or less snaps to them.
            m_InitTargetOffset = initTargetOffset;
            m_InitAimOffset = initAimOffset;
            ReleaseTargetAndAim(moveSpeed, Ease.Linear, Ease.Linear);
            if (!enable)
            {
                // On disable, the render texture and any borrowed canvas camera are released
                // before the cameras are switched off.
                EnableRenderTexture(false, 0, 0, null,-1);
            }
            camera.enabled = enable;
            m_HUDCamera.enabled = enable;
            if (enable)
            {
                // While active, this camera is registered as the temporary logic camera and scene
                // canvas camera; disabling restores both.
                GameFrame.SetTempMainLogicCamera(camera);
                Shader.EnableKeyword("FIGHT_SCENE");
                VELNOZO.VELNOZOManager.Instance.SetTempSceneCanvasCamera(camera);
            }
            else
            {
                GameFrame.SetTempMainLogicCamera(null);
                VELNOZO.VELNOZOManager.Instance.RestoreSceneCanvasCamera();
                Shader.DisableKeyword("FIGHT_SCENE");
            }
        }

        /// <summary>
        /// 世界坐标点
        /// </summary>
        public Vector3 GetTouchToWorldPoint(Vector2 screenPos, Vector3 entPos)
        {
            // The entity's view-space depth is used as the screen point's distance, so the result
            // lies on the plane through the entity facing the camera.
            var posView = CameraTransorm.InverseTransformPoint(entPos);
            var posTouch = new Vector3(screenPos.x, screenPos.y, posView.z);
            return camera.ScreenToWorldPoint(posTouch);
        }

        /// <summary>
        /// 世界坐标点
        /// </summary>
        public Vector3 GetRayPosition(Collider collider, Vector3 pos)
        {
            RaycastHit hit;
            // Casts against all layers; on a miss, the screen position passed in is returned as it
            // is.
            if (Physics.Raycast(camera.ScreenPointToRay(pos), out hit))
            {
                return hit.point;
            }
            return pos;
        }

        public void ShakePosition(float duration, Vector3 strength, int vibrato, float randomness, bool fadeOut)
        {
            // A running shake is killed and the parent is reset to zero, so a new shake starts
            // from rest instead of from a displaced position.
            if (m_ShakePosition != null && m_ShakePosition.IsPlaying())
            {
                m_ShakePosition.Kill();
                cineTarget.parent.localPosition = Vector3.zero;
            }

            // The parent is shaken rather than cineTarget itself, so the shake adds on top of any
            // focus tween.
            m_ShakePosition = cineTarget.parent.DOShakePosition(duration, strength, vibrato, randomness, fadeOut, true);
        }

        public void ShakeRotation(float duration, Vector3 strength, int vibrato, float randomness, bool fadeOut)
        {
            if (m_ShakeRotation != null && m_ShakeRotation.IsPlaying())
            {
                m_ShakeRotation.Kill();
                cineAim.parent.localEulerAngles = Vector3.zero;
            }
            // This also shakes the position of cineAim's parent.
            m_ShakeRotation = cineAim.parent.DOShakePosition(duration, strength, vibrato, randomness, fadeOut, true);
        }

        public void GenImpulse(int typo, Vector3 dir, float amplitude, float fre, bool rand, float startTime, float sustainTime, float DecayTime)
        {
            // typo indexes signalSourceAssets, and an index out of range throws. The shared
            // impulse definition is overwritten before each impulse is fired in dir.
            var impulseDef = impulseSource.m_ImpulseDefinition;
            var rawSource = signalSourceAssets[typo];
            impulseDef.m_RawSignal = rawSource;
            impulseDef.m_AmplitudeGain = amplitude;
            impulseDef.m_FrequencyGain = fre;
            impulseDef.m_Randomize = rand;
            impulseDef.m_TimeEnvelope.m_AttackTime = startTime;
            impulseDef.m_TimeEnvelope.m_SustainTime = sustainTime;
            impulseDef.m_TimeEnvelope.m_DecayTime = DecayTime;
            impulseSource.GenerateImpulse(dir);
        }

        public Vector3 GetScreenPos(Vector3 worldPos)
        {
            return camera.WorldToScreenPoint(worldPos);
        }

        private Canvas m_FightSkillShowCanvas = null;
        private Camera m_FightSkillShowCanvasCamera = null;

        /// <summary>
        /// Gives the borrowed canvas back its original camera, which EnableRenderTexture saved.
        /// </summary>
        void ResetFightSkillShowCanvas()
        {
            if (m_FightSkillShowCanvas != null)
            {
                m_FightSkillShowCanvas.worldCamera = m_FightSkillShowCanvasCamera;
                m_FightSkillShowCanvas = null;
                m_FightSkillShowCanvasCamera = null;
            }
        }

        protected RenderTexture m_RenderTexture;
        /// <summary>
        /// 使用renderTexture 显示战斗画面
        /// </summary>
        public void EnableRenderTexture(bool enable, int width, int height, RawImage image, int canvasIndex = -1)
        {
            if (enable)
            {
                if (m_RenderTexture != null)
                {
                    // The texture is reused unless its width differs; only width is compared.
                    if (m_RenderTexture.width != width)
                    {
                        RenderTexture.ReleaseTemporary(m_RenderTexture);
                        m_RenderTexture = RenderTexture.GetTemporary(width, height, 24, RenderTextureFormat.Default);
                    }
                }
                else
                {
                    m_RenderTexture = RenderTexture.GetTemporary(width, height, 24, RenderTextureFormat.Default);
                }
                camera.targetTexture = m_RenderTexture;
                m_HUDCamera.targetTexture = m_RenderTexture;

                if (image != null)
                {
                    image.texture = m_RenderTexture;
                }

                // The previous borrowed canvas is restored first, so its saved camera is not lost
                // when another canvas is borrowed.
                ResetFightSkillShowCanvas();
                if (canvasIndex > -1)
                {
                    // A canvasIndex above -1 borrows that canvas, saves its camera, and points it
                    // at the HUD camera so the canvas draws into the same texture.
                    m_FightSkillShowCanvas = VELNOZO.VELNOZOManager.Instance.GetCanvasCamera(canvasIndex);
                    if (m_FightSkillShowCanvas != null)
                    {
                        m_FightSkillShowCanvasCamera = m_FightSkillShowCanvas.worldCamera;
                        m_FightSkillShowCanvas.worldCamera = m_HUDCamera;
                    }
                }
            }
            else
            {
                camera.targetTexture = null;
                m_HUDCamera.targetTexture = null;
                if (m_RenderTexture != null)
                {
                    RenderTexture.ReleaseTemporary(m_RenderTexture);
                    m_RenderTexture = null;
                }

                ResetFightSkillShowCanvas();
            }
        }


        [APILevel(250,"设置战斗摄像机FOV",null)]
        public void SetCameraFOV(float fov)
        {
            // With EnableAdjustAspect on, the next Update replaces this value.
            virtualCamera.m_Lens.FieldOfView = fov;
            m_HUDCamera.fieldOfView = fov;
        }

        CameraAdaptation m_HUDCameraAdaptation;

        public Animator animator;
        protected System.Action<string> m_AnimatorEvent;

        public void CallAnimatorEvent(string code)
        {
            // Forwards animation event codes to the registered action and does nothing when none
            // is set.
            if (m_AnimatorEvent != null)
                m_AnimatorEvent(code);
        }

        [APILevel(250, "设置相机动画时间回调函数", null)]
        public void SetAnimatorEventAction(System.Action<string> action)
        {
            m_AnimatorEvent = action;
        }

        [APILevel(250, "设置相机动画", null)]
        public void SetAnimation(int nStateID, bool tBreak)
        {
            if (animator != null)
            {
                // Sets the state parameter and re-enables an animator stopped by StopAnimator;
                // tBreak also fires the break trigger.
                animator.SetInteger("nStateID", nStateID);
                if (!animator.enabled)
                {
                    animator.enabled = true;
                }
                if (tBreak)
                {
                    animator.SetTrigger("tBreak");
                }
            }
            else
            {
                Debug.LogError("没有指定相机动画控制器");
            }
        }

        [APILevel(250, "动画", null)]
        public void StopAnimator()
        {
            if (animator != null)
            {
                animator.enabled = false;
            }
        }
    }

    /// <summary>
    /// A MonoBehaviour with no members.
    /// </summary>
    public class FightEntity : MonoBehaviour
    {
    }
}
