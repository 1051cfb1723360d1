/*
 * Blurs what the attached camera renders and shows the result in a RawImage, and can also copy the
 * full frame into a Texture2D for watermarking, cropping and saving as PNG. EnableBlur or
 * EnableCapture saves the camera's and object's current visibility, switches both on and sets
 * flags. The next OnRenderImage then runs the downsampled blur passes, hands the temporary
 * RenderTexture to the RawImage, optionally reads the frame into mCap2D and fires the callback,
 * and finally either restores the saved visibility or disables itself. GenareateBlurImage instead
 * renders the camera on demand, and DisableBlur releases the texture it handed out.
 */
using System;
using FileSystem;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Camera))]
public class CaptureScreenImage : MonoBehaviour
{
    public float blurSpread = 0f;

    /// <summary>
    /// Shared by all instances and fetched by name from the GUI config on first use.
    /// </summary>
    private static Material m_Material;
    protected Material material
    {
        get
        { 
            if (m_Material == null)
            {
                VELNOZO.GUIConfig.Instance.GetMaterial("FastBlurMat", out m_Material);
            }

            return m_Material;
        }
    }

    /// <summary>
    /// Image that receives the blurred RenderTexture; DisableBlur releases the texture only when it
    /// is called with this same image.
    /// </summary>
    protected RawImage mRawImage;
    /// <summary>
    /// True while mRawImage holds a RenderTexture created here that DisableBlur still has to
    /// release.
    /// </summary>
    protected bool mIsCreate = false;
    protected bool enableBlur = false;
    protected Camera m_Camera;
    protected Camera _camera
    {
        get
        {
            if (m_Camera == null)
            {
                m_Camera = gameObject.GetComponent<Camera>();
            }

            return m_Camera;
        }
    }
    /// <summary>
    /// When true, ResetStatus runs after a blur frame; otherwise only the camera and this component
    /// are disabled.
    /// </summary>
    protected bool autoReset = false;
    protected bool m_isNeedReset = false;

    public int iterations = 3;
    /// <summary>
    /// Divisor of the source size for the blur textures; for example, 1920x1080 with 4 blurs at
    /// 480x270.
    /// </summary>
    public int rtRate = 4;

    protected System.Action m_captureCallBack;
    protected bool m_isCap = false;
    protected Texture2D mCap2D;

    /// <summary>
    /// Camera enabled state and object active state saved by EnableBlur or EnableCapture and put
    /// back by ResetStatus.
    /// </summary>
    protected bool m_CurCameraVis = true;
    protected bool m_CurObjVis = true;

    /// <summary>
    /// One multi-tap blit with the blur material that samples the four diagonal neighbours at
    /// distance off.
    /// </summary>
    private void DownSample4x(RenderTexture source, RenderTexture dest, float off = 1f)
    {
        var off4 = new Vector2[] { new Vector2(-off, -off), new Vector2(-off, off), new Vector2(off, off), new Vector2(off, -off) };
        Graphics.BlitMultiTap(source, dest, material, off4);
    }
    /// <summary>
    /// Called for every rendered frame, but the blur work happens once per Enable call because
    /// enableBlur is cleared first.
    /// </summary>
    void OnRenderImage(RenderTexture source, RenderTexture dest)
    {
        if (enableBlur && mRawImage)
        {
            enableBlur = false;
            _camera.enabled = true;
            int w = source.width / rtRate;
            int h = source.height / rtRate;

            // The first pass downsamples the full-size source. Each later pass widens the offset
            // by blurSpread (0.5, then 0.5 plus spread, and so on) and releases the previous
            // texture, so only the last one survives.
            RenderTexture rt = RenderTexture.GetTemporary(w, h);
            DownSample4x(source, rt);
            for (int i = 0; i < iterations; i++)
            {
                RenderTexture tempTexture = RenderTexture.GetTemporary(w, h);
                DownSample4x(rt, tempTexture, 0.5f + i * blurSpread);
                RenderTexture.ReleaseTemporary(rt);

                rt = tempTexture;
            }

            mRawImage.enabled = true;

            // The final temporary texture stays on the RawImage until DisableBlur releases it.
            mRawImage.texture = rt;
            mIsCreate = true;

            if (m_isCap)
            {
                // ReadPixels reads from the active RenderTexture, so the source is made active for
                // the copy and the previous one is restored afterwards.
                var previousActive = RenderTexture.active;

                RenderTexture.active = source;

                // The capture is taken at full source size, not the reduced blur size, and
                // replaces any earlier mCap2D.
                mCap2D = new Texture2D(source.width, source.height, TextureFormat.ARGB32, false);
                mCap2D.ReadPixels(new Rect(0, 0, source.width, source.height), 0, 0, false);
                mCap2D.Apply();

                RenderTexture.active = previousActive;

                if (m_captureCallBack != null)
                {
                    // The callback is cleared after the call, so it fires only for this capture.
                    m_captureCallBack.Invoke();
                    m_captureCallBack = null;
                }

                m_isCap = false;
            }

            if (autoReset)
            {
                ResetStatus();
            }
            else
            {
                _camera.enabled = false;
                enabled = false;
            }
        }

        // The frame always goes to the screen unchanged; the blur goes only to the RawImage.
        Graphics.Blit(source, dest);
    }

    /// <summary>
    /// Restores any earlier saved state first, then saves the current visibility before forcing
    /// camera, component and object on, so the next ResetStatus returns them to how the caller left
    /// them. This also sets rtRate back to 4.
    /// </summary>
    public void EnableBlur(RawImage rawImage, bool reset = false, int iteration = 3, float spread = 0f)
    {
        ResetStatus();
        mRawImage       = rawImage;
        enableBlur      = true;
        autoReset       = reset;
        iterations      = iteration;
        blurSpread      = spread;

        m_CurCameraVis  = _camera.enabled;
        m_CurObjVis     = gameObject.activeSelf;

        _camera.enabled = true;
        enabled         = true;
        gameObject.SetActive(true);
        m_isNeedReset = true;
        rtRate         = 4;
    }

    /// <summary>
    /// Renders the camera once right away instead of waiting for OnRenderImage. For example, with a
    /// 1920x1080 screen, rtRate 4 and a camera rect of width 0.5 at x 0.5, it renders at 480x270
    /// and copies the 240x270 block that starts at x 240.
    /// </summary>
    public void GenareateBlurImage(RawImage rawImage, int iteration = 3, float spread = 0f, int rtRate = 4)
    {
        if (_camera != null)
        {
            mRawImage = rawImage;
            var rt_W = Screen.width / rtRate;
            var rt_H = Screen.height / rtRate;

            var rects = _camera.rect;

            //渲染到temporaryTexture
            RenderTexture temporaryRenderTexture = RenderTexture.GetTemporary(rt_W, rt_H, 0);
            // The camera's own target is saved and put back, so this one-off Render does not
            // change where the camera normally draws.
            RenderTexture final = _camera.targetTexture;
            var w = (int)(rt_W * rects.width);
            var h = (int)(rt_H * rects.height);

            _camera.targetTexture = temporaryRenderTexture;            
            _camera.Render();            
            _camera.targetTexture = final;
            
            //截取相机显示区域clip
            RenderTexture clipTexture = RenderTexture.GetTemporary(w, h, 0);
            var x = (int)(rects.x * rt_W);
            var y = (int)(rects.y * rt_H);
            Graphics.CopyTexture(temporaryRenderTexture, 0, 0, x, y, w, h, clipTexture, 0, 0, 0, 0);
            RenderTexture.ReleaseTemporary(temporaryRenderTexture);
            temporaryRenderTexture = clipTexture;
            if (iterations > 0)
            {
                for (int i = 0; i < iterations; i++)
                {
                    RenderTexture tempTexture = RenderTexture.GetTemporary(w, h);
                    // i % 2 alternates between the material's first two passes, and each step
                    // releases the previous texture.
                    Graphics.Blit(temporaryRenderTexture, tempTexture, material, i % 2);
                    RenderTexture.ReleaseTemporary(temporaryRenderTexture);

                    temporaryRenderTexture = tempTexture;
                }
                //设置最终图片
                mRawImage.texture = temporaryRenderTexture;
            }
            else
            {
                //设置最终图片
                mRawImage.texture = temporaryRenderTexture;
            }
            mIsCreate = true;
        }
    }

    /// <summary>
    /// Visibility is restored in every case, but the texture is released only when the image
    /// matches the stored one and the texture was created here.
    /// </summary>
    public void DisableBlur(RawImage rawImage)
    {
        ResetStatus();

        if (mRawImage == null)
        {
            return;
        }

        if (rawImage == null)
        {
            return;
        }

        // Compares the two images by instance ID.
        if (mRawImage.GetInstanceID() != rawImage.GetInstanceID())
        {
            return;
        }

        if (mIsCreate)
        {
            mIsCreate = false;

            if (mRawImage.texture != null)
            {
                RenderTexture.ReleaseTemporary(mRawImage.texture as RenderTexture);
            }
        }
    }

    /// <summary>
    /// Turns the blur off and puts the object and camera back into the states saved by the last
    /// Enable call; both saved states start as true.
    /// </summary>
    void ResetStatus()
    {
        enableBlur = false;
        enabled = false;
        gameObject.SetActive(m_CurObjVis);

        if (_camera != null)
        {
            _camera.enabled = m_CurCameraVis;
        }
        m_isNeedReset = false;
    }

    /// <summary>
    /// Same setup as EnableBlur, plus the capture flag and callback; rtrate defaults to 1, so the
    /// blur runs at full source size.
    /// </summary>
    public void EnableCapture(RawImage rawImage, int iteration = 3, float spread = 0f, int rtrate = 1, bool reset = false, System.Action callback = null)
    {
        ResetStatus();

        mRawImage = rawImage;
        enableBlur = true;
        autoReset = reset;
        iterations = iteration;
        blurSpread = spread;

        m_CurCameraVis = _camera.enabled;
        m_CurObjVis = gameObject.activeSelf;

        _camera.enabled = true;
        enabled = true;
        gameObject.SetActive(true);
        m_isNeedReset = true;
        rtRate = rtrate;

        m_captureCallBack = callback;
        m_isCap = true;
    }

    /// <summary>
    /// Returns the last frame captured in OnRenderImage, or null before any capture.
    /// </summary>
    public Texture2D GetTextue()
    {
        return mCap2D;
    }

    /// <summary>
    /// Blends waterMark into mCap2D in place, offsetX from the right edge and offsetY from the
    /// bottom. For a 1000-wide capture, a 100x50 mark and offsets 20 and 10, pixels x 880 to 979
    /// and y 10 to 59 are lerped by each mark pixel's alpha.
    /// </summary>
    public Texture2D AddWaterMark(Texture2D waterMark, int offsetX, int offsetY)
    {
        if(mCap2D == null)
        {
            return null;
        }

        var cap = mCap2D;

        //位置
        int x = cap.width - waterMark.width - offsetX;
        int tox = x + waterMark.width;
        //位置
        int y = offsetY;
        int toy = y + waterMark.height;

        //混合像素 Color.a经常等于0 ，所以我们应该对 它的值进行判断。
        //Color的范围从 0F 到 1F。Color32的范围是从0 到255，两个转换一下。
        for (int i = x; i < tox; i++)
        {
            for (int j = y; j < toy; j++)
            {
                Color colorBack = cap.GetPixel(i, j);
                Color colorFront = waterMark.GetPixel(i - x, j - y);

                Color newColor = Color.Lerp(colorBack, colorFront, colorFront.a / 1.0f);

                cap.SetPixel(i, j, newColor);
            }
        }
        //保存
        cap.Apply();

        return cap;
    }

    public void SaveTextue(string path, Texture2D texture)
    {
        var bytes = texture.EncodeToPNG();
        // Encodes the given texture as PNG and writes the bytes through FileHelper.
        FileHelper.SaveBytes(path, bytes);
    }

    /// <summary>
    /// Copies the width x height block that starts at (startX, startY) of the last capture into a
    /// new texture and leaves mCap2D unchanged.
    /// </summary>
    public Texture2D CroppingTexture(int width, int height, int startX = 0, int startY = 0)
    {
        if (mCap2D == null)
        {
            return null;
        }

        var cap = mCap2D;

        //创建一张width x height大小的新纹理
        Texture2D goalTex = new Texture2D(width, height);

        //x tex 起始点 ，y tex 起始点 , width tex 宽度 , height tex高度
        int x2 = startX + width;
        int y2 = startY + height;

        for (int i = startX; i < x2; i++)
        {
            for (int j = startY; j < y2; j++)
            {
                Color color = cap.GetPixel(i, j);

                int x = i - startX;
                int y = j - startY;
                //重新设置新纹理width x height 大小的像素值
                goalTex.SetPixel(x, y, color);
            }
        }

        goalTex.Apply();
        return goalTex;
    }
}
