/*
 * Animates a cut-out mask over the UI by setting values on the attached Image's material: a
 * screen-space rectangle in _MaskRect, an on/off switch in _ShowMask, and _Scale, which is eased
 * from 1 down to 0 over DurationTime. Each start method resets the state and activates the object.
 * It then takes the rectangle either from Target's corners, projected through the UI canvas
 * camera, or from two world points, projected through the map camera. FixedUpdate waits out any
 * delay, advances the ease, and at the end sets _Scale to 0 and disables the component.
 * RevertDoTween, EnableMask and MaskDotweenEnd each switch the effect off in a different way.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using IsoTilemapGame;

namespace VELNOZO
{
    [RequireComponent(typeof(Image))]
    public class NewBieGuideMask : MonoBehaviour
    {
        /// <summary>
        /// Its worldCamera turns Target's corners into screen points. Awake takes it from
        /// VELNOZOManager.Instance.UICanvas[CanvasIdx], so CanvasIdx must be set before Awake runs.
        /// </summary>
        protected Canvas mCanvas = null;
        protected Material mMaterial = null;
        /// <summary>
        /// Holds the rectangle last sent to the shader. Between SetTartget and MaskDotweenStartX it
        /// holds the offsets to add to Target's corners instead.
        /// </summary>
        protected Vector4 clipRect = Vector4.zero;
        public float DurationTime = 1.0f;
        /// <summary>
        /// The current eased value written to _Scale: 1 at the start, moving toward 0.
        /// </summary>
        protected float scale;
        public Ease mEase = Ease.OutQuad;
        protected bool start = false;
        /// <summary>
        /// Seconds of easing elapsed after the delay. Reset to 0 when the animation ends or
        /// EnableMask runs.
        /// </summary>
        private float mTimePassed = 0.0f;
        public int CanvasIdx = 0;
        public RectTransform Target;
        /// <summary>
        /// mDelay is the wait before easing begins, and mDelayPassed is how long has been waited so
        /// far. FixedUpdate sets both to zero once the wait is over.
        /// </summary>
        protected float mDelay = 0.0f;
        protected float mDelayPassed = 0.0f;

        public bool IsStart()
        {
            return start;
        }
        public float GetScale()
        {
            return this.scale;
        }

        void Awake()
        {
            mCanvas = VELNOZOManager.Instance.UICanvas[CanvasIdx].GetComponent<Canvas>();
        }

        /// <summary>
        /// Fetches the Image's material the first time it is needed and reuses it after that.
        /// </summary>
        private void InitMaterial()
        {
            if (mMaterial == null)
            {
                mMaterial = gameObject.GetComponent<Image>().material;
            }
        }

        private void Test()
        {
            start = true;
            scale = 1f;
            enabled = true;
            gameObject.SetActive(true);
            mMaterial.SetFloat("_Scale", scale);
            //转图
            if (Target != null)
                GetTargetArea(Target, Vector4.zero);
        }

        private void TestBlack()
        {
            EnableMask();
        }

        private void TestRevert()
        {
            RevertDoTween();
        }

        ///根据引导目标获取屏幕区域
        private void GetTargetArea(RectTransform target, Vector4 offset)
        {
            // With no canvas there is no camera to project with, so the current rectangle is left
            // as it is.
            if (mCanvas == null)
            {
                return;
            }
            Vector3[] pArray = new Vector3[4];
            // The rotation is cleared while the corners are read, so a rotated target still gives
            // an axis-aligned box. It is restored straight afterwards.
            Quaternion quaternion = target.transform.rotation;
            target.transform.rotation = Quaternion.identity;
            target.GetWorldCorners(pArray);
            target.transform.rotation = quaternion;
            Camera realUICamera = mCanvas.worldCamera;
            // Corner 0 is bottom-left and corner 2 is top-right. offset.x and offset.y move the
            // first corner; offset.z and offset.w move the second. For example, corners (100,200)
            // and (300,400) with offset (-10,-10,10,10) give (90,190,310,410).
            Vector2 UITarget_01 = RectTransformUtility.WorldToScreenPoint(realUICamera, pArray[0]);
            Vector2 UITarget_02 = RectTransformUtility.WorldToScreenPoint(realUICamera, pArray[2]);
            SetRect(UITarget_01.x + offset.x, UITarget_01.y + offset.y, UITarget_02.x + offset.z, UITarget_02.y + offset.w);
        }

        /// <summary>
        /// Stores the rectangle, sends it to _MaskRect, turns _ShowMask on and sends the current
        /// scale again, so the shader gets the rectangle and the scale together.
        /// </summary>
        private void SetRect(float lef, float top, float right, float bottom)
        {
            InitMaterial();
            clipRect = new Vector4(lef, top, right, bottom);
            mMaterial.SetVector("_MaskRect", new Vector4(lef, top, right, bottom));
            mMaterial.SetFloat("_ShowMask", 1f);
            mMaterial.SetFloat("_Scale", scale);
        }

        /// <summary>
        /// Only records the target and the offsets. Nothing changes on screen until
        /// MaskDotweenStartX reads them.
        /// </summary>
        public void SetTartget(RectTransform rect, float lef, float top, float right, float bottom)
        {
            Target = rect;
            clipRect = new Vector4(lef, top, right, bottom);
        }

        // 使用SetTartget设置的目标与偏移开始遮罩动画
        public void MaskDotweenStartX(float delay, float duration)
        {
            InitMaterial();
            start = true;
            scale = 1f;
            enabled = true;
            // Also overwrites DurationTime, so the new duration stays in force for later
            // animations.
            this.mDelay = delay;
            this.DurationTime = duration;
            gameObject.SetActive(true);
            mMaterial.SetFloat("_Scale", scale);
            //转图
            GetTargetArea(Target, this.clipRect);
        }

        /// <summary>
        /// Animates around Target after delay seconds. The four values are screen-pixel offsets
        /// added to its bottom-left corner (lef, top) and its top-right corner (right, bottom).
        /// </summary>
        public void MaskDotweenStart(
            float lef, float top, float right, float bottom, float delay)
        {
            InitMaterial();
            this.mDelayPassed = 0;
            this.mDelay = delay;
            start = true;
            scale = 1f;
            enabled = true;
            gameObject.SetActive(true);
            mMaterial.SetFloat("_Scale", scale);
            mMaterial.SetFloat("_ShowMask", 1);
            //转图
            GetTargetArea(Target, new Vector4(lef, top, right, bottom));
        }

        // 世界坐标点
        private void GetRectArea(Vector3 pos0, Vector3 pos1)
        {
            var cmr = MapManager.GetCamera();
            var p0 = RectTransformUtility.WorldToScreenPoint(cmr, pos0);
            var p1 = RectTransformUtility.WorldToScreenPoint(cmr, pos1);
            // The x values come in order but the y values are swapped. For example, p0 (50,300)
            // and p1 (250,100) give (50,100,250,300).
            SetRect(p0.x, p1.y, p1.x, p0.y);
        }

        // 世界坐标范围区域
        public void MaskDotweenStartWorldPos(
            Vector3 pos0, Vector3 pos1, float delay)
        {
            // Same reset as MaskDotweenStart, but the rectangle comes from two world positions
            // through GetRectArea instead of from Target.
            InitMaterial();
            this.mDelayPassed = 0;
            this.mDelay = delay;
            start = true;
            scale = 1f;
            enabled = true;
            gameObject.SetActive(true);
            mMaterial.SetFloat("_Scale", scale);
            mMaterial.SetFloat("_ShowMask", 1);
            //转图
            GetRectArea(pos0, pos1);
        }

        /// <summary>
        /// Only hides the effect. start, enabled and the active state are untouched, so a running
        /// animation keeps writing _Scale.
        /// </summary>
        public void RevertDoTween()
        {
            InitMaterial();
            mMaterial.SetFloat("_ShowMask", 0);
        }

        /// <summary>
        /// Stops any animation, puts _Scale back to 1 and deactivates the whole object. _ShowMask
        /// is left as it was.
        /// </summary>
        public void MaskDotweenEnd()
        {
            InitMaterial();
            start = false;
            scale = 1f;
            mMaterial.SetFloat("_Scale", 1);
            this.enabled = false;
            gameObject.SetActive(false);
        }

        /// <summary>
        /// Leaves the object active but with _ShowMask off and the component disabled, so
        /// FixedUpdate no longer runs.
        /// </summary>
        public void EnableMask()
        {
            InitMaterial();

            //强制在这里关闭
            start = false;

            mMaterial.SetFloat("_ShowMask", 0);
            start = false;
            mTimePassed = 0;
            this.enabled = false;
            gameObject.SetActive(true);
        }

        private void FixedUpdate()
        {
            InitMaterial();
            if (start)
            {
                // A positive mDelay holds the animation until that much time has passed. Both
                // delay fields are then zeroed, so later steps skip this branch.
                if (this.mDelay > 0)
                {
                    this.mDelayPassed += Time.deltaTime;
                    if (this.mDelayPassed < this.mDelay)
                    {
                        return;
                    }
                    else
                    {
                        this.mDelayPassed = 0;
                        this.mDelay = 0;
                    }
                }
                // tvalue is progress from 0 to 1. With DurationTime 1 and a 0.02 step, the tenth
                // step gives 0.2, and OutQuad then gives a scale of 1 - 0.36 = 0.64.
                mTimePassed += Time.deltaTime;
                float tvalue = mTimePassed / DurationTime;
                // Once past the end, _Scale is forced to exactly 0 rather than the last eased
                // value. The component stays disabled until a start method enables it again.
                if (tvalue > 1.0)
                {
                    mMaterial.SetFloat("_Scale", 0);
                    start = false;
                    mTimePassed = 0;
                    this.enabled = false;

                    return;
                }
                else
                    scale = DOVirtual.EasedValue(1f, 0f, tvalue, mEase);
                mMaterial.SetFloat("_Scale", scale);
            }
        }
    }
}
