/*
 * Animates a UI Image through a custom UV material, either stepping through the cells of a sprite
 * sheet or scrolling the texture over time. SetFrameSprite or SetScrollSprite copies the Image's
 * override sprite and color into the material, assigns it to the Image and marks the animation as
 * started. Update then writes a "_UV" vector each frame for the active mode. mIsOn means the
 * component wants to animate; mIsStart means setup succeeded. When the sprite or material is
 * missing, Update retries setup, and when they vanish mid-run it pauses.
 */
using UnityEngine;
using CustomShaders;
using UnityEngine.UI;

namespace VELNOZO
{
    /// <summary>
    /// UVImage 需要对应的shader
    /// </summary>
    [RequireComponent(typeof(Image))]
    public class CSGUIUVImage : MonoBehaviour
    {
        public enum EShowMode
        {
            Frame,
            Scroll,
        }
        public enum EScrollDire
        {
            Horizontal,
            Vertical,
            Both
        }

        /// <summary>
        /// Sheet layout is columns by rows of equal cells; FrameAmount is how many cells play
        /// before wrapping back to the first.
        /// </summary>
        public int HorizontalAmount = 3;
        public int VerticalAmount = 3;
        public int FrameRate = 24; // 每秒播放24帧
        public int FrameAmount = 9;
        /// <summary>
        /// In Scroll mode the offset is Speed times Time.time; with -0.5 it reaches -1 after two
        /// seconds.
        /// </summary>
        public float Speed = -0.5f; // 每秒流动时间
        public EShowMode ShowMode = EShowMode.Scroll;
        public EScrollDire ScrollDire;
        [SerializeField] public bool m_AutoStart = true;

        protected bool mIsStart;
        protected bool mIsOn;
        protected float mTime;
        protected Image mTarget;
        [SerializeField]
        protected Material m_Material;

        /// <summary>
        /// Runs setup and applies the first UV at once, so the first frame is right without waiting
        /// for Update.
        /// </summary>
        public void Init()
        {
             StartUVAnim();
            Update();
        }
        #region property
        public Image Target
        {
            get
            {
                if (mTarget == null)
                {
                    mTarget = GetComponent<Image>();
                }
                return mTarget;
            }
        }

        /// <summary>
        /// Lazily creates a material from the UVSprite shader the first time it is needed; a
        /// serialized material is used as it is.
        /// </summary>
        public Material Material
        {
            get
            {
                if (m_Material == null)
                {
                    m_Material = new Material(ShaderManager.Find("Custom/UI/UVSprite"));
                }
                return m_Material;
            }
        }
        #endregion
        void Start()
        {
            if (m_AutoStart)
            {
                StartUVAnim();     
            }
        }

        private void StartUVAnim()
        {
            // Setup runs only once per start; SetFrameSprite and SetScrollSprite don't check this
            // flag, so call them directly to change settings later.
            if (mIsStart)
                return;

            if (ShowMode == EShowMode.Frame)
            {
                //每帧移动
                SetFrameSprite();
            }
            else if (ShowMode == EShowMode.Scroll)
            {
                // 每秒移动
                SetScrollSprite();
            }
        }
        void Update()
        {
            if (!mIsOn)
                return;
            if (mIsStart)
            {
                // Losing the sprite or material mid-animation pauses, which also clears mIsOn, so
                // nothing restarts until a setter or Init is called again.
                if (Target == null || Target.material == null ||
                    Target.overrideSprite == null)
                {
                    Pause();
                    return;
                }
                if (ShowMode == EShowMode.Frame)
                {
                    RefreshFrame();
                }
                else if (ShowMode == EShowMode.Scroll)
                {
                    // 每秒移动
                    RefreshScroll();
                }
            }
            else
            {
                // The setters set mIsOn even when they fail, so this branch keeps retrying until
                // the Image has a sprite and material.
                if(Target!=null && Target.overrideSprite != null && Target.material != null)
                    StartUVAnim();
            }
        }
        #region 每帧动画
        void RefreshFrame()
        {
            mTime += Time.deltaTime;
            // The frame index comes from accumulated time: at 24 fps and mTime 0.2 it is 4.
            int frameIndex = Mathf.FloorToInt(mTime * FrameRate);
            // On wrap, one full cycle of time is removed, but this call still uses the unwrapped
            // index. The modulo below maps it back: with 9 frames in a 3x3 grid, index 9 gives
            // cell (0, 2), the same as index 0.
            if (frameIndex >= FrameAmount)
                mTime -= (FrameAmount) * (1f / FrameRate);


            // Row and column follow the index left to right, then row by row; index 4 in a 3x3
            // sheet is row 1, column 1. The y value is flipped to VerticalAmount - row - 1, so row
            // 0 is the highest cell; index 4 yields (1, 1).
            int vNum = Mathf.FloorToInt(frameIndex / (HorizontalAmount)) % (VerticalAmount);
            int hNum = (frameIndex - vNum * HorizontalAmount) % (HorizontalAmount);
            Vector3 v = new Vector3(hNum, VerticalAmount - vNum - 1);
            Target.material.SetVector("_UV", v);
        }
        #endregion

        #region 每秒移动
        // tiling 看起来不错 shader里实现
        void RefreshScroll()
        {
            Vector2 v = Vector2.zero;
            // Uses absolute Time.time rather than accumulated time, so calling SetScrollSprite
            // again doesn't reset the offset.
            float offset = Speed * Time.time;
            if (ScrollDire == EScrollDire.Both)
            {
                v.x = offset;
                v.y = offset;
            }
            else if (ScrollDire == EScrollDire.Horizontal)
            {
                v.x = offset;
            }
            else if (ScrollDire == EScrollDire.Vertical)
            {
                v.y = offset;
            }

            Target.material.SetVector("_UV", v);
        }
        #endregion


        public void SetFrameSprite(int frameRate = -1, int horizontalAmount = -1, int verticalAmount = -1, int frameAmount = -1)
        {
            mIsOn = true;
            // mIsOn stays set when setup fails, so Update can retry later.
            if (Target == null || Material == null || Target.overrideSprite == null)
            {
                mIsStart = false;
                return;
            }

            Sprite sprite = Target.overrideSprite;
            // Arguments below one keep the current values, except frameRate, which also accepts
            // zero.
            HorizontalAmount = horizontalAmount > 0 ? horizontalAmount : HorizontalAmount;
            VerticalAmount = verticalAmount > 0 ? verticalAmount : VerticalAmount;
            FrameRate = frameRate > -1 ? frameRate : FrameRate;
            FrameAmount = frameAmount > 0 ? frameAmount : FrameAmount;
            ShowMode = EShowMode.Frame;
            Material.SetFloat("_ShowMode", (int)ShowMode);
            Material.SetTexture("_MainTex", sprite.texture);
            Material.SetColor("_Color", Target.color);
            Material.SetInt("_HorizontalAmount", HorizontalAmount);
            Material.SetInt("_VerticalAmount", VerticalAmount);

            Target.material = Material;

            // The Image is resized to one cell; e.g. a 384 by 384 sprite in a 3x3 sheet becomes
            // 128 by 128.
            float width = Target.overrideSprite.rect.width / HorizontalAmount;
            float height = Target.overrideSprite.rect.height / VerticalAmount;
            Target.rectTransform.sizeDelta = new Vector2(width, height);

            // Restarts the frame clock so playback begins at the first cell.
            mTime = 0;
            mIsStart = true;
        }

        // 还可以改动 dire  speed 根据设置重新配置 相当于重新开始
        public void SetScrollSprite(int dire = -1, float speed = 0, bool nativeSize = false)
        {
            mIsOn = true;
            if (Target == null || Material == null || Target.overrideSprite == null)
            {
                mIsStart = false;
                return;
            }

            Sprite sprite = Target.overrideSprite;
            // A dire of -1 and a speed of 0 keep the current values; any other dire is cast
            // straight to the enum.
            ScrollDire = dire > -1 ? (EScrollDire)dire : ScrollDire;
            Speed = (speed != 0) ? speed : Speed;
            // Shader
            ShowMode = EShowMode.Scroll;
            Material.SetFloat("_ShowMode", (int)ShowMode);
            Material.SetTexture("_MainTex", sprite.texture);
            Material.SetColor("_Color", Target.color);

            Target.material = Material;

            // Only when nativeSize is true is the Image resized to its sprite; otherwise its rect
            // is left as it is.
            if (nativeSize)
                Target.SetNativeSize();

            mIsStart = true;
        }

        public void Pause()
        {
            // Clearing both flags makes Update return at once; only a setter or Init starts it
            // again.
            mIsStart = false;
            mIsOn = false;
        }
    }
}
