/*
 * Gives this widget a set of methods that pick a child by integer index with GetChildTransform,
 * look up one component on that child, and forward the arguments to it. They cover particle
 * effects, model capture images, line renderers, dissolve, drag-and-zoom views, UV images, expand
 * UIs, brightness tweens, drawing canvases, simulated depth and perspective, map paths, UI roles,
 * web views and troop displays. Many setters do nothing when the component is missing. Most
 * getters, and several setters, use the component without a check, so the child must already carry
 * it. VELNOZOImage, VELNOZOSimulateDepth, VELNOZOSimulate3D and VELNOZOTouchEvent are added on
 * first use, and the related methods that only look them up must run after the adding call.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using EntitySystem;
using LuaInterface;
using Lua;
using UIMap;
using Common;
using Vuplex.WebView;
namespace VELNOZO
{
    public partial class VELNOZOWidgetBase : VELNOZOResourceLoader, ILuaTableReceiver
    {
        /// <summary>
        /// 设置晃动范围
        /// </summary>
        /// <param name="index"></param>
        /// <param name="range"></param>
        /// <param name="callback"></param>
        public void SetChildScreenRangeShow(int index, Vector4 range, Action<bool> callback)
        {
            // Throws if no VELNOZOScreenRangeShow is attached, unlike the effect setters below,
            // which skip silently.
            GetChildTransform(index).GetComponent<VELNOZOScreenRangeShow>().SetTarget(range, callback);
        }

        /// <summary>
        /// 播放/隐藏子控件特效
        /// </summary>
        /// <param name="index"></param>
        /// <param name="effectID"></param>
        /// <param name="show"></param>
        public void SetChildShowEffect(int index, int effectID, bool show)
        {
            // Does nothing when the child has no VELNOZOEffect, so a script can call this on any
            // child without checking first.
            Transform transform = GetChildTransform(index);
            VELNOZOEffect effect = transform.GetComponent<VELNOZOEffect>();
            if (effect != null)
            {
                if (show)
                {
                    effect.PlayEffect(effectID);
                }
                else
                {
                    effect.StopEffect(effectID);
                }
            }
        }
        
        /// <summary>
        /// 播放/隐藏子控件特效并指定特效播放图层
        /// </summary>
        /// <param name="index"></param>
        /// <param name="effectID"></param>
        /// <param name="sortingLayer"></param>
        /// <param name="sortingOrder"></param>
        /// <param name="show"></param>
        public void SetChildShowEffectEx(int index, int effectID, int sortingLayer, int sortingOrder, bool show)
        {
            Transform transform = GetChildTransform(index);
            VELNOZOEffect effect = transform.GetComponent<VELNOZOEffect>();
            if (effect != null)
            {
                // The sortingLayer argument is a sorting layer unique ID, turned into its name
                // because PlayEffectEx takes a name. The name is computed even when hiding. In
                // that case StopEffect gets only the effect ID, so layer and order play no part.
                string layer = SortingLayer.IDToName(sortingLayer);
               
                if (show){
                    effect.PlayEffectEx(effectID, layer, sortingOrder);
                }
                else
                {
                    effect.StopEffect(effectID);
                }
            }
        }

        /// <summary>
        /// 设置子控件3D形象
        /// </summary>
        /// <param name="index"></param>
        /// <param name="modelId"></param>
        /// <param name="componnets"></param>
        /// <param name="scale"></param> 缩放
        /// <param name="animationID"></param> 动作
        /// <param name="offsetX"></param> 位置x
        /// <param name="offsetY"></param> 位置y 
        /// <param name="headCenter"></param> Head锚点（用于对图片偏移）
        /// <param name="size"></param> 后面图片大小
        /// <param name="isGray"></param>  置灰
        public void SetChildModelCaptureImage(int index, int modelId, int[] componnets, float scale, int animationID, float offsetX, float offsetY, Vector2 headCenter, float size = 1, bool isGray = false)
        {
            // Differs from SetChildModelCaptureImageEx only in always passing false for the cache
            // argument. The gray state is applied after the capture is set, on every call.
            Transform transform = GetChildTransform(index);
            UIModelCache.UIModelCaptureImage captureImage = transform.GetComponent<UIModelCache.UIModelCaptureImage>();
            if (captureImage != null)
            {
                captureImage.SetCaptureImage(modelId , componnets , scale, animationID, offsetX, offsetY, headCenter, size, false);
                captureImage.SetGray(isGray, false);
            }
        }
        
        /// <summary>
        /// VELNOZOModelCaptureImage
        /// SetGray增加更新的过滤条件
        /// </summary>
        /// <param name="index"></param>
        /// <param name="isGray"></param>
        public void SetChildCaptureImageGray(int index, bool isGray)
        {
            // Changes only the gray state and leaves the captured model as it is. A child without
            // UIModelCaptureImage is ignored.
            Transform child = GetChildTransform(index);
            UIModelCache.UIModelCaptureImage captureImage = child.GetComponent<UIModelCache.UIModelCaptureImage>();
            if (captureImage == null)
            {
                return;
            }
            captureImage.SetGray(isGray, false);
        }
        
        /// <summary>
        /// 设置子控件3D形象
        /// </summary>
        /// <param name="index"></param>
        /// <param name="modelId"></param>
        /// <param name="componnets"></param>
        /// <param name="scale"></param> 缩放
        /// <param name="animationID"></param> 动作
        /// <param name="offsetX"></param> 位置x
        /// <param name="offsetY"></param> 位置y 
        /// <param name="headCenter"></param> Head锚点（用于对图片偏移）
        /// <param name="size"></param> 后面图片大小
        /// <param name="isGray"></param>  置灰
        /// <param name="cache">缓存截图</param>  
        [APILevel(27, "可以指定生成的图片是否缓存")]
        public void SetChildModelCaptureImageEx(int index, int modelId, int[] componnets, float scale, int animationID, float offsetX, float offsetY, Vector2 headCenter, float size , bool isGray ,bool cache)
        {
            Transform transform = GetChildTransform(index);
            UIModelCache.UIModelCaptureImage captureImage = transform.GetComponent<UIModelCache.UIModelCaptureImage>();
            if (captureImage != null)
            {
                // cache is passed straight through. size and isGray have no defaults here, so
                // callers must supply all eleven arguments.
                captureImage.SetCaptureImage(modelId , componnets , scale, animationID, offsetX, offsetY, headCenter, size, cache);
                captureImage.SetGray(isGray, false);
            }
        }
        
        /// <summary>
        /// 设置指定模型的图片截图
        /// </summary>
        /// <param name="index"></param>
        /// <param name="icon_head"></param>
        /// <param name="gray"></param>
        /// <param name="native"></param>
        [APILevel(29, "通过UIModel调用图标接口")]
        public void SetChildModelCaptureIcon(int index,string icon_head,bool gray,bool native)
        {
            Transform child = GetChildTransform(index);
            // Requires an existing capture image; the method stops here, before any VELNOZOImage is
            // added.
            UIModelCache.UIModelCaptureImage captureImage = child.GetComponent<UIModelCache.UIModelCaptureImage>();
            if (captureImage == null)
            {
                return;
            }

            // A VELNOZOImage is added on first use, so later calls on the same child reuse it.
            VELNOZOImage image = child.GetComponent<VELNOZOImage>();
            if (image == null)
            {
                image = child.gameObject.AddComponent<VELNOZOImage>();
            }

            // IconImage is assigned before SetIcon runs, so SetIcon is called with the capture
            // image already set, including on a VELNOZOImage that was only just added above.
            image.IconImage = captureImage;
            image.SetIcon(icon_head);
            
            // Native sizing is optional and happens after SetIcon. Gray is applied last, whatever
            // native is.
            if (native)
            {
                captureImage.SetNativeSize();
            }
            
            captureImage.SetGray(gray, false);
        }
        
        /// <summary>
        /// 设置线条渲染器添加的位置
        /// </summary>
        /// <param name="index"></param>
        /// <param name="uiPos"></param>
        public void AddLineRendererPos(int index, Vector2 uiPos)
        {
            // Appends one point, given in UI coordinates, to the child's VELNOZOLineRenderer.
            // Children without one are skipped.
            Transform transform = GetChildTransform(index);
            VELNOZOLineRenderer lineRenderer = transform.GetComponent<VELNOZOLineRenderer>();
            if (lineRenderer != null)
            {
                lineRenderer.AddLinePos(uiPos);
            }
        }

        /// <summary>
        /// 设置线条渲染器修改的位置
        /// </summary>
        /// <param name="index"></param>
        /// <param name="posIndex"></param>
        /// <param name="uiPos"></param>
        public void SetLineRendererPos(int index, int posIndex, Vector2 uiPos)
        {
            // Moves the existing point at posIndex to uiPos. The call is skipped when no
            // VELNOZOLineRenderer is present.
            Transform transform = GetChildTransform(index);
            VELNOZOLineRenderer lineRenderer = transform.GetComponent<VELNOZOLineRenderer>();
            if (lineRenderer != null)
            {
                lineRenderer.SetLinePos(posIndex, uiPos);
            }
        }

        /// <summary>
        /// 除去线条渲染器的位置
        /// </summary>
        /// <param name="index"></param>
        public void RemoveLineRendererPos(int index)
        {
            // Takes no point index. Which point RemoveLinePos drops is decided inside
            // VELNOZOLineRenderer.
            Transform transform = GetChildTransform(index);
            VELNOZOLineRenderer lineRenderer = transform.GetComponent<VELNOZOLineRenderer>();
            if (lineRenderer != null)
            {
                lineRenderer.RemoveLinePos();
            }
        }

        public int GetLineRendererPositionCount(int index)
        {
            // Throws if the child has no VELNOZOLineRenderer, while the other line setters skip
            // silently.
            return GetChildTransform(index).GetComponent<VELNOZOLineRenderer>().GetLineRendererPositionCount();
        }

        public void SetLineRendererPositionCount(int index, int num)
        {
            // Pairs with GetLineRendererPositionCount but, unlike it, accepts a child without the
            // renderer.
            Transform transform = GetChildTransform(index);
            VELNOZOLineRenderer lineRenderer = transform.GetComponent<VELNOZOLineRenderer>();
            if (lineRenderer != null)
            {
                lineRenderer.SetLineRendererPositionCount(num);
            }
        }

        /// <summary>
        /// 设置子控件溶解程度状态
        /// </summary>
        /// <param name="index"></param>
        /// <param name="factor"></param>
        public void SetDissolveFactor(int index, float factor)
        {
            // factor is written straight into UIDissolve.effectFactor, with no clamping on this
            // side.
            Transform transform = GetChildTransform(index);
            Coffee.UIExtensions.UIDissolve uiDissolve = transform.GetComponent<Coffee.UIExtensions.UIDissolve>();
            if (uiDissolve != null)
                uiDissolve.effectFactor = factor;
        }

        /// <summary>
        /// 开启关闭拖拽缩放组件
        /// </summary>
        /// <param name="index"></param>
        /// <param name="enable"></param>
        public void SetChildDragZoomEnable(int index, bool enable)
        {
            // Each drag-zoom setter below follows this pattern: find VELNOZODragZoomView on the
            // child and forward to it, or do nothing when it is absent.
            Transform transform = GetChildTransform(index);
            VELNOZODragZoomView dragZoomView = transform.GetComponent<VELNOZODragZoomView>();
            if (dragZoomView != null)
                dragZoomView.SetEnable(enable);
        }

        /// <summary>
        /// 设置放大缩小的限制
        /// </summary>
        /// <param name="index"></param>
        /// <param name="maxScale"></param>
        /// <param name="minScale"></param>
        public void SetChildZoomLimit(int index, float maxScale, float minScale)
        {
            // The limits are passed to SetZoomLimit in the same max-then-min order they arrive in.
            Transform transform = GetChildTransform(index);
            VELNOZODragZoomView dragZoomView = transform.GetComponent<VELNOZODragZoomView>();
            if (dragZoomView != null)
                dragZoomView.SetZoomLimit(maxScale, minScale);
        }

        /// <summary>
        /// 设置缩放比例
        /// </summary>
        /// <param name="index"></param>
        /// <param name="zoomRate"></param>
        public void SetChildZoomRate(int index, float zoomRate)
        {
            Transform transform = GetChildTransform(index);
            VELNOZODragZoomView dragZoomView = transform.GetComponent<VELNOZODragZoomView>();
            if (dragZoomView != null)
                dragZoomView.SetZoomRate(zoomRate);
        }

        /// <summary>
        /// 设置平滑时间
        /// </summary>
        /// <param name="index"></param>
        /// <param name="smoothTime"></param>
        public void SetChildAutoDragZoomSmoothTime(int index, float smoothTime)
        {
            Transform transform = GetChildTransform(index);
            VELNOZODragZoomView dragZoomView = transform.GetComponent<VELNOZODragZoomView>();
            if (dragZoomView != null)
                dragZoomView.SetSmoothTime(smoothTime);
        }

        /// <summary>
        /// 设置子控件的初始位置
        /// </summary>
        /// <param name="index"></param>
        /// <param name="pos"></param>
        public void SetChildSubOriginalPos(int index, Vector3 pos)
        {
            // Pairs with GetChildSubOriginalPos, which reads from the same VELNOZODragZoomView but
            // without a null check.
            Transform transform = GetChildTransform(index);
            VELNOZODragZoomView dragZoomView = transform.GetComponent<VELNOZODragZoomView>();
            if (dragZoomView != null)
                dragZoomView.SetOriginalPos(pos);
        }

        /// <summary>
        /// 获取子控件的初始位置
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public Vector3 GetChildSubOriginalPos(int index)
        {
            Transform transform = GetChildTransform(index);
            VELNOZODragZoomView dragZoomView = transform.GetComponent<VELNOZODragZoomView>();
            // No null check: the child must carry a VELNOZODragZoomView or this throws.
            return dragZoomView.GetOriginalPos();
        }

        /// <summary>
        /// 获取子控件的初始缩放（整体缩放）
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public float GetChildSubOriginalScale(int index)
        {
            // Like GetChildSubOriginalPos, this uses the component without a null check, so the
            // child must carry a VELNOZODragZoomView.
            Transform transform = GetChildTransform(index);
            VELNOZODragZoomView dragZoomView = transform.GetComponent<VELNOZODragZoomView>();
            return dragZoomView.GetOriginalScale();
        }

        /// <summary>
        /// 设置拖拽缩放组件的回调
        /// </summary>
        /// <param name="index"></param>
        /// <param name="oneFingerDragCallBack"></param>
        /// <param name="twoFingerDragCallBack"></param>
        /// <param name="zoomCallBack"></param>
        public void SetChildDragAndZoomEvent(int index, Action<Vector3, Vector3> oneFingerDragCallBack, Action<Vector3, Vector3> twoFingerDragCallBack, Action<Vector3, Vector3, float, float, float> zoomCallBack)
        {
            // The one-finger, two-finger and zoom callbacks are handed over together in a single
            // SetDragAndZoomEvent call.
            Transform transform = GetChildTransform(index);
            VELNOZODragZoomView dragZoomView = transform.GetComponent<VELNOZODragZoomView>();
            if (dragZoomView != null)
            {
                dragZoomView.SetDragAndZoomEvent(oneFingerDragCallBack, twoFingerDragCallBack, zoomCallBack);
            }
        }

        /// <summary>
        /// Registers start and end callbacks through a separate call from SetChildDragAndZoomEvent,
        /// on the same VELNOZODragZoomView.
        /// </summary>
        [APILevel(12, "2023-7-27 陈甲 添加拖动缩放组件中开始与结束拖拽回调")]
        public void SetChildDragStartAndEndEvent(int index, Action<Vector3> dragStartCallBack, Action<Vector3> dragEndCallBack)
        {
            Transform transform = GetChildTransform(index);
            VELNOZODragZoomView dragZoomView = transform.GetComponent<VELNOZODragZoomView>();
            if (dragZoomView != null)
            {
                dragZoomView.SetDragStartAndEndEvent(dragStartCallBack, dragEndCallBack);
            }
        }

        /// <summary>
        /// 让子物体平移到特定位置（外界可以传进来回调和duration、是否屏蔽点击）
        /// </summary>
        /// <param name="index"></param>
        /// <param name="targetPos"></param>
        /// <param name="callBack"></param>
        public void SubMoveToTargetPos(int index, Vector2 targetPos, float duration = 0.1f, bool disableTouch = false, Action callBack = null)
        {
            // duration defaults to 0.1 and disableTouch to false. The tween, the touch blocking
            // and the timing of callBack are all handled by MoveToTargetPos.
            Transform transform = GetChildTransform(index);
            VELNOZODragZoomView dragZoomView = transform.GetComponent<VELNOZODragZoomView>();
            if (dragZoomView != null)
            {
                dragZoomView.MoveToTargetPos(targetPos, duration, disableTouch, callBack);
            }
        }

        /// <summary>
        /// 让子物体改变缩放为特定值（外界可以传进来回调和duration、是否屏蔽）
        /// </summary>
        /// <param name="index"></param>
        /// <param name="targetScale"></param>
        /// <param name="callBack"></param>
        public void SubZoomToTargetScale(int index, float targetScale, float duration = 0.1f, bool disableTouch = false, Action callBack = null)
        {
            // Uses the same defaults and the same skip-when-missing rule as SubMoveToTargetPos,
            // but targets scale instead of position.
            Transform transform = GetChildTransform(index);
            VELNOZODragZoomView dragZoomView = transform.GetComponent<VELNOZODragZoomView>();
            if (dragZoomView != null)
            {
                dragZoomView.ZoomToTargetScale(targetScale, duration, disableTouch, callBack);
            }
        }

        /// <summary>
        /// 子物体值恢复成原来的
        /// </summary>
        /// <param name="index"></param>
        /// <param name="duration"></param>
        /// <param name="callBack"></param>
        public void RevertSubPosAndScale(int index, float duration = 0.1f, Action callBack = null)
        {
            // Unlike the two methods above, this has no disableTouch option. duration and callBack
            // go to the component's own RevertSubPosAndScale.
            Transform transform = GetChildTransform(index);
            VELNOZODragZoomView dragZoomView = transform.GetComponent<VELNOZODragZoomView>();
            if (dragZoomView != null)
            {
                dragZoomView.RevertSubPosAndScale(duration, callBack);
            }
        }
        
        /// <summary>
        /// flag is forwarded unchanged to SetTwoFingerMoveFlag. A child without VELNOZODragZoomView
        /// is skipped.
        /// </summary>
        [APILevel(290, "2024-11-27 陈乙 添加拖动缩放组件中双指能否控制移动的标志")]
        public void SetChildDragZoomTwoFingerMoveFlag(int index, bool flag)
        {
            Transform transform = GetChildTransform(index);
            VELNOZODragZoomView dragZoomView = transform.GetComponent<VELNOZODragZoomView>();
            if (dragZoomView != null)
            {
                dragZoomView.SetTwoFingerMoveFlag(flag);
            }
        }

        /// <summary>
        /// The three CSGUIUVImage methods use the component without a null check, so the child must
        /// carry a CSGUIUVImage. This one passes frameRate, horizontalAmount, verticalAmount and
        /// frameAmount unchanged to SetFrameSprite.
        /// </summary>
        [APILevel(71,"2024-5-31 陈丙 添加CSGUIUVImage接口")]
        public void SetChildUVImageFrameSprite(int index,int frameRate,int horizontalAmount,int verticalAmount,int frameAmount)
        {
            Transform transform = GetChildTransform(index);
            CSGUIUVImage csguiuvImage = transform.GetComponent<CSGUIUVImage>();
            csguiuvImage.SetFrameSprite(frameRate,horizontalAmount,verticalAmount,frameAmount);
        }
        
        /// <summary>
        /// dire, speed and nativeSize go unchanged to SetScrollSprite on the child's CSGUIUVImage.
        /// </summary>
        [APILevel(71,"2024-5-31 陈丙 添加CSGUIUVImage接口")]
        public void SetChildUVImageScrollSprite(int index,int dire,float speed, bool nativeSize)
        {
            Transform transform = GetChildTransform(index);
            CSGUIUVImage csguiuvImage = transform.GetComponent<CSGUIUVImage>();
            csguiuvImage.SetScrollSprite(dire,speed,nativeSize);
        }
        
        [APILevel(71,"2024-5-31 陈丙 添加CSGUIUVImage接口")]
        public void SetChildUVImagePause(int index)
        {
            Transform transform = GetChildTransform(index);
            CSGUIUVImage csguiuvImage = transform.GetComponent<CSGUIUVImage>();
            csguiuvImage.Pause();
        }
        
        /// <summary>
        /// 生成子物体的拓展UI
        /// </summary>
        /// <param name="index"></param>
        /// <param name="parentIndex">拆解定位组件继承该index的RectTransform</param>
        /// <param name="type"></param>
        /// <param name="callback"></param>
        /// <returns></returns>
        public int SetChildGreateExpandUI(int index, int parentIndex, int type, Action<int> callback)
        {
            // Works on the child's own VELNOZOWidgetBase, so parentIndex is resolved against the
            // child, not this widget.
            Transform transform = GetChildTransform(index);
            VELNOZOWidgetBase widgetBase = transform.GetComponent<VELNOZOWidgetBase>();
            // The returned guid is the handle that SetChildRemoveExpandUI and GetChildExpandUI
            // need, and both must be called with the same child index.
            int guid = widgetBase.GreateExpandUI(parentIndex, type, callback);
            return guid;
        }
        
        [APILevel(215, "2024-10-17 陈丁 为Flua添加新接口")]
        public int SetChildGreateExpandUIEx(int index, int type, Action<int> callback)
        {
            // Calls this widget's own GreateExpandUI, so index serves as the parentIndex and no
            // child widget is looked up. The guid belongs to this widget and pairs with
            // SetChildRemoveExpandUIEx and GetChildExpandUIEx.
            return GreateExpandUI(index, type, callback);
        }

        /// <summary>
        /// 删除子物体的ExpandUI组件
        /// </summary>
        /// <param name="index"></param>
        /// <param name="guid"></param>
        public void SetChildRemoveExpandUI(int index, int guid)
        {
            // The guid is looked up in the child's VELNOZOWidgetBase, so it must come from
            // SetChildGreateExpandUI on the same index, not from the Ex variant.
            Transform transform = GetChildTransform(index);
            VELNOZOWidgetBase widgetBase = transform.GetComponent<VELNOZOWidgetBase>();
            widgetBase.RemoveExpandUI(guid);

        }
        
        [APILevel(215, "2024-10-17 陈丁 为Flua添加新接口")]
        public void SetChildRemoveExpandUIEx(int guid)
        {
            // Removes from this widget's own expand UIs, so it matches guids returned by
            // SetChildGreateExpandUIEx.
            RemoveExpandUI(guid);
        }

        /// <summary>
        /// 获取子物体的ExpandUI组件
        /// </summary>
        /// <param name="index"></param>
        /// <param name="guid"></param>
        /// <returns></returns>
        public VELNOZOWidgetBase GetChildExpandUI(int index, int guid)
        {
            // Resolves guid against the child's VELNOZOWidgetBase, the same place
            // SetChildGreateExpandUI stored it.
            Transform transform = GetChildTransform(index);
            VELNOZOWidgetBase widgetBase = transform.GetComponent<VELNOZOWidgetBase>();
            return widgetBase.GetExpandUIWidgetBase(guid);
        }
        
        [APILevel(215, "2024-10-17 陈丁 为Flua添加新接口")]
        public VELNOZOWidgetBase GetChildExpandUIEx(int guid)
        {
            return GetExpandUIWidgetBase(guid);
        }

        /// <summary>
        /// 开启关闭子物体的UI射线检测
        /// </summary>
        /// <param name="index"></param>
        /// <param name="active"></param>
        public void SetChildGraphicRayCasterActive(int index, bool active)
        {
            // Disabling a GraphicRaycaster stops UI raycasts, and so clicks, from reaching
            // graphics under that canvas. A child without one is left alone.
            Transform transform = GetChildTransform(index);
            GraphicRaycaster graphicRaycaster = transform.GetComponent<GraphicRaycaster>();
            if (graphicRaycaster != null)
                graphicRaycaster.enabled = active;
        }

        /// <summary>
        /// 渐变控制亮度
        /// </summary>
        /// <param name="index"></param>
        /// <param name="brightness"></param>
        /// <param name="duration"></param>
        /// <param name="onComplete"></param>
        public TweenerProxy SetChildDoBrightness(int index, float brightness, float duration, TweenCallback onComplete = null)
        {
            Transform transform = GetChildTransform(index);
            UIBrightness uiBrightness = transform.GetComponent<UIBrightness>();
            // SetBrightness may return null. Then onComplete is invoked at once and null is
            // returned, so callers always get the callback but must check the returned proxy
            // before using it. The child must carry a UIBrightness.
            TweenerProxy tweenerProxy = uiBrightness.SetBrightness(brightness, duration);
            if (tweenerProxy != null)
            {
                tweenerProxy.OnComplete(onComplete);
            }
            else onComplete?.Invoke();
            return tweenerProxy;
        }

        /// <summary>
        /// 获取相似值
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public float GetChildTextureCompareValue(int index)
        {
            // Returns UITextureCompare.Compare() as it is. The child must carry that component.
            Transform transform = GetChildTransform(index);
            UITextureCompare uiTextureCompare = transform.GetComponent<UITextureCompare>();
            return uiTextureCompare.Compare();
        }

        /// <summary>
        /// 清理画布
        /// </summary>
        /// <param name="index"></param>
        public void SetChildDrawBrushClear(int index)
        {
            // GetComponent also matches types derived from DrawBase, and Clear is called on
            // whichever one is found without a null check.
            Transform transform = GetChildTransform(index);
            DrawBase drawBase = transform.GetComponent<DrawBase>();
            drawBase.Clear();
        }

        /// <summary>
        /// 传入贴图信息绘制画布
        /// </summary>
        /// <param name="index"></param>
        /// <param name="assetbundleName"></param>
        /// <param name="assetName"></param>
        /// <param name="pos"></param>
        public void SetChildDrawTexture(int index, string assetbundleName, string assetName, Vector2 pos, float angle, float size)
        {
            // Loading and drawing are both left to UIDrawTexture.LoadAndDrawTexture. pos, angle
            // and size are passed on unchanged.
            Transform transform = GetChildTransform(index);
            UIDrawTexture uiDrawTexture = transform.GetComponent<UIDrawTexture>();
            uiDrawTexture.LoadAndDrawTexture(assetbundleName, assetName, pos, angle, size);
        }

        /// <summary>
        /// 播放dotween动作，比如执行完ppt
        /// </summary>
        /// <param name="index"></param>
        /// <param name="callback"></param>
        public void PlayDoTweenSequence(int index, TweenCallback callback, Vector3 offset)
        {
            // If the child has no DOTweenSequence, nothing runs and callback is never invoked.
            Transform transform = GetChildTransform(index);
            DOTweenSequence dotweenSequence = transform.GetComponent<DOTweenSequence>();
            if (dotweenSequence != null)
                dotweenSequence.InitAnimation(callback, offset);
        }
        
        public void SetCurveAniPlay(int index, float normal, Vector3 startPos, Vector3 endPosOffset, Action action)
        {
            // The arguments go unchanged to UICurveAniComponent.Play. When the component is
            // missing the call is skipped, and action is never called.
            Transform transform = GetChildTransform(index);
            UICurveAniComponent curveAni = transform.GetComponent<UICurveAniComponent>();
            if (curveAni != null)
                curveAni.Play(normal, startPos, endPosOffset, action);
        }

        public void SetChildSimulateDepth(int index, float yValue, int order, float orderR, float scaleR, float updateDis)
        {
            // Adds VELNOZOSimulateDepth on first use, so this must run before
            // SetChildSimulateDepthActiveUpdate on the same child. Repeated calls reuse the
            // component and call SetDepth again.
            Transform transform = GetChildTransform(index);
            VELNOZOSimulateDepth velnozoSimulateDepth = transform.GetComponent<VELNOZOSimulateDepth>();
            if (velnozoSimulateDepth == null)
            {
                velnozoSimulateDepth = transform.gameObject.AddComponent<VELNOZOSimulateDepth>();
            }
            velnozoSimulateDepth.SetDepth(yValue, order, orderR, scaleR, updateDis);
        }

        public void SetChildSimulateDepthActiveUpdate(int index, bool bActive)
        {
            // Does not add the component, so it depends on an earlier SetChildSimulateDepth call
            // for this child.
            Transform transform = GetChildTransform(index);
            VELNOZOSimulateDepth simulateDepth = transform.GetComponent<VELNOZOSimulateDepth>();
            simulateDepth.activeUpdate = bActive;
        }

        [APILevel(12, "2023-7-20 陈戊 添加模拟透视效果接口")]
        public void SetChildSimulate3D(int index, float offset, float scale, int order, float orderR, float scaleR, Vector2 axleR, Transform center)
        {
            // Adds VELNOZOSimulate3D on first use. The other Simulate3D methods below only look it
            // up, so this call has to come first for each child. center is passed through as
            // given.
            Transform transform = GetChildTransform(index);
            VELNOZOSimulate3D velnozoSimulate3D = transform.GetComponent<VELNOZOSimulate3D>();
            if (velnozoSimulate3D == null)
            {
                velnozoSimulate3D = transform.gameObject.AddComponent<VELNOZOSimulate3D>();
            }
            velnozoSimulate3D.Init(offset, scale, order, orderR, scaleR, axleR,center);
        }

        [APILevel(12, "2023-7-20 陈戊 添加模拟透视激活颜色插值")]
        public void SetChildSimulate3DActiveCoverColor(int index, bool active, float ration, Color fcolor, Color tcolor)
        {
            // Uses VELNOZOSimulate3D without a null check. active, ration and the two colors go to
            // ActiveCoverColor.
            Transform transform = GetChildTransform(index);
            VELNOZOSimulate3D simulate3D = transform.GetComponent<VELNOZOSimulate3D>();
            simulate3D.ActiveCoverColor(active,ration, fcolor, tcolor);
        }

        [APILevel(12, "2023-7-20 陈戊 添加模拟透视激活更新接口")]
        public void SetChildSimulate3DActiveUpdate(int index, bool bActive)
        {
            // Writes the public activeUpdate field directly rather than going through a method.
            Transform transform = GetChildTransform(index);
            VELNOZOSimulate3D simulate3D = transform.GetComponent<VELNOZOSimulate3D>();
            simulate3D.activeUpdate = bActive; 
        }

        [APILevel(12, "2023-7-20 陈戊 添加模拟透视获取操作对象组件接口")]
        public Component GetChildSimulateTargetComponent(int index, string name)
        {
            // name is passed to GetSimulateTargetComponent, and its result is returned unchanged.
            Transform transform = GetChildTransform(index);
            VELNOZOSimulate3D simulate3D = transform.GetComponent<VELNOZOSimulate3D>();

            return simulate3D.GetSimulateTargetComponent(name);
        }

        [APILevel(12, "2023-7-22 陈戊 添加模拟透视开启或关闭拖动摆放模式")]
        public void SetChildSimulate3DActiveDragMode(int index, bool bActive, float dragSpeed = 10.0F, float borderOffset = 150.0F, UnityEngine.Camera camera = null)
        {
            Transform transform = GetChildTransform(index);
            VELNOZOSimulate3D simulate = transform.GetComponent<VELNOZOSimulate3D>();
            // bActive chooses OpenDragMode with speed, border offset and camera, or CloseDragMode,
            // which uses none of them. The defaults are 10 and 150, and camera may stay null.
            if (bActive)
            {
                simulate.OpenDragMode(dragSpeed, borderOffset, camera);
            }
            else
            {
                simulate.CloseDragMode();
            }
        }

        [APILevel(12, "2023-7-22 陈戊 添加模拟透视设置拖动区域")]
        public void SetChildSimulate3DDragArea(int index, bool bCheck, Color wcolor = new Color() , float[] areaData = null)
        {
            Transform transform = GetChildTransform(index);
            // This reads VELNOZODragAndCountDepth, not VELNOZOSimulate3D, so the child needs that
            // component as well.
            VELNOZODragAndCountDepth simulate = transform.GetComponent<VELNOZODragAndCountDepth>();
            // wcolor defaults to new Color(), whose channels are all zero, and areaData defaults
            // to null. Both are passed on as they are.
            simulate.SetCheckArea(bCheck, wcolor, areaData);
        }

        [APILevel(12, "2023-7-31 陈戊 设置模拟对象的基础缩放")]
        public void SetChildSimulate3DBaseScale(int index, float scale)
        {
            Transform transform = GetChildTransform(index);
            VELNOZOSimulate3D simulate3D = transform.GetComponent<VELNOZOSimulate3D>();
            // Sets baseScale directly on the child's VELNOZOSimulate3D.
            simulate3D.baseScale = scale;
        }

        public void SetChildClearTween(int index, bool clearChild = false)
        {
            // The child's own TweenerManager is cleared if present. With clearChild, the static
            // ClearChildTween also runs on the child transform, whether or not that manager
            // exists.
            Transform transform = GetChildTransform(index);
            TweenerManager tweenerManager = transform.GetComponent<TweenerManager>();
            if (tweenerManager != null)
                tweenerManager.ClearTween();
            if (clearChild)
                TweenerManager.ClearChildTween(transform);
        }

        public void SetTouchOverUI(int index, Action<bool> callback)
        {
            // Registers callback on the child's TouchOverUI, or does nothing when the child has
            // none.
            Transform transform = GetChildTransform(index);
            TouchOverUI touchOverUI = transform.GetComponent<TouchOverUI>();
            if (touchOverUI != null)
                touchOverUI.SetTarget(callback);
        }

        /// <summary>
        /// 设置uiEntity
        /// </summary>
        /// <param name="index"></param> ui组件的ID
        /// <param name="modelId"></param> 3dentity的ID
        /// <param name="pos"></param>
        /// <param name="scale"></param>
        /// <param name="rotation"></param>
        /// <returns></returns>
        public EntitySystem.Entity SetChildLoadEntityOnUI(int index, int modelId, Vector3 pos, Vector3 scale, Vector3 rotation)
        {
            // The entity is created with a callback that moves every active transform under
            // parent, parent included, onto the UI layer. GetComponentsInChildren without
            // includeInactive skips inactive objects.
            Transform parent = GetChildTransform(index);
            Entity entity = EntityManager.Instance.Add3DEntity(modelId, id =>
            {
                foreach (Transform child in parent.GetComponentsInChildren<Transform>())
                {
                    child.gameObject.layer = LayerMask.NameToLayer("UI");
                }
            });
            // SetParent keeps the world position, but the next three lines overwrite local
            // position, scale and rotation, so the final placement is relative to parent.
            entity.SetParent(parent, true);
            entity.transform.localPosition = pos;
            entity.transform.localScale = scale;
            entity.transform.localEulerAngles = rotation;
            return entity;
        }

        /// <summary>
        /// 获取指定id的节点的本地位置(local position)
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public Vector3 GetChildUIMapNodeLPositionById(int index, int id)
        {
            // Requires a UIMapPathManager and returns the node position in that manager's local
            // space.
            Transform transform = GetChildTransform(index);
            UIMapPathManager uiManager = transform.GetComponent<UIMapPathManager>();
            return uiManager.GetNodeLPositionById(id);
        }

        /// <summary>
        /// 获得描点路径数据
        /// </summary>
        /// <param name="index"></param>
        /// <param name="cId"></param>
        /// <param name="tId"></param>
        /// <returns></returns>
        public Vector3[] GetChildUIMapPathDataToNode(int index, int cId, int tId)
        {
            Transform transform = GetChildTransform(index);
            UIMapPathManager uiManager = transform.GetComponent<UIMapPathManager>();
            // ?.ToArray() turns a null path from GetPathDataToNode into a null result instead of
            // an exception.
            return uiManager.GetPathDataToNode(cId, tId)?.ToArray();
        }

        /// <summary>
        /// 计算描点路径长度
        /// </summary>
        /// <returns></returns>
        public float GetChildUIMapPathLengthByData(int index, int cId, Vector3[] data, int precision)
        {
            // cId, data and precision are passed unchanged, and the length is computed by
            // CountPathLengthByData.
            Transform transform = GetChildTransform(index);
            UIMapPathManager uiManager = transform.GetComponent<UIMapPathManager>();
            return uiManager.CountPathLengthByData(cId, data, precision);
        }

        /// <summary>
        /// 加载指定地图数据，加载完后回调
        /// </summary>
        /// <param name="index"></param>
        /// <param name="id"></param>
        /// <param name="bgType"></param>
        /// <param name="onClick"></param>
        /// <param name="callback"></param>
        public void SetChildLoadUIMapDataById(int index, int id, int bgType, Action<int> onClick, Action<int> callback)
        {
            Transform transform = GetChildTransform(index);
            UIMapPathManager uiManager = transform.GetComponent<UIMapPathManager>();
            // The node click handler is registered before Load is called, and callback goes to
            // Load.
            uiManager.SetNodeClick(onClick);
            uiManager.Load(id, bgType, callback);
        }

        /// <summary>
        /// 获得图标控件
        /// </summary>
        /// <param name="index"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public VELNOZOWidgetBase GetChildUIMapNodeIconWidget(int index, int id)
        {
            // Returns the icon widget that UIMapPathManager holds for node id.
            Transform transform = GetChildTransform(index);
            UIMapPathManager uiManager = transform.GetComponent<UIMapPathManager>();
            return uiManager.GetNodeIconWidget(id);
        }

        /// <summary>
        /// 设置朝向刷新
        /// </summary>
        /// <param name="index"></param>
        /// <param name="bActive"></param>
        public void SetChildUIRoleFreshToward(int index, bool bActive)
        {
            // bActive starts or ends toward updating on the UIRole. The child must carry one.
            Transform transform = GetChildTransform(index);
            UIRole role = transform.GetComponent<UIRole>();
            if (bActive)
                role.BeginSetToward();
            else
                role.EndSetToward();
        }

        /// <summary>
        /// 翻转ui3dEntity
        /// </summary>
        /// <param name="index"></param>
        /// <param name="flip"></param>
        public void SetChildUIRoleFlip(int index, bool flip)
        {
            // Passes flip to UIRole.SetFilp. The child must carry a UIRole.
            Transform transform = GetChildTransform(index);
            UIRole role = transform.GetComponent<UIRole>();
            role.SetFilp(flip);
        }

        /// <summary>
        /// 停止scrollview的惯性滚动
        /// </summary>
        /// <param name="index"></param>
        public void SetChildScrollRectStopMovement(int index)
        {
            Transform transform = GetChildTransform(index);
            // ScrollRect.StopMovement zeroes the scroll velocity, so inertial scrolling ends at
            // once.
            transform.GetComponent<ScrollRect>().StopMovement();
        }
        
        public void SetChildUIWaterWaveDistortPlay(int index, int state, bool loop = true, bool waitPreState = false, float lerp = -1f, UnityEngine.Events.UnityAction onComplete = null)
        {
            // Every argument, the lerp default included, goes unchanged to
            // UIWaterWaveDistort.Play. The child must carry that component.
            Transform transform = GetChildTransform(index);
            transform.GetComponent<UIWaterWaveDistort>().Play(state, loop, waitPreState, lerp, onComplete);
        }

        /// <summary>
        /// 添加lua的点击事件
        /// </summary>
        /// <param name="index"></param>
        /// <param name="onClick"></param>
        /// <param name="onUp"></param>
        /// <param name="onDown"></param>
        /// <param name="onLongTouch"></param>
        public void SetChildUITouchEvent(int index, LuaFunction onClick, LuaFunction onUp = null, LuaFunction onDown = null, LuaFunction onLongTouch = null)
        {
            // Adds VELNOZOTouchEvent on first use. Each call runs Init again with the four Lua
            // functions, and only onClick has no default.
            Transform transform = GetChildTransform(index);
            VELNOZOTouchEvent velnozoTouchEvent = transform.GetComponent<VELNOZOTouchEvent>();
            if (velnozoTouchEvent == null)
            {
                velnozoTouchEvent = transform.gameObject.AddComponent<VELNOZOTouchEvent>();
            }
            velnozoTouchEvent.Init(onClick, onUp, onDown, onLongTouch);
        }

        [APILevel(40, "2024.1.19 陈戊 设置限制移动范围")]
        public void SetChildLimitRange(int index,int model,float left,float right,float top,float bottom)
        {
            // model and the four edges go to SetLimitRangeArgs in left, right, top, bottom order.
            // The child must carry VELNOZOLimitRange.
            Transform transform = GetChildTransform(index);
            VELNOZOLimitRange limit = transform.GetComponent<VELNOZOLimitRange>();
            limit.SetLimitRangeArgs(model,left,right,top,bottom); 
        }

        #region 2D扫掠背景循环
        [APILevel(200, "2024.10.15 陈己 3D背景循环组件")]
        public VELNOZOLoop3DGround GetChildLoop3DGround(int index)
        {
            // Returns the component, or null when the child has none, since Unity's GetComponent
            // returns null in that case.
            Transform transform = GetChildTransform(index);
            return transform.GetComponent<VELNOZOLoop3DGround>();
        }
        #endregion

        #region Vuplex.WebView build in
        [APILevel(220, "2024.10.17 陈庚 获得webView实例")]

        public WebViewPrefab GetChildWebView3D(int index)
        {
            // The three web view getters differ only in the type they look up. Each returns null
            // when the child has no matching component.
            Transform transform = GetChildTransform(index);
            return transform.GetComponent<WebViewPrefab>();
        }
        
        [APILevel(220, "2024.10.17 陈庚 获得webView实例")]
        public CanvasWebViewPrefab GetChildWebView(int index)
        {
            Transform transform = GetChildTransform(index);
            return transform.GetComponent<CanvasWebViewPrefab>();
        }
        
        [APILevel(220, "2024.10.17 陈庚 获得webView实例")]
        public BaseWebViewPrefab GetChildBaseWebView(int index)
        {
            Transform transform = GetChildTransform(index);
            return transform.GetComponent<BaseWebViewPrefab>();
        }
        #endregion
        
        #region 军阵界面
        [APILevel(270, "2024.11.16 军阵界面显示组件")]
        public void SetChildTroop(int index, string troopCfgABName, int maxNum, float progress, Action<int> onFinish)
        {
            // troopCfgABName, maxNum, progress and onFinish go to VELNOZOTroop.ShowTroop. The
            // child must carry that component.
            Transform transform = GetChildTransform(index);
            transform.GetComponent<VELNOZOTroop>().ShowTroop(troopCfgABName, maxNum, progress, onFinish);
        }
        
        [APILevel(270, "2024.11.16 军阵界面显示组件")]
        public void SetChildTroopProgress(int index, float progress)
        {
            Transform transform = GetChildTransform(index);
            // Writes the Progress property on the child's VELNOZOTroop.
            transform.GetComponent<VELNOZOTroop>().Progress = progress;
        }
        #endregion


        #region 废弃及非法接口 (无 语义的的偏移值 没有AuthorInfo 注释统一)

        enum SlotActiveFlag
        {
            eIcon = 0, eCount, eIndex, eQuality, eLock, eUpIcon, eBindIcon, eNewFlag, eGray, eSelect, eSlot, eName, eDrag, eCopy, eNative,
        };

        private List<int> expandUIGuidList = new List<int>();
        private Dictionary<int, VELNOZOImage> m_VELNOZOImageCache = new Dictionary<int, VELNOZOImage>();
        private Dictionary<int, Text> m_TextCache = new Dictionary<int, Text>();
        private Dictionary<int, VELNOZOItemBase> m_ItemCache = new Dictionary<int, VELNOZOItemBase>();

        #endregion
        
    }
}
