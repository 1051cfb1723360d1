/*
 * Lets Lua-driven UI widgets reach their children by integer index and forwards calls to the
 * components found on those children. ChildTransformArray is the lookup table: GetChildTransform
 * maps an index to a Transform, and most other public methods start there, fetch a component
 * (Image, RawImage, a combo or base scroll view, a base item) and forward the call to it. Awake
 * caches the RectTransform used by the position helpers, and SetLuaTable feeds a Lua table's pairs
 * into ParseLuaTableKeyValue and then disposes the table. Screen-capture helpers add a
 * CaptureScreenImage to the given camera when it has none, and sub-UIs created through
 * InstantiateManager are tracked by guid so OnDestroy can remove them.
 */
using System;
using System.Collections.Generic;
using Common;
using DG.Tweening;
using FightUnit;
using LuaInterface;
using Lua;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace VELNOZO
{
    public partial class VELNOZOWidgetBase : VELNOZOResourceLoader, ILuaTableReceiver
    {
        public int widgetID;

        /// <summary>
        /// Cached in Awake; stays null when the GameObject has no RectTransform, which
        /// m_HasThisRectTransform records so WorldPos can fall back to the plain transform.
        /// </summary>
        protected RectTransform m_ThisRectTransform;

        protected bool m_HasThisRectTransform;
        /// <summary>
        /// Index table behind GetChildTransform: entry i is the Transform returned for index i, and
        /// the Get/SetChild helpers below all resolve their index through it. OnDestroy sets it to
        /// null.
        /// </summary>
        public Transform[] ChildTransformArray;
        public bool ExportSelfTransformToChild = false;

        /// <summary>
        /// 是否在setLuaTable函数中将自己变成子节点
        /// 一般情况下uimgr.load后的界面会在这个地方变成子节点,
        /// 但是自动导出文件可能会给到其他rootnode
        /// 且有些界面依赖于其他界面的setLuatable, 所以允许随时开启关闭exporttochild
        /// </summary>
        public bool disableExportLuaCode = false;

        protected VELNOZOWindowLua mParentLua;

        /// <summary>
        /// Static, so one buffer is shared by every widget instance: CopyChildTransformArray fills
        /// it from one widget and PasteChildTransformArray moves it into another and clears it.
        /// </summary>
        private static Transform[] mCopyChildTransformArray = null;

        private int m_ButtonSoundID = -1;

        /// <summary>
        /// Reads and writes go through the cached RectTransform when there is one, otherwise
        /// through transform; both give the world-space position.
        /// </summary>
        public Vector3 WorldPos
        {
            get
            {
                if (!m_HasThisRectTransform)
                {
                    return transform.position;
                }

                return m_ThisRectTransform.position;
            }
            set
            {
                if (!m_HasThisRectTransform)
                {
                    transform.position = value;
                    return;
                }

                m_ThisRectTransform.position = value;
            }
        }

        /// <summary>
        /// Wrapper over WorldPos for callers that use methods rather than properties, such as the
        /// Lua side.
        /// </summary>
        public Vector3 GetWorldPos()
        {
            return WorldPos;
        }

        /// <summary>
        /// Builds a Vector3 from separate floats and assigns it through WorldPos, so the
        /// RectTransform/transform choice is the same as for the property.
        /// </summary>
        public void SetWorldPos(float x, float y, float z)
        {
            WorldPos = new Vector3(x, y, z);
        }

        /// <summary>
        /// 获得当前窗体正在中心的点位置
        /// </summary>
        /// <returns></returns>
        public Vector3 GetWorldPosCC()
        {
            // Needs a RectTransform: unlike WorldPos there is no fallback to transform here.
            RectTransform self = m_ThisRectTransform;
            Vector3[] fourCornersArray = new Vector3[4];
            // GetWorldCorners fills the four corners in the order bottom-left, top-left,
            // top-right, bottom-right, so entries 0 and 2 are opposite corners.
            self.GetWorldCorners(fourCornersArray);
            // Midpoint of the two opposite corners with z forced to 0; for corners (10, 20) and
            // (110, 70) the result is (60, 45, 0).
            return new Vector3(fourCornersArray[0].x + (fourCornersArray[2].x - fourCornersArray[0].x) * 0.5f, fourCornersArray[0].y + (fourCornersArray[2].y - fourCornersArray[0].y) * 0.5f, 0);
        }

        /// <summary>
        /// 获得当前窗体左下角的点位置
        /// </summary>
        /// <returns></returns>
        public Vector3 GetWorldPosLB()
        {
            RectTransform self = m_ThisRectTransform;
            Vector3[] fourCornersArray = new Vector3[4];
            self.GetWorldCorners(fourCornersArray);
            // Entry 0 of GetWorldCorners is the bottom-left corner, returned unchanged including
            // its z.
            return fourCornersArray[0];
        }

        /// <summary>
        /// Snapshots ChildTransformArray into the static buffer; the array's Transform references
        /// are copied, not the Transforms themselves.
        /// </summary>
        private void CopyChildTransformArray()
        {
            var length = ChildTransformArray.Length;
            // An empty array leaves the buffer as it was, so a buffer filled by an earlier copy is
            // kept.
            if (length <= 0)
            {
                return;
            }

            mCopyChildTransformArray = new Transform[length];
            Array.Copy(ChildTransformArray, mCopyChildTransformArray, length);
        }

        /// <summary>
        /// Counterpart of CopyChildTransformArray: replaces ChildTransformArray with a new array
        /// holding the buffered references, then clears the buffer so a second paste does nothing.
        /// </summary>
        private void PasteChildTransformArray()
        {
            if (mCopyChildTransformArray == null)
            {
                return;
            }

            var length = mCopyChildTransformArray.Length;
            if (length <= 0)
            {
                return;
            }

            ChildTransformArray = new Transform[length];
            Array.Copy(mCopyChildTransformArray, ChildTransformArray, length);

            // Clearing the buffer after use means each copy can be pasted into one widget only.
            mCopyChildTransformArray = null;
        }

        /// <summary>
        /// Index rules: -1 means this widget's own transform, any other negative returns null, an
        /// index past the end logs an error and also returns this transform, and anything else
        /// returns the stored entry (which may itself be null if the slot is empty).
        /// </summary>
        public virtual Transform GetChildTransform(int index)
        {
            if (index < 0)
            {
                if (index == -1)
                {
                    return transform;
                }

                return null;
            }

            // Out-of-range indices fall back to transform instead of returning null, so callers
            // chaining GetComponent still get a target, just the widget itself; e.g. index 5 on a
            // 3-entry array returns this.transform.
            if (index >= ChildTransformArray.Length)
            {
                Debug.LogErrorFormat("{1} ChildTransformArray out of bound {0} return this.transform as result", index, name);
                return transform;
            }

            return ChildTransformArray[index];
        }

        /// <summary>
        /// Returns 0 when the array is null, e.g. after OnDestroy, so callers can check the size
        /// without guarding against null.
        /// </summary>
        public int GetChildTransformArrayLength()
        {
            if (ChildTransformArray != null)
            {
                return ChildTransformArray.Length;
            }

            return 0;
        }

        /// <summary>
        /// Hands back the window stored in mParentLua through its widget base type.
        /// </summary>
        public VELNOZOWidgetBase GetParentVELNOZOWidgetBase()
        {
            return mParentLua;
        }

        /// <summary>
        /// GetComponentInChildren checks the resolved child itself first and then its active
        /// descendants, so the Image may sit on a nested object; index -1 searches from this
        /// widget.
        /// </summary>
        public Image GetChildImage(int index)
        {
            var child = GetChildTransform(index);
            return child.GetComponentInChildren<Image>();
        }

        public Graphic GetChildGraphic(int index)
        {
            var child = GetChildTransform(index);
            return child.GetComponentInChildren<Graphic>();
        }

        public SpriteRenderer GetChildSpriteRenderer(int index)
        {
            var child = GetChildTransform(index);
            return child.GetComponentInChildren<SpriteRenderer>();
        }

        /// <summary>
        /// Memoizes the lookup per index in m_TextCache; the first call searches the child
        /// hierarchy, later calls return the cached Text without searching again.
        /// </summary>
        public Text GetChildText(int index)
        {
            if (m_TextCache.TryGetValue(index, out Text text))
            {
                return text;
            }
            var child = GetChildTransform(index);
            text = child.GetComponentInChildren<Text>();
            // The result is stored even when it is null, so an index whose first lookup found no
            // Text keeps returning null on later calls.
            m_TextCache.Add(index, text);
            return text;
        }

        /// <summary>
        /// Same per-index memoization as GetChildText, using m_ItemCache for VELNOZOItemBase
        /// lookups, including caching a null result.
        /// </summary>
        public VELNOZOItemBase GetChildItemBase(int index)
        {
            if (m_ItemCache.TryGetValue(index, out VELNOZOItemBase itemBase))
            {
                return itemBase;
            }
            var child = GetChildTransform(index);
            itemBase = child.GetComponentInChildren<VELNOZOItemBase>();
            m_ItemCache.Add(index, itemBase);
            return itemBase;
        }
        
        /// <summary>
        /// Debug helper that walks go and all its descendants recursively and logs a warning for
        /// every component DOTween reports as a tween target.
        /// </summary>
        public static void LogTween(GameObject go)
        {
            var coms = go.GetComponents<Component>();
            for (var i = 0; i < coms.Length; ++i)
            {
                // Passing false for the second argument makes DOTween count tweens on the
                // component whether or not they are currently playing, so paused tweens are
                // reported too.
                if (DOTween.IsTweening(coms[i], false))
                {
                    Debug.LogWarningFormat("Tweening error {0} {1}", coms[i].name, coms[i]);
                }
            }

            var transform = go.transform;
            int childCount = transform.childCount;
            for (int i = 0; i < childCount; i++)
            {
                LogTween(transform.GetChild(i).gameObject);
            }
        }

        protected override void Awake()
        {
            // Resolved once here so WorldPos and the corner helpers do not call GetComponent on
            // every access.
            m_ThisRectTransform = GetComponent<RectTransform>();
            m_HasThisRectTransform = (m_ThisRectTransform != null);
            base.Awake();
        }

        protected override void OnDestroy()
        {
            // Dropping the array before removing expanded UIs means any later GetChildTransform on
            // this instance no longer hands out stored children.
            ChildTransformArray = null;
            // Removes every sub-UI created by GreateExpandUI before the base class tears down, so
            // InstantiateManager does not keep instances parented under a destroyed widget.
            RemoveALLExpandUI();
            
            base.OnDestroy();
        }

        public void SetSpriteAtlasWithName(string name, string iconPath, bool nativeSize = false)
        {
            // transform.Find takes a name or a slash-separated path relative to this widget and
            // only searches below it; a miss is logged with the widget's name instead of throwing.
            var tra = transform.Find(name);
            if (tra)
            {
                SetSpriteAtlasFullOptions(name, tra.gameObject, iconPath, nativeSize);
            }
            else
            {
                Debug.LogErrorFormat("SetSpriteWithName unable to find {0} from {1}", name, gameObject.name);
            }
        }

        public void SetSpriteAtlas(GameObject obj, string iconPath, bool nativeSize = false)
        {
            // A null obj targets this widget's own GameObject, whose name then becomes the key.
            obj = obj == null ? gameObject : obj;
            SetSpriteAtlasFullOptions(obj.name, obj, iconPath, nativeSize);
        }

        public void SetSpriteAtlasFullOptions(string key, GameObject obj, string iconPath, bool nativeSize = false,
            bool syncLoad = true, bool cache = true, bool reserved = true)
        {
            // Loads the icon at iconPath into the Image on obj through spriteLoader; nativeSize
            // decides whether the Image is resized to the sprite.
            spriteLoader.LoadIconAsset(obj.GetComponent<Image>(), iconPath, nativeSize, false, true);
        }

        /// <summary>
        /// 动态加载某个界面的组件
        /// </summary>
        /// <param name="parentIndex">父节点索引，必须要有，寻找父节点上的ScreenAdapterGUI做适配</param>
        /// <param name="type"></param>
        /// <param name="callback"></param>
        /// <returns></returns>
        public int GreateExpandUI(int parentIndex, int type, Action<int> callback)
        {
            // The parent is resolved by index so the new instance is created under that child;
            // index -1 parents it under this widget.
            Transform parent = GetChildTransform(parentIndex);
            int guid = InstantiateManager.AddInstance(type, parent, callback);
            // Recording the guid lets RemoveALLExpandUI, called from OnDestroy, remove the
            // instance together with this widget.
            expandUIGuidList.Add(guid);
            // The returned guid is the handle for GetExpandUIWidgetBase and RemoveExpandUI.
            return guid;
        }

        public VELNOZOWidgetBase GetExpandUIWidgetBase(int guid)
        {
            // Asks InstantiateManager for the VELNOZOWidgetBase on the instance registered under
            // guid.
            return InstantiateManager.GetComponent<VELNOZOWidgetBase>(guid);
        }

        public void RemoveExpandUI(int guid)
        {
            // Removing the guid from the local list first keeps RemoveALLExpandUI from trying to
            // remove the same instance a second time later.
            expandUIGuidList.Remove(guid);
            InstantiateManager.RemoveInstance(guid);
        }

        /// <summary>
        /// Removes each tracked instance through InstantiateManager and then empties the list; with
        /// no tracked guids nothing is done.
        /// </summary>
        public void RemoveALLExpandUI()
        {
            if (expandUIGuidList.Count > 0)
            {
                for (int i = 0; i < expandUIGuidList.Count; i++)
                {
                    InstantiateManager.RemoveInstance(expandUIGuidList[i]);
                }
            
                expandUIGuidList.Clear();
            }
        }

        /// <summary>
        /// Hands every key/value pair of the table to ParseLuaTableKeyValue via
        /// LuaStateUtils.ParseLuaTable.
        /// </summary>
        public virtual void SetLuaTable(LuaTable table)
        {
            // The using block disposes the LuaTable after parsing, so callers must not use the
            // table they passed in afterwards.
            using (table)
            {
                LuaStateUtils.ParseLuaTable(table, ParseLuaTableKeyValue, null);
            }
        }

        /// <summary>
        /// UI全屏截图亮度 模糊
        /// <param name="index">图片的index</param>
        /// <param name="cameraTra">截图相机 一般为UI相机</param>
        /// <param name="iteration">迭代次数 迭代次数越大，图片越糊，严重影响性能 <![CDATA[<]]>10 </param>
        /// <param name="spread">坐标浮动范围 同上 影响性能 <![CDATA[<]]>5</param>
        /// <param name="rtRate">降低分辨率的倍数 降低的越多 模糊越快 为了性能应该控制在4倍以上</param>
        /// </summary>
        [APILevel(7, "2023-0530-devone 使用相机生成Image")]
        public void CaptureScreenBlurImage(int index, Transform cameraTra, int iteration = 3, float spread = 0, int rtRate = 4)
        {
            // The transform must carry a Camera; without one the call logs and stops before any
            // component is added.
            if (cameraTra.gameObject.GetComponent<Camera>() == null)
            {
                Debug.LogErrorFormat("unfind Camera! index={0}", index);
                return;
            }
            // CaptureScreenImage is added to the camera on first use and reused by later capture
            // and blur calls on the same camera.
            var captureScreenImage = cameraTra.gameObject.GetComponent<CaptureScreenImage>();
            if (captureScreenImage == null)
            {
                captureScreenImage = cameraTra.gameObject.AddComponent<CaptureScreenImage>();
            }
            var child = GetChildTransform(index);
            // The target is the RawImage on the resolved child itself, not on its descendants.
            var rawImage = child.GetComponent<RawImage>();
            if (captureScreenImage && rawImage)
            {
                // iteration, spread and rtRate are passed on unchanged; the summary above gives
                // their intended ranges.
                captureScreenImage.GenareateBlurImage(rawImage, iteration, spread, rtRate);
            }
            else
            {
                Debug.LogErrorFormat("unfind CaptureScreenImage:{0} or rawImage:{1}", captureScreenImage != null, rawImage != null);
            }
        }

        /// <summary>
        /// 开启相机持续降低亮度和模糊处理
        /// </summary>
        /// <param name="index"></param>
        /// <param name="cameraTra"></param>
        /// <param name="reset">是否重置</param>
        /// <param name="iteration">迭代次数 迭代次数越大，图片越糊，严重影响性能 <![CDATA[<]]>10 </param>
        /// <param name="spread">坐标浮动范围 同上 影响性能 <![CDATA[<]]>5</param>
        public void EnableCaptureScreenBlur(int index, Transform cameraTra, bool reset = false, int iteration = 3, float spread = 0)
        {
            // Same camera and component setup as CaptureScreenBlurImage, but starts a continuous
            // blur on the RawImage rather than a single capture.
            if (cameraTra.gameObject.GetComponent<Camera>() == null)
            {
                Debug.LogErrorFormat("unfind Camera! index={0}", index);
                return;
            }
            var captureScreenImage = cameraTra.gameObject.GetComponent<CaptureScreenImage>();
            if (captureScreenImage == null)
            {
                captureScreenImage = cameraTra.gameObject.AddComponent<CaptureScreenImage>();
            }
            var child = GetChildTransform(index);
            var rawImage = child.GetComponent<RawImage>();
            if (captureScreenImage && rawImage)
            {
                // reset is forwarded so the capture component decides whether the blur starts
                // over.
                captureScreenImage.EnableBlur(rawImage, reset, iteration, spread);
            }
            else
            {
                Debug.LogErrorFormat("unfind CaptureScreenImage:{0} or rawImage:{1}", captureScreenImage != null, rawImage != null);
            }
        }

        /// <summary>
        /// 关闭相机持续降低亮度和模糊处理
        /// 采用渐近的反转回归处理
        /// </summary>
        /// <param name="index"></param>
        /// <param name="cameraTra"></param>
        public void DisableCaptureScreenBlur(int index, Transform cameraTra)
        {
            if (cameraTra.gameObject.GetComponent<Camera>() == null)
            {
                Debug.LogErrorFormat("unfind Camera! index={0}", index);
                return;
            }
            // When the camera has no CaptureScreenImage yet, no blur can have been enabled on it,
            // so the method returns quietly instead of adding one.
            var captureScreenImage = cameraTra.gameObject.GetComponent<CaptureScreenImage>();
            if (captureScreenImage == null)
            {
                return;
            }
            var child = GetChildTransform(index);
            var rawImage = child.GetComponent<RawImage>();
            if (captureScreenImage && rawImage)
            {
                // Hands the RawImage to the capture component, which per the summary above
                // reverses the blur gradually rather than at once.
                captureScreenImage.DisableBlur(rawImage);
            }
            else
            {
                Debug.LogErrorFormat("unfind CaptureScreenImage:{0} or rawImage:{1}", captureScreenImage != null, rawImage != null);
            }
        }
        /// <summary>
        /// 截图 需要界面同时显示UI和3D场景，界面左边UI 右边Rawimage显示3D
        /// </summary>
        /// <param name="index">图片的index</param>
        /// <param name="cameraTra">截图相机 一般为UI相机</param>
        /// <param name="iteration">迭代次数 迭代次数越大，图片越糊，严重影响性能 <![CDATA[<]]>10 </param>
        /// <param name="spread">坐标浮动范围 同上 影响性能 <![CDATA[<]]>5</param>
        /// <param name="rtrate">降低分辨率的倍数 降低的越多 模糊越快 为了性能应该控制在4倍以上</param>
        /// <param name="callback">完成回调</param>
        public void EnableCaptureScreen(int index, Transform cameraTra, bool reset = false, int iteration = 3, float spread = 0, int rtrate = 1, Action callback = null)
        {
            // Same camera check and on-demand CaptureScreenImage as the blur methods.
            if (cameraTra.gameObject.GetComponent<Camera>() == null)
            {
                Debug.LogErrorFormat("unfind Camera! index={0}", index);
                return;
            }
            var captureScreenImage = cameraTra.gameObject.GetComponent<CaptureScreenImage>();
            if (captureScreenImage == null)
            {
                captureScreenImage = cameraTra.gameObject.AddComponent<CaptureScreenImage>();
            }
            var child = GetChildTransform(index);
            var rawImage = child.GetComponent<RawImage>();
            if (captureScreenImage && rawImage)
            {
                // Parameter order differs from this method's signature: reset comes after rtrate
                // here, and callback is passed last for the capture component to invoke.
                captureScreenImage.EnableCapture(rawImage, iteration, spread, rtrate, reset, callback);
            }
            else
            {
                Debug.LogErrorFormat("unfind CaptureScreenImage:{0} or rawImage:{1}", captureScreenImage != null, rawImage != null);
            }

        }
        
        /// <summary>
        /// 专门用于海外模式 用于截取整个截图 添加水印
        /// </summary>
        /// <param name="index">图片的index</param>
        /// <param name="cameraTra">截图相机 一般为UI相机</param>
        /// <param name="waterSpriteIndex">水印图片的index</param>
        /// <param name="offsetX">水印偏移</param>
        /// <param name="offsetY">水印偏移</param>
        public void SetChildCaptureTexture(int index, Transform cameraTra, int waterSpriteIndex = -1, int offsetX = 0, int offsetY = 0)
        {
            // A missing Camera is logged here but does not stop the method; it still adds
            // CaptureScreenImage and reads its texture.
            if (cameraTra.gameObject.GetComponent<Camera>() == null)
            {
                Debug.LogErrorFormat("unfind Camera! index={0}", index);
            }

            var captureScreenImage = cameraTra.gameObject.GetComponent<CaptureScreenImage>();
            if (captureScreenImage == null)
            {
                captureScreenImage = cameraTra.gameObject.AddComponent<CaptureScreenImage>();
            }

            var child = GetChildTransform(index);
            // The target here is an Image, not a RawImage, because the result is shown through a
            // sprite.
            var image = child.GetComponent<Image>();
            
            if (captureScreenImage && image)
            {
                // Takes the texture already held by the capture component; it does not trigger a
                // new capture.
                var texture = captureScreenImage.GetTextue();
                // -1 means no watermark. With an index, the sprite is looked up on the nearest
                // VELNOZOWindowLua above the image; if there is none, the plain capture is shown.
                if (waterSpriteIndex != -1)
                {
                    var velnoZoWindowLua = image.GetComponentInParent<VELNOZOWindowLua>();
                    if (velnoZoWindowLua != null)
                    {
                        Sprite sprite = velnoZoWindowLua.GetPrefabSprite((uint)waterSpriteIndex);
                        texture = captureScreenImage.AddWaterMark(sprite.texture, offsetX, offsetY);
                    }
                    
                    // The sprite spans the whole texture with its pivot at the bottom-left corner
                    // (Vector2.zero) and is set as overrideSprite, which shows it without
                    // replacing the Image's own sprite.
                    image.overrideSprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), Vector2.zero);
                    return;
                }
                image.overrideSprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), Vector2.zero);
            }

            else
            {
                Debug.LogErrorFormat("unfind CaptureScreenImage:{0}", captureScreenImage != null);
            }
        }
        /// <summary>
        /// 将图片保存到本地
        /// </summary>
        /// <param name="index"></param>
        /// <param name="savePath"></param>
        public void SaveTextue(int index, string savePath)
        {
            // Saves whatever texture the Image currently displays, e.g. the sprite set by
            // SetChildCaptureTexture or CroppingTexture.
            var child = GetChildTransform(index);
            var image = child.GetComponent<Image>();
            
            // mainTexture is cast to Texture2D; EncodeToPNG then produces the PNG bytes written to
            // savePath through FileHelper.SaveBytes.
            var texture = image.mainTexture as Texture2D;
            var bytes = texture.EncodeToPNG();
            FileSystem.FileHelper.SaveBytes(savePath, bytes);
        }
        
        
        /// <summary>
        /// 裁切图片 用于海外模式 裁切成需要分享的大小 需先截取整图 并在这前SetChildCaptureTexture
        /// </summary>
        /// <param name="outImageIndex">图片的index</param>
        /// <param name="cameraTra">截图相机 一般为UI相机</param>
        /// <param name="leftDownPointIndex">固定裁切界面的左下角锚定点用于分享图片的左下角固定</param> 
        /// <param name="callback">完成回调</param>
        [APILevel(24, "2023-11-27 使用已截图相机生成并裁剪Image")]
        public void CroppingTexture(int outImageIndex, Transform cameraTra, int leftDownPointIndex = -1, Action callback = null)
        {
            // Sizes the crop in screen pixels from the on-screen size of the Image at
            // outImageIndex.
            var outImageWidget = GetChildTransform(outImageIndex);
            RectTransform outImageRecTran = outImageWidget.GetComponent<RectTransform>();
            
            //第一步: 首先要知道界面缩放的比例
            float currentWidth = Screen.width;
            // ratio converts canvas units to screen pixels; e.g. Screen.width 2160 against a
            // canvas width of 1080 gives 2.
            Vector2 currentSizeDelta = VELNOZOManager.Instance.defaultCanvas.rectTransform().sizeDelta;
            float ratio = currentWidth / currentSizeDelta.x;
            
            // Width and height include the Image's local scale; e.g. a 500x300 rect at scale 1 and
            // ratio 2 gives a 1000x600 pixel crop.
            int width = (int)Math.Round(outImageRecTran.rect.width * outImageRecTran.localScale.x * ratio);
            int height = (int)Math.Round(outImageRecTran.rect.height * outImageRecTran.localScale.y * ratio);

            // A missing Camera is only logged; the crop still runs on the component's stored
            // capture.
            if (cameraTra.gameObject.GetComponent<Camera>() == null)
            {
                Debug.LogErrorFormat("unfind Camera! index={0}", outImageIndex);
            }

            var captureScreenImage = cameraTra.gameObject.GetComponent<CaptureScreenImage>();
            if (captureScreenImage == null)
            {
                captureScreenImage = cameraTra.gameObject.AddComponent<CaptureScreenImage>();
            }

            var child = GetChildTransform(outImageIndex);
            var image = child.GetComponent<Image>();
            
            if (captureScreenImage && image)
            {
                Texture2D texture;
                Sprite sprite;
                // With an anchor index the crop's bottom-left follows that child's screen
                // position; with -1 it starts at pixel (0, 0).
                if (leftDownPointIndex != -1)
                {
                    var pointWidget = GetChildTransform(leftDownPointIndex);
                    RectTransform pointRecTran = pointWidget.GetComponent<RectTransform>();
                    // Projects the anchor's world position to screen pixels through the manager's
                    // UI camera.
                    Vector2 screenPosition = RectTransformUtility.WorldToScreenPoint(VELNOZOManager.Instance.UICamera, pointRecTran.position);
                    
                    int bottomLeftX = (int)Math.Round(screenPosition.x);
                    //从屏幕的上扫描
                    float currentHeight = Screen.height;
                    // Shifts y down by half of the difference between Screen.height and 750 *
                    // ratio; e.g. Screen.height 1800, ratio 2 and screen y 400 give 400 - (1800 -
                    // 1500) / 2 = 250.
                    int bottomLeftY = (int)Math.Round(screenPosition.y - (currentHeight - 750 * ratio) / 2) ;
                    
                    texture = captureScreenImage.CroppingTexture(width, height, bottomLeftX, bottomLeftY);
                }
                else
                {
                    texture = captureScreenImage.CroppingTexture(width, height, 0, 0);
                }

                // Same full-texture, bottom-left-pivot sprite as SetChildCaptureTexture, shown
                // through overrideSprite.
                sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), Vector2.zero);
                
                image.overrideSprite = sprite;
                
                // The callback runs synchronously, after the cropped sprite is already on the
                // Image.
                if (callback != null)
                {
                    callback();
                }
            }
            else
            {
                Debug.LogErrorFormat("unfind CaptureScreenImage:{0}", captureScreenImage != null);
            }
        }
        
        
        /// <summary>
        /// 战斗画面渲染到UI图片上回调
        /// </summary>
        [APILevel(26, "2023-12-18 战斗场景渲染到指定的图片上去")]
        public void SetChildFightRenderToImage(int index, bool enable, int width, int height, int canvasIndex)
        {
            // Routes the fight camera's render texture to the RawImage on the resolved child.
            var child = GetChildTransform(index);
            var rawImage = child.GetComponent<RawImage>();

            if (rawImage != null)
            {
                // width, height and canvasIndex are forwarded as given; enable decides whether
                // rendering into the RawImage starts or stops.
                SharedSingletonBehaviour<FightManager>.Instance.fightCamera.EnableRenderTexture(enable, width, height, rawImage, canvasIndex);
            }
            else
            {
                // Without a RawImage target the render texture is switched off, with a null image
                // and canvasIndex -1, whatever enable asked for.
                SharedSingletonBehaviour<FightManager>.Instance.fightCamera.EnableRenderTexture(false, width, height, null, -1);
            }
        }

        /// <summary>
        /// 某个index下的ComboScrollView组件是否正在展开
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public bool GetChildComboScrollViewIsExpending(int index)
        {
            // The combo helpers below all resolve the child by index, take its
            // VELNOZOComboScrollView and forward to it; index -1 targets this widget.
            var widget = GetChildTransform(index);
            VELNOZOComboScrollView scrollView = widget.GetComponent<VELNOZOComboScrollView>();
            return scrollView.IsExpending();
        }

        /// <summary>
        /// 创建grid，自动计算滚动区域大小
        /// </summary>
        /// <param name="index"></param>
        /// <param name="row">子项行数</param>
        /// <param name="colum">子项列数</param>
        /// <param name="setContentZero">没有数据时是否清空content</param>
        public void SetChildComboScrollViewCreateGrids(int index, int row, int colum, bool setContentZero)
        {
            var widget = GetChildTransform(index);
            VELNOZOComboScrollView scrollView = widget.GetComponent<VELNOZOComboScrollView>();
            // row and colum set the grid layout, and setContentZero is passed through for the
            // empty-data case described above.
            scrollView.CreateGridsWithStyle(row, colum, setContentZero);
        }

        /// <summary>
        /// 清除全部grid
        /// </summary>
        /// <param name="index"></param>
        public void SetChildComboScrollViewRemoveAllGrids(int index)
        {
            var widget = GetChildTransform(index);
            VELNOZOComboScrollView scrollView = widget.GetComponent<VELNOZOComboScrollView>();
            scrollView.ReMoveAllGrids();
        }
        
        
        /// <summary>
        /// 测试函数 用来模拟点击mainItem item自身添加的addlistener并不会主动随着点击发生
        /// </summary>
        /// <param name="index"></param>
        /// <param name="mainIndex"></param>
        public void ClickChildComboScrollViewMainItem(int index, int mainIndex)
        {
            var widget = GetChildTransform(index);
            VELNOZOComboScrollView scrollView = widget.GetComponent<VELNOZOComboScrollView>();
            // Simulates a click on the main item at mainIndex inside the scroll view; per the
            // summary above, listeners added directly on the item are not triggered by this.
            scrollView.ClickMainItem(mainIndex);
        }

        /// <summary>
        /// 获取主项item
        /// </summary>
        /// <param name="index"></param>
        /// <param name="mainIndex"></param>
        /// <returns></returns>
        public VELNOZOComboMainItem GetChildComboScrollViewMainItem(int index, int mainIndex)
        {
            var widget = GetChildTransform(index);
            VELNOZOComboScrollView scrollView = widget.GetComponent<VELNOZOComboScrollView>();
            return scrollView.GetMainItem(mainIndex);
        }

        /// <summary>
        /// 设置事件回调
        /// Lua侧 包装了一次回调
        /// </summary>
        /// <param name="index"></param>
        /// <param name="mainItemClickCB">点击主项item回调</param>
        /// <param name="subItemClickCB">点击子项item回调</param>
        /// <param name="onMainItemCreatedCB">主项item初始化回调</param>
        /// <param name="onSubItemCreatedCB">子项item初始化回调</param>
        public void SetChildComboScrollViewActions(int index, OnComboMainItemClickDelegate mainItemClickCB, OnComboSubItemClickDelegate subItemClickCB, OnComboMainItemClickDelegate onMainItemCreatedCB, OnComboSubItemClickDelegate onSubItemCreatedCB, UnityAction<int> onExpandCB)
        {
            var widget = GetChildTransform(index);
            VELNOZOComboScrollView scrollView = widget.GetComponent<VELNOZOComboScrollView>();
            // All five callbacks are handed to the scroll view in one call, replacing whatever the
            // view held before.
            scrollView.SetItemAction(mainItemClickCB, subItemClickCB, onMainItemCreatedCB, onSubItemCreatedCB, onExpandCB);
        }

        /// <summary>
        /// 重新根据数据生成子项列表
        /// </summary>
        /// <param name="index">列表下标</param>
        /// <param name="mainIndex">主项下表</param>
        /// <param name="subItemCount">子项数目</param>
        /// <param name="action">callback</param>
        /// <returns></returns>
        public bool SetChildComboScrollViewRebuildGrids(int index, int mainIndex, int subItemCount, UnityAction action)
        {
            var widget = GetChildTransform(index);
            VELNOZOComboScrollView scrollView = widget.GetComponent<VELNOZOComboScrollView>();
            // Rebuilds the sub-items under main item mainIndex to subItemCount entries; the scroll
            // view's bool result and its use of action are returned and handled by it.
            return scrollView.RebuildSubItemCountVertical(mainIndex, subItemCount, action);
        }

        /// <summary>
        /// 获取所有主项列表
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public List<VELNOZOComboMainItem> GetChildComboScrollViewAllMainItemList(int index)
        {
            var widget = GetChildTransform(index);
            VELNOZOComboScrollView scrollView = widget.GetComponent<VELNOZOComboScrollView>();
            // Returns the list the scroll view gives back for all main items.
            return scrollView.GetAllMainList();
        }

        /// <summary>
        /// 获取所有已经生成的子项列表
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public List<VELNOZOComboSubItem> GetChildComboScrollViewAllSubItemList(int index)
        {
            var widget = GetChildTransform(index);
            VELNOZOComboScrollView scrollView = widget.GetComponent<VELNOZOComboScrollView>();
            return scrollView.GetAllSubList();
        }

        /// <summary>
        /// 获取子项对象
        /// </summary>
        /// <param name="index"></param>
        /// <param name="mainIndex"></param>
        /// <param name="subIndex"></param>
        /// <returns></returns>
        public VELNOZOComboSubItem GetChildComboScrollViewSubItemWidget(int index, int mainIndex, int subIndex)
        {
            var widget = GetChildTransform(index);
            VELNOZOComboScrollView scrollView = widget.GetComponent<VELNOZOComboScrollView>();
            // Looks up one sub-item by its main index and its position under that main item.
            return scrollView.GetSubItemWidget(mainIndex, subIndex);
        }

        /// <summary>
        /// UIScrollViewBase helpers from here on follow the same pattern: resolve the child by
        /// viewIndex, take its UIScrollViewBase and forward the call.
        /// </summary>
        public void SetChildUIBaseScrollClickAction(int viewIndex, OnPointer_VELNOZOBaseItem_Delegate e)
        {
            var widget = GetChildTransform(viewIndex);
            UIScrollViewBase widgetScrollView = widget.GetComponent<UIScrollViewBase>();
            widgetScrollView.SetClickCallback(e);
        }
        public void SetChildUIBaseScrollLongAction(int viewIndex, OnPointer_VELNOZOBaseItem_Delegate e)
        {
            var widget = GetChildTransform(viewIndex);
            UIScrollViewBase widgetScrollView = widget.GetComponent<UIScrollViewBase>();
            widgetScrollView.SetLongTouchClickCallback(e);
        }

        public void SetChildUIBaseScrollBindAction(int viewIndex, OnVELNOZOBaseItem_Bind_Delegate e)
        {
            var widget = GetChildTransform(viewIndex);
            UIScrollViewBase widgetScrollView = widget.GetComponent<UIScrollViewBase>();
            widgetScrollView.SetBindCallback(e);
        }

        public void SetChildUIBaseScrollClearItems(int viewIndex)
        {
            var widget = GetChildTransform(viewIndex);
            UIScrollViewBase widgetScrollView = widget.GetComponent<UIScrollViewBase>();
            widgetScrollView.ClearItems();
        }

        /// <summary>
        /// Stops every coroutine running on the UIScrollViewBase behaviour, not on this widget.
        /// </summary>
        public void SetChildStopAllCoroutines(int viewIndex)
        {
            var widget = GetChildTransform(viewIndex);
            UIScrollViewBase widgetScrollView = widget.GetComponent<UIScrollViewBase>();
            widgetScrollView.StopAllCoroutines();
        }

        /// <summary>
        /// 创建物品列表 dat形式
        ///  {
        ///     [1] = 
        ///         {
        ///             [1] = DataFmt.DataProp(id = , ac = ,dc = ),
        ///             [2] = DataFmt.DataProp(id = , ac = ,dc = ),
        ///             [3] = DataFmt.DataProp(id = , ac = ,dc = ),
        ///         },
        ///     [2] = 
        ///         {
        ///             [1] = DataFmt.DataProp(id = , ac = ,dc = ),
        ///             [2] = DataFmt.DataProp(id = , ac = ,dc = ),
        ///             [3] = DataFmt.DataProp(id = , ac = ,dc = ),
        ///         },
        ///     [3] = 
        ///         {
        ///             [1] = DataFmt.DataProp(id = , ac = ,dc = ),
        ///             [2] = DataFmt.DataProp(id = , ac = ,dc = ),
        ///             [3] = DataFmt.DataProp(id = , ac = ,dc = ),
        ///         },
        ///     [4] = 
        ///         {
        ///             [1] = DataFmt.DataProp(id = , ac = ,dc = ),
        ///             [2] = DataFmt.DataProp(id = , ac = ,dc = ),
        ///             [3] = DataFmt.DataProp(id = , ac = ,dc = ),
        ///         },
        ///     [5] = 
        ///         {
        ///             [1] = DataFmt.DataProp(id = , ac = ,dc = ),
        ///             [2] = DataFmt.DataProp(id = , ac = ,dc = ),
        ///             [3] = DataFmt.DataProp(id = , ac = ,dc = ),
        ///         },
        /// }
        /// </summary>
        public void SetChildUIBaseScrollPropData(int viewIndex, DataProp[] propData)
        {
            // Hands the whole DataProp array to the scroll view to build its items from, in the
            // nested shape shown above.
            var widget = GetChildTransform(viewIndex);
            UIScrollViewBase widgetScrollView = widget.GetComponent<UIScrollViewBase>();
            widgetScrollView.InitItemArray(propData);
        }

        public void SetChildUIBaseScrollReplacePropData(int viewIndex, int startIdx, DataProp[] propData)
        {
            var widget = GetChildTransform(viewIndex);
            UIScrollViewBase widgetScrollView = widget.GetComponent<UIScrollViewBase>();
            // Replaces item data starting at startIdx with the given props.
            widgetScrollView.ReplaceItemArray(startIdx, propData);
        }

        public void SetChildUIBaseScrollData(int viewIndex, int index, int key, object val)
        {
            var widget = GetChildTransform(viewIndex);
            UIScrollViewBase widgetScrollView = widget.GetComponent<UIScrollViewBase>();
            // Updates one field, chosen by key, on the item at index with val.
            widgetScrollView.RefreshItemByKeyValue(index, key, val);
        }
        
        public void SetChildUIBaseScrollRecylePropData(int viewIndex, DataProp propData)
        {
            var widget = GetChildTransform(viewIndex);
            UIScrollViewBase widgetScrollView = widget.GetComponent<UIScrollViewBase>();
            widgetScrollView.SetRecyleData(propData);
        }

        public void SetChildUIBaseScrollClearPropData(int viewIndex, int startIdx, int endIdx)
        {
            var widget = GetChildTransform(viewIndex);
            UIScrollViewBase widgetScrollView = widget.GetComponent<UIScrollViewBase>();
            // Clears stored item data from startIdx to endIdx as the scroll view defines that
            // range.
            widgetScrollView.ClearStoreItemData(startIdx, endIdx);
        }

        public void SetChildUIBaseScrollGridsByNum(int viewIndex, int tNum,int row, int colum, bool setZero)
        {
            var widget = GetChildTransform(viewIndex);
            UIScrollViewBase widgetScrollView = widget.GetComponent<UIScrollViewBase>();
            // tNum is the item count; row, colum and setZero are passed through for the layout.
            widgetScrollView.RefreshGridsWithNum(tNum, row, colum, setZero);
        }

        public VELNOZOBaseItem GetChildUIScrollBaseItemById(int viewIndex, int id)
        {
            var widget = GetChildTransform(viewIndex);
            UIScrollViewBase scrollViewWidget = widget.GetComponent<UIScrollViewBase>();
            // Finds a grid by the item id set through SetID, as opposed to its position in the
            // list.
            return scrollViewWidget.GetGridByItemID(id);
        }

        public VELNOZOBaseItem GetChildUIScrollBaseItemByIndex(int viewIndex, int index)
        {
            var widget = GetChildTransform(viewIndex);
            UIScrollViewBase scrollViewWidget = widget.GetComponent<UIScrollViewBase>();
            return scrollViewWidget.GetGridByIndex(index);
        }

        /// <summary>
        /// itemGrid.DataProp.Key = value 支持递归,刷新页面用
        /// </summary>
        /// <param name="viewIndex"></param>
        /// <param name="index"></param>
        /// <param name="key"></param>
        /// <param name="val"></param>
        public void SetUIScrollViewBaseItemByIndex(int viewIndex, int index, int key, object val)
        {
            var scrollViewWidget = GetChildTransform(viewIndex).GetComponent<UIScrollViewBase>();
            // Per the summary above, sets a keyed value on the item's data, following nested
            // values, and refreshes the view.
            scrollViewWidget.RefreshItemByIdx(index, key, val);
        }

        /// <summary>
        /// itemGrid.预设传参.Key = 预设传参.value; itemGrid.Fresh
        /// </summary>
        /// <param name="index"></param>
        public void SetUIScrollViewBaseItemFresh(int viewIndex, int index)
        {
            var scrollViewWidget = GetChildTransform(viewIndex).GetComponent<UIScrollViewBase>();
            scrollViewWidget.FreshItem(index);
        }

        public void SetUIScrollViewBaseItemFreshById(int viewIndex, int id)
        {
            var scrollViewWidget = GetChildTransform(viewIndex).GetComponent<UIScrollViewBase>();
            scrollViewWidget.FreshItemById(id);
        }

        public void SetUIScrollViewBaseItemFreshByGUID(int viewIndex, long guid)
        {
            var scrollViewWidget = GetChildTransform(viewIndex).GetComponent<UIScrollViewBase>();
            // Refresh by the long guid set through SetGUID, alongside the index and id variants
            // above.
            scrollViewWidget.FreshItemByGUID(guid);
        }

        public void SetUIScrollViewBaseItemProp(int viewIndex, int index, DataProp prop)
        {
            var scrollViewWidget = GetChildTransform(viewIndex).GetComponent<UIScrollViewBase>();
            scrollViewWidget.RefreshItemPropByIdx(index, prop);
        }

        public bool CheckUIScrollViewBaseItemInViewRect(int viewIndex, int index)
        {
            var widget = GetChildTransform(viewIndex);
            UIScrollViewBase widgetScrollView = widget.GetComponent<UIScrollViewBase>();
            // Falls back to UIScrollViewSlow when the child has no UIScrollViewBase, so the same
            // call serves both scroll view types.
            if (widgetScrollView == null)
            {
                return widget.GetComponent<UIScrollViewSlow>().IsInRect(index);
            }
            else
            {
                return widgetScrollView.IsInRect(index);
            }
        }

        public void SetUIScrollViewBaseBtnClickAction(int viewIndex, int btnIdx, OnPointer_VELNOZOBaseItem_Delegate action)
        {
            var widget = GetChildTransform(viewIndex);
            UIScrollViewBase widgetScrollView = widget.GetComponent<UIScrollViewBase>();
            // Same base-then-slow fallback as CheckUIScrollViewBaseItemInViewRect, for binding a
            // button action inside the items.
            if (widgetScrollView == null)
            {
                widget.GetComponent<UIScrollViewSlow>().SetChildButtonClickAction(btnIdx, action);
            }
            else
            {
                widgetScrollView.SetChildButtonClickAction(btnIdx, action);
            }
        }

        public void SetUIScrollViewBaseItemAction(int viewIndex, UnityAction<int> createAction, OnPointer_VELNOZOBaseItem_Delegate freshAction)
        {
            var widget = GetChildTransform(viewIndex);
            UIScrollViewBase widgetScrollView = widget.GetComponent<UIScrollViewBase>();
            // createAction receives an int and freshAction a base item; both are registered on the
            // scroll view in one call.
            widgetScrollView.AddItemCallback(createAction, freshAction);
        }

        /// <summary>
        /// 根据 SetChildUIBaseScrollAction 重新初始化对应位置的items
        /// viewIndex是滚动列表显示在rawimage和scrollrect的序号
        /// </summary>
        public void SetUIScrollViewBaseJumpItem(int viewIndex, int jumpIndex)
        {
            var widget = GetChildTransform(viewIndex);
            UIScrollViewBase widgetScrollView = widget.GetComponent<UIScrollViewBase>();
            // Jumps the list to jumpIndex; the LockX and LockY variants below forward to the
            // matching scroll view methods.
            widgetScrollView.Jump(jumpIndex);
        }

        public void SetUIScrollViewBaseJumpToLockX(int viewIndex, int jumpIndex)
        {
            var widget = GetChildTransform(viewIndex);
            UIScrollViewBase widgetScrollView = widget.GetComponent<UIScrollViewBase>();
            widgetScrollView.JumpToLockX(jumpIndex);
        }

        public void SetUIScrollViewBaseJumpToLockY(int viewIndex, int jumpIndex)
        {
            var widget = GetChildTransform(viewIndex);
            UIScrollViewBase widgetScrollView = widget.GetComponent<UIScrollViewBase>();
            widgetScrollView.JumpToLockY(jumpIndex);
        }
        
        public bool GetUIScrollViewBaseCheckInShow(int viewIndex, int index)
        {
            var widget = GetChildTransform(viewIndex);
            UIScrollViewBase widgetScrollView = widget.GetComponent<UIScrollViewBase>();
            return widgetScrollView.CheckInShow(index);
        }

        public void SetBaseItemChildID(int index, int id)
        {
            var child = GetChildTransform(index);
            // The base item setters read VELNOZOBaseItem from the resolved child itself, not from
            // its descendants as GetChildImage and GetChildText do.
            var item = child.gameObject.GetComponent<VELNOZOBaseItem>();
            item.SetID(id);
        }

        public void SetBaseItemChildGUID(int index, long guid)
        {
            var child = GetChildTransform(index);
            var item = child.gameObject.GetComponent<VELNOZOBaseItem>();
            item.SetGUID(guid);
        }

        public void SetBaseItemChildIndex(int index, int idx)
        {
            var child = GetChildTransform(index);
            var item = child.gameObject.GetComponent<VELNOZOBaseItem>();
            item.SetIndex(idx);
        }

        public void SetBaseItemChildAttach(int index, string attach)
        {
            var child = GetChildTransform(index);
            var item = child.gameObject.GetComponent<VELNOZOBaseItem>();
            item.SetAttach(attach);
        }

        /// <summary>
        /// Registers the click handler on the base item; SetBaseItemLongTouchEvent below does the
        /// same for long presses.
        /// </summary>
        public void SetBaseItemClickEvent(int index, OnPointer_VELNOZOBaseItem_Delegate action)
        {
            var child = GetChildTransform(index);
            var item = child.gameObject.GetComponent<VELNOZOBaseItem>();
            item.SetClickEvent(action);
        }
        
        public void SetBaseItemLongTouchEvent(int index, OnPointer_VELNOZOBaseItem_Delegate longAction)
        {
            var child = GetChildTransform(index);
            var item = child.gameObject.GetComponent<VELNOZOBaseItem>();
            item.SetLongTouchEvent(longAction);
        }

        public VELNOZOBaseItem GetChildVELNOZOBaseItem(int index)
        {
            var child = GetChildTransform(index);
            // Returns the VELNOZOBaseItem on the child itself, or null when that child has none.
            return child.GetComponent<VELNOZOBaseItem>();
        }

        /// <summary>
        /// The slow-scroll helpers address UIScrollViewSlow directly and have no fallback to
        /// UIScrollViewBase.
        /// </summary>
        public void SetChildSlowScrollClickAction(int viewIndex, OnPointer_VELNOZOBaseItem_Delegate e)
        {
            var widget = GetChildTransform(viewIndex);
            UIScrollViewSlow widgetScrollView = widget.GetComponent<UIScrollViewSlow>();
            widgetScrollView.SetClickCallback(e);
        }
        public void SetChildSlowScrollLongAction(int viewIndex, OnPointer_VELNOZOBaseItem_Delegate e)
        {
            var widget = GetChildTransform(viewIndex);
            UIScrollViewSlow widgetScrollView = widget.GetComponent<UIScrollViewSlow>();
            widgetScrollView.SetLongTouchClickCallback(e);
        }
        
        public void RefreshSlowScrollAllItems(int viewIndex)
        {
            var widget = GetChildTransform(viewIndex);
            UIScrollViewSlow widgetScrollView = widget.GetComponent<UIScrollViewSlow>();
            // Asks the slow scroll view to refresh every item it holds.
            widgetScrollView.RefreshAllItem();
        }
    }
}
