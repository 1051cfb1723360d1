/*
 * Typewriter effect for a UI Text. Play stores the full text, sets the state to eReady and marks
 * the vertices dirty. The next ModifyMesh counts character quads at six vertices each, outputs an
 * empty mesh and starts the Playing coroutine. Playing raises curIndex at showSpeed characters per
 * second and adds one ColorWordTrend per revealed character; ModifyMesh then draws only the first
 * curIndex quads, each with its trend's alpha. FixedUpdate raises those alphas and redraws, and
 * once every alpha is full and Playing has ended, the state returns to eNone and the text draws
 * normally. Audio, ScrollRect resizing and a finish callback are optional.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

namespace VELNOZO
{
    /// <summary>
    /// 打字机效果
    /// </summary>
    public class UITrendsText : BaseMeshEffect
    {
        /// <summary>
        /// One entry per revealed character, in the same order as the quads in the vertex stream.
        /// </summary>
        private List<ColorWordTrend> trendlist = new List<ColorWordTrend>();

        private Text textContent;

        //自动滚动的文本
        [Header("前部添加空格")]
        public string firstLineIndentStr = "　　";

        [TextArea(4, 10)]
        public string showText = string.Empty;

        [Header("字/每秒")]
        public float showSpeed = 1;

        [Header("渐现速度加成")]
        public float fadeSpeed = 2;

      

        //是否根据音频时间设定速度
        public bool useAudioSpeed = false;
        public AudioSource mAudioSource;
        private AudioClip mAudioClip;

        //是否可以上下自由滚动
        public ScrollRect mScrollRect;

        private UnityAction mCallBack = null;

        private bool suspend = false;
        private bool isPlaying = false;

        /// <summary>
        /// In eNone ModifyMesh leaves the mesh untouched; in eReady the next mesh pass starts
        /// playback; in eDoing characters are revealed.
        /// </summary>
        private TrendState myState = TrendState.eNone;

        /// <summary>
        /// oldIndex counts the trends already created, and curIndex counts the characters currently
        /// shown.
        /// </summary>
        private int oldIndex = 0;
        private int curIndex = 0;

        /// <summary>
        /// Set in ModifyMesh to the vertex count divided by six, meaning one quad per character.
        /// </summary>
        private int contentLen = 0;

        private void Test()
        {
            var txt = textContent.text;
            if (!string.IsNullOrEmpty(txt))
            {
                // Removes ideographic spaces from the current text before playing it again.
                txt = txt.Replace("　", string.Empty);

                Play(txt);
            }
        }
        protected override void Awake()
        {
            base.Awake();
            Init();
        }

        private void Init()
        {
            // The lazy lookup lets Play work even when it is called before Awake.
            if (textContent == null)
            {
                textContent = GetComponent<Text>();
            }
        }

        /// <summary>
        /// 设置速度
        /// </summary>
        /// <param name="speed"></param>
        public void SetSpeed(float speed)
        {
            showSpeed = speed;
        }

        /// <summary>
        ///  设置初始空格的字符
        /// </summary>
        /// <param name="str"></param>
        public void SetFirstLineIndentStr(string str)
        {
            firstLineIndentStr = str;
        }

        #region API

        /// <summary>
        ///  播放接口
        /// </summary>
        /// <param name="txt"></param>
        protected void Play(string txt)
        {
            Init();
            oldIndex = 0;
            curIndex = 0;
            trendlist.Clear();

            suspend = false;
            isPlaying = false;
            showText = txt;

            trendlist.Clear();

            if (!string.IsNullOrEmpty(firstLineIndentStr))
            {
                // Example: with the default two ideographic spaces, "abc" is stored as those
                // spaces followed by "abc", and the spaces count toward contentLen.
                showText = firstLineIndentStr + showText;
            }

            myState = TrendState.eReady;

            textContent.text = showText;
            // Dirtying the mesh makes Unity call ModifyMesh, which sees eReady and starts the
            // reveal.
            this.graphic.SetVerticesDirty();
        }

        /// <summary>
        /// 正式播放
        /// </summary>
        private void DoPlay()
        {
            // The audio setup runs only when a clip was passed. It reuses an AudioSource on the
            // object or adds a new one.
            if (mAudioClip != null)
            {
                if (mAudioSource == null)
                {
                    mAudioSource = GetComponent<AudioSource>();
                }

                if (mAudioSource == null)
                {
                    mAudioSource = this.gameObject.AddComponent<AudioSource>();
                }

                mAudioSource.clip = mAudioClip;

                if (useAudioSpeed)
                {
                    // contentLen is already set because DoPlay is called from ModifyMesh. Example:
                    // 120 characters with a 4 s clip gives 30 characters per second.
                    showSpeed = contentLen / mAudioClip.length;
                }
            }

            // Stopping by name first means a replay never runs two Playing coroutines at once.
            StopCoroutine("Playing");
            StartCoroutine("Playing");
        }

        /// <summary>
        /// 播放文本
        /// </summary>
        /// <param name="txt">文本内容</param>
        /// <param name="action">回调</param>
        public void Play(string txt, UnityAction action)
        {
            mCallBack = action;
            // Clearing the clip stops audio from a previous Play call from being reused.
            mAudioClip = null;
            Play(txt);
        }

        /// <summary>
        /// 播放文本
        /// </summary>
        /// <param name="txt">文本内容</param>
        /// <param name="speed">字/每秒</param>
        /// <param name="action">回调</param>
        public void Play(string txt, float speed, UnityAction action)
        {
            // The speed is set before Play. A later DoPlay only replaces it when useAudioSpeed is
            // on and a clip is present.
            showSpeed = speed;
            Play(txt, action);
        }

        /// <summary>
        /// 播放文本
        /// </summary>
        /// <param name="txt">文本内容</param>
        /// <param name="action">回调</param>
        public void Play(string txt, UnityAction action, AudioClip ac)
        {
            mCallBack = action;
            mAudioClip = ac;
            Play(txt);
        }

        /// <summary>
        /// 暂停
        /// </summary>
        public void Pause()
        {
            // While suspended, Playing stops revealing characters, but FixedUpdate keeps fading in
            // the ones already shown.
            suspend = true;
        }

        /// <summary>
        /// 继续
        /// </summary>
        public void Recovery()
        {
            suspend = false;
        }

        /// <summary>
        /// 停止
        /// </summary>
        public void Stop()
        {
            // Setting eNone makes ModifyMesh skip its effect, so the whole text shows at once. The
            // callback isn't invoked.
            myState = TrendState.eNone;
            isPlaying = false;
            trendlist.Clear();
            textContent.text = showText;
            StopCoroutine("Playing");

            this.graphic.SetVerticesDirty();
        }
        #endregion

        #region OverrideMethodes
        //刷新渐变
        private void FixedUpdate()
        {
            // Change returns true for every step that raised an alpha, including the step that
            // reaches 255, so a frame with no change means every revealed character is fully
            // opaque.
            if (trendlist.Count > 0)
            {
                bool change = false;
                foreach (var item in trendlist)
                {
                    if (item.Change(fadeSpeed))
                    {
                        change = true;
                    }
                }
                if (change)
                {
                    this.graphic.SetVerticesDirty();
                }
                else
                {
                    // Cleanup waits until Playing has ended and no alpha changed, then drops the
                    // effect so the mesh draws normally.
                    if (!isPlaying)
                    {
                        if (myState == TrendState.eDoing)
                        {
                            myState = TrendState.eNone;
                            trendlist.Clear();
                            this.graphic.SetVerticesDirty();
                        }
                    }
                }
            }
        }
        //在BaseMeshEffect中声明了虚函数public virtual void ModifyMesh(VertexHelper vh)，我们可以重写此方法实现效果功能
        public override void ModifyMesh(VertexHelper vh)
        {
            if (!IsActive())
            {
                return;
            }
            if (myState == TrendState.eNone)
            {
                return;
            }

            // UGUI Text produces two triangles, or six vertices, per character. Example: 20
            // characters give 120 vertices and a contentLen of 20.
            List<UIVertex> streamList = new List<UIVertex>();
            //引入BaseMeshEffect中的辅助工具类---顶点数据流
            vh.GetUIVertexStream(streamList);

            if (myState == TrendState.eReady)
            {
                myState = TrendState.eDoing;
                contentLen = streamList.Count / 6;

                List<UIVertex> triangleList = new List<UIVertex>();
                // Replacing the mesh with an empty one hides the whole text until the coroutine
                // reveals characters.
                vh.Clear();
                vh.AddUIVertexTriangleStream(triangleList);
                DoPlay();
                return;
            }
            else if (myState == TrendState.eDoing)
            {
                // Example: curIndex 3 keeps the first 18 vertices, and the Min guards against the
                // text shrinking.
                var dataLen = curIndex * 6;
                dataLen = Mathf.Min(streamList.Count, dataLen);

                List<UIVertex> others = new List<UIVertex>();

                for (int i = 0; i < dataLen; i++)
                {
                    UIVertex vertex = streamList[i];

                    //计算当前顶点对应的项目ID
                    int charIndex = Mathf.FloorToInt(i / 6.0f);

                    ColorWordTrend trend = null;
                    // The index check keeps the lookup safe if a character has no trend; such a
                    // vertex keeps its original alpha.
                    if (charIndex < trendlist.Count)
                    {
                        trend = trendlist[charIndex];
                        // This replaces the vertex alpha with the trend's value instead of
                        // multiplying it.
                        vertex.color.a = (byte)trend.alpha;
                    }

                    others.Add(vertex);
                }

                vh.Clear();
                vh.AddUIVertexTriangleStream(others);
            }
        }

        IEnumerator Playing()
        {
            float index = 0;

            // Waits one frame before starting the audio and the reveal.
            yield return 0;

            if (mAudioSource != null)
            {
                mAudioSource.Play();
            }

            RectTransform contentRT = null;
            RectTransform scrollRT = null;
            if (mScrollRect != null)
            {
                contentRT = mScrollRect.content.GetComponent<RectTransform>();
                scrollRT = mScrollRect.GetComponent<RectTransform>();
            }

            isPlaying = true;
            // The loop runs until index is past contentLen. With showSpeed 10 and 20 characters,
            // addCharCount stays clamped at 20 once index passes it.
            while (index <= contentLen)
            {
                if (suspend == false)
                {
                    index += Time.deltaTime * showSpeed;

                    int addCharCount = Mathf.FloorToInt(index);
                    if (addCharCount > contentLen)
                    {
                        addCharCount = contentLen;
                    }

                    curIndex = addCharCount;

                    if (curIndex > oldIndex)
                    {
                        // One trend is created per newly revealed character, so trendlist.Count
                        // follows curIndex.
                        for (int i = oldIndex; i < curIndex; i++)
                        {
                            ColorWordTrend wordTrend = new ColorWordTrend();
                            trendlist.Add(wordTrend);
                        }

                        oldIndex = curIndex;
                        this.graphic.SetVerticesDirty();
                    }

                    yield return 0;

                    if (mScrollRect != null)
                    {
                        // The content height grows to the text's preferred height. Once it is
                        // taller than the scroll view, the vertical scrollbar value is set to 0 on
                        // each pass.
                        contentRT.sizeDelta = new Vector2(contentRT.sizeDelta.x, textContent.preferredHeight);

                        if (contentRT.sizeDelta.y > scrollRT.sizeDelta.y)
                        {
                            if (mScrollRect.verticalScrollbar != null)
                            {
                                mScrollRect.verticalScrollbar.value = 0;
                            }
                        }
                    }
                    yield return 0;
                }
                else
                {
                    yield return 0;
                }
            }

            // Clearing isPlaying lets FixedUpdate finish the effect once every fade has completed.
            isPlaying = false;

            if (mAudioSource != null)
            {
                // Waits for the audio to end, then removes the AudioSource component, even one
                // that was assigned in the inspector; a later DoPlay adds a new one.
                while (mAudioSource.isPlaying)
                {
                    yield return 0;
                }

                Destroy(mAudioSource);

                yield return 0;

                mAudioSource = null;
            }

            if (mCallBack != null)
            {
                // The callback runs after the reveal and any audio finish, but not after Stop.
                mCallBack();
            }
        }

        /// <summary>
        /// Holds the fade-in alpha, from 0 to 255, for one revealed character.
        /// </summary>
        public class ColorWordTrend
        {
            public int alpha;

            public ColorWordTrend()
            {
                alpha = 0;
            }

            public bool Change(float speed)
            {
                if (alpha < 255)
                {
                    float f = alpha * 1.0f;
                    // Each call raises alpha by at least 1. Example: alpha 0, speed 2 and a step
                    // of 0.02 lerp toward 255 by 0.04, giving 10.
                    alpha = Mathf.Max(alpha + 1, (int)Mathf.Lerp(f, 255, (speed * Time.deltaTime)));

                    // The clamp keeps alpha at 255 or below, so the byte cast in ModifyMesh stays
                    // in range.
                    alpha = Mathf.Min(alpha, 255);
                    return true;
                }

                return false;
            }
        }

        public enum TrendState
        {
            eNone = 0
            ,
            eReady
            ,
            eDoing
        }
        #endregion
    }
}
