/*
 * Gives script code (it takes LuaFunction callbacks, and the class is a Lua table receiver) an
 * index-based way to drive the UI under this widget. Nearly every method resolves a child through
 * GetChildTransform(index), fetches one component from it, and then sets a property, assigns a
 * callback or forwards a call. Coordinate helpers go through the UI camera held by VELNOZOManager,
 * or through the tilemap camera. The button, click-handler and pointer binders share one field,
 * m_ButtonSoundID, which ButtonPlaySound reads when an event fires, and several binders treat a
 * negative index as this widget's own transform. Most methods assume the expected component
 * exists; when GetComponent finds none, the next member access throws.
 */
using Common;
using GameLogic;
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using TMPro;
using LuaInterface;

namespace VELNOZO
{
    public partial class VELNOZOWidgetBase : VELNOZOResourceLoader, Lua.ILuaTableReceiver
    {
        /// <summary>
        /// 设置子节点的UI坐标，通常是用作坐标转换的
        /// </summary>
        /// <param name="index">子节点Index</param>
        /// <param name="pos">屏幕坐标，相对于左下角为原点的</param>
        public void SetChildUIScreenPos(int index, Vector2 pos)
        {
            RectTransform childTrans = GetChildTransform(index) as RectTransform;
            // The screen point is mapped into this widget's own rect, not the child's. It is then
            // written as the child's localPosition, which Unity measures in the child's parent
            // space, so the child lands on the screen point when that parent is this widget's
            // transform.
            RectTransformUtility.ScreenPointToLocalPointInRectangle(transform as RectTransform, pos, VELNOZOManager.Instance.UICamera, out Vector2 tPos);
            // The Vector2 converts to a Vector3 with z set to 0, so any depth offset on the child
            // is cleared.
            childTrans.localPosition = tPos;
        }

        /// <summary>
        /// 获取子节点屏幕坐标转局部坐标
        /// </summary>
        /// <param name="index">子节点Index</param>
        /// <param name="pos">屏幕坐标，相对于左下角为原点的</param>
        public Vector3 GetChildUIScreenPos2Local(int index, Vector2 pos)
        {
            // Unlike SetChildUIScreenPos, the point is mapped into the child's own rect, so the
            // result is relative to the child's pivot. Nothing is moved, and the Vector2 widens to
            // a Vector3 with z = 0.
            RectTransformUtility.ScreenPointToLocalPointInRectangle(GetChildTransform(index) as RectTransform, pos, VELNOZOManager.Instance.UICamera, out Vector2 tPos);
            return tPos;
        }

        /// <summary>
        /// Returns the child's world position as a screen point, through the UI camera by default
        /// or the tilemap camera when useMapCamera is true. The returned z is the distance from
        /// that camera. x and y use the same bottom-left origin that SetChildUIScreenPos accepts,
        /// so the two can be paired to place one element over another.
        /// </summary>
        public Vector3 GetChildUIScreenPos(int index, bool useMapCamera = false)
        {
            var target = GetChildTransform(index);
            if (useMapCamera == false)
            {
                return VELNOZOManager.Instance.UICamera.WorldToScreenPoint(target.position);
            }
            else
            {
                return IsoTilemapGame.MapManager.GetCamera().WorldToScreenPoint(target.position);
            }
        }

        /// <summary>
        /// Type 1 fills world-space corners and type 2 fills corners in the rect's own local space;
        /// any other value returns the four vectors still at zero. Unity writes corners in the
        /// order bottom-left, top-left, top-right, bottom-right.
        /// </summary>
        [APILevel(66, "2024.5.18 王明 获取UI的4个角的坐标")]
        public Vector3[] GetChildRTCorners(int index, int type)
        {
            var target = GetChildTransform(index) as RectTransform;
            Vector3[] tVecs = new Vector3[4];
            switch (type)
            {
                case 1:
                    {
                        target.GetWorldCorners(tVecs);
                        break;
                    }
                case 2:
                    {
                        target.GetLocalCorners(tVecs);
                        break;
                    }
                default: break;
            }
            return tVecs;
        }


        /// <summary>
        /// 设置子节点的UI锚点（相对于父节点的）
        /// </summary>
        /// <param name="index">子节点Index</param>
        /// <param name="min">最低点</param>
        /// <param name="max">最高点</param>

        public void SetChildAnchors(int index, Vector2 min, Vector2 max)
        {
            // Only the anchors change here; pivot and anchoredPosition stay as they are. The
            // five-argument overload further down also sets the pivot and zeroes the position.
            RectTransform childTrans = GetChildTransform(index) as RectTransform;
            childTrans.anchorMin = min;
            childTrans.anchorMax = max;
        }

        // 设置轴心点
        public void SetChildPivot(int index, Vector2 pivot)
        {
            RectTransform childTrans = GetChildTransform(index) as RectTransform;
            // The pivot is the point that position, rotation and scale are measured around, given
            // as a fraction of the rect: (0,0) is bottom-left and (0.5,0.5) is the centre.
            childTrans.pivot = pivot;
        }

        /// <summary>
        /// 设置子节点的UI层级
        /// </summary>
        /// <param name="index">子节点Index</param>
        /// <param name="sibling">子节点层级</param>
        public void SetSibling(int index, int sibling)
        {
            // Sibling order is draw order in uGUI: a higher index draws later and so on top of
            // earlier siblings. The index counts within the child's own parent.
            GetChildTransform(index).GetComponent<RectTransform>().SetSiblingIndex(sibling);
        }

        public void SetAsFirstSibling(int index)
        {
            // Moves the child to index 0, so it draws beneath its siblings.
            GetChildTransform(index).GetComponent<RectTransform>().SetAsFirstSibling();
        }

        public void SetAsLastSibling(int index)
        {
            // Moves the child to the last index, so it draws above its siblings.
            GetChildTransform(index).GetComponent<RectTransform>().SetAsLastSibling();
        }


        public void SetChildText(int index, string text)
        {
            // These setters target the legacy UI Text component. TextMeshPro children need
            // SetChildTMProText or SetChildTMProColor, because GetComponent<Text> returns null for
            // them and the assignment then throws.
            Text lblTxt = GetChildTransform(index).GetComponent<Text>();
            lblTxt.text = text;
        }

        /// <summary>
        /// 设置Overflow上下模式
        /// </summary>
        /// <param name="index">子节点Index</param>
        /// <param name="hwMode">水平模式</param>
        /// <param name="vwMode">垂直模式</param>
        public void SetChildTextOverflow(int index, int hwMode, int vwMode)
        {
            Text lblTxt = GetChildTransform(index).GetComponent<Text>();
            // The ints are cast straight to Unity's enums: horizontal 0 = Wrap, 1 = Overflow;
            // vertical 0 = Truncate, 1 = Overflow. A cast does not validate, so other numbers pass
            // through as undefined enum values.
            lblTxt.horizontalOverflow = (HorizontalWrapMode)hwMode;
            lblTxt.verticalOverflow = (VerticalWrapMode)vwMode;
        }


        /// <summary>
        /// 设置Overflow FontSize
        /// </summary>
        /// <param name="index">子节点Index</param>
        /// <param name="fontSize">字体大小</param>
        public void SetChildTextFontSize(int index, int fontSize)
        {
            Text lblTxt = GetChildTransform(index).GetComponent<Text>();
            lblTxt.fontSize = fontSize;
        }

        /// <summary>
        /// 设置文字颜色
        /// </summary>
        /// <param name="index">子节点Index</param>
        /// <param name="color">颜色</param>
        public void SetTextColor(int index, Color color)
        {
            Text lblTxt = GetChildTransform(index).GetComponent<Text>();
            lblTxt.color = color;
        }

        /// <summary>
        /// 获取文字颜色
        /// </summary>
        /// <param name="index">子节点Index</param>
        public Color GetTextColor(int index)
        {
            Text lblTxt = GetChildTransform(index).GetComponent<Text>();
            return lblTxt.color;
        }

        /// <summary>
        /// 设置文字透明度
        /// </summary>
        /// <param name="index">子节点Index</param>
        /// <param name="alpah">透明度</param>
        public void SetTextAlpha(int index, float alpah)
        {
            Text lblTxt = GetChildTransform(index).GetComponent<Text>();
            // Only alpha is replaced, because r, g and b are copied from the current colour. For
            // example, (1, 0.5, 0, 1) with alpah 0.3 becomes (1, 0.5, 0, 0.3).
            Color lblCol = lblTxt.color;
            lblTxt.color = new Color(lblCol.r, lblCol.g, lblCol.b, alpah);
        }


        /// <summary>
        /// 设置文字行间距
        /// </summary>
        /// <param name="index">子节点Index</param>
        /// <param name="lineSpacing">间距</param>
        [APILevel(350, "设置文本行间距接口")]
        public void SetTextLineSpacing(int index, float lineSpacing)
        {
            Text lblTxt = GetChildTransform(index).GetComponent<Text>();
            // Legacy Text treats lineSpacing as a factor of the font's line height, so 1 is normal
            // spacing and 1.5 adds half a line.
            lblTxt.lineSpacing = lineSpacing;
        }

        public void SetChildOutlineEnabled(int index, bool enabled)
        {
            Outline childOutline = GetChildTransform(index).GetComponent<Outline>();
            // Toggles the Outline effect component without touching its colour or distance;
            // SetChildOutlineColor changes the colour.
            childOutline.enabled = enabled;
        }
        /// <summary>
        /// 设置描边颜色接口
        /// </summary>
        [APILevel(350, "设置描边颜色接口")]
        public void SetChildOutlineColor(int index, Color color)
        {
            Outline childOutline = GetChildTransform(index).GetComponent<Outline>();
            childOutline.effectColor = color;
        }
        public void SetRollNumText(int index, long value)
        {
            Transform transform = GetChildTransform(index);
            transform.GetComponent<RollNumText>().SetValue(value, true);
        }

        [APILevel(110, "设置SpriteRenderer")]
        public void SetChildSpriteRenderer(int index, string spritename, bool native)
        {
            Transform transform = GetChildTransform(index);
            // Sets the sprite by name through the custom VELNOZOSpriteRenderer. The bundle variant
            // below names the asset bundle and asset explicitly and passes null as its last
            // argument.
            VELNOZOSpriteRenderer Renderer = transform.GetComponent<VELNOZOSpriteRenderer>();
            Renderer.SetSprite(spritename, native);
        }

        [APILevel(110, "设置SpriteRendererWithBundle")]
        public void SetChildSpriteRendererWithBundle(int index, string bundle, string asset, bool native)
        {
            Transform transform = GetChildTransform(index);
            VELNOZOSpriteRenderer Renderer = transform.GetComponent<VELNOZOSpriteRenderer>();
            Renderer.SetSprite(bundle, asset, native, null);
        }


        [APILevel(110, "设置SpriteRendererWithBundle")]
        public void SetChildSpriteRendererAlpha(int index, Color color)
        {
            Transform transform = GetChildTransform(index);
            // Despite the name, the whole colour of the plain SpriteRenderer is replaced, so
            // callers must pass the wanted r, g and b along with the alpha. Compare
            // SetChildIconAlpha, which keeps the existing rgb.
            SpriteRenderer image = transform.GetComponent<SpriteRenderer>();
            image.color = color;
        }
        [APILevel(130, "20240826,设置SpriteRenderer")]
        public void SetChildSpriteRendererSortingLayer(int index, string sortingLayerName, int sortingOrder)
        {
            Transform transform = GetChildTransform(index);
            VELNOZOSpriteRenderer Renderer = transform.GetComponent<VELNOZOSpriteRenderer>();
            // Sorting layer name and order decide draw order between world-space sprite renderers;
            // this is separate from the sibling order used by UI graphics.
            Renderer.SetSpriteSortingGroup(sortingLayerName, sortingOrder);
        }



        public void SetChildIcon(int index, string iconname, bool native)
        {
            Transform transform = GetChildTransform(index);
            // A null or empty name clears the Image's override sprite and hides the Image;
            // SetSpriteAtlas below is then still called with that same name.
            if (string.IsNullOrEmpty(iconname))
            {
                Image image = transform.GetComponent<Image>();
                image.overrideSprite = null;
                image.enabled = false;
            }
            // SetSpriteAtlas receives the child's GameObject rather than a component, together
            // with the name and the native flag.
            SetSpriteAtlas(transform.gameObject, iconname, native);
        }

        /// <summary>
        /// 设置子节点图标透明度（图集）
        /// </summary>
        /// <param name="index">子节点Index</param>
        /// <param name="alpah">透明度</param>
        public void SetChildIconAlpha(int index, float alpah)
        {
            // Reads the Graphic base class, so this works on Image, RawImage or Text children
            // alike. rgb stays and only alpha changes.
            Graphic image = GetChildTransform(index).GetComponent<Graphic>();
            Color imageCol = image.color;
            image.color = new Color(imageCol.r, imageCol.g, imageCol.b, alpah);
        }

        /// <summary>
        /// 设置子节点图标填充值（图集）
        /// </summary>
        /// <param name="index">子节点Index</param>
        /// <param name="fillValue">填充值</param>
        public void SetChildIconFillAmount(int index, float fillValue)
        {
            Image image = GetChildTransform(index).GetComponent<Image>();
            // The value only shows when the Image type is Filled. Unity clamps fillAmount into
            // 0–1, so 1.2 is stored as 1.
            image.fillAmount = fillValue;
        }
        public float GetChildIconFillAmount(int index)
        {
            Image image = GetChildTransform(index).GetComponent<Image>();
            return image.fillAmount;
        }
        /// <summary>
        /// 设置子节点图标颜色（图集）
        /// </summary>
        /// <param name="index">子节点Index</param>
        /// <param name="color">颜色</param>
        public void SetChildIconColor(int index, Color color)
        {
            Image image = GetChildTransform(index).GetComponent<Image>();
            // Requires an Image specifically, unlike SetChildColor, which accepts any Graphic.
            image.color = color;
        }

        //设置子节点是否可见
        public void SetChildActive(int index, bool active)
        {
            // SetActive changes only the child's own flag; if an ancestor is inactive, the child
            // stays hidden even after SetActive(true).
            GetChildTransform(index).gameObject.SetActive(active);
        }

        //子节点是否可见
        public bool GetChildActiveSelf(int index)
        {
            // activeSelf reports that own flag, whatever the ancestors' state.
            return GetChildTransform(index).gameObject.activeSelf;
        }

        //子节点是否可见
        public bool GetChildActiveInHierarchy(int index)
        {
            // activeInHierarchy is true only when the child and all its ancestors are active, so
            // it reflects whether the child is actually live.
            return GetChildTransform(index).gameObject.activeInHierarchy;
        }

        //设置节点颜色 节点颜色由Image控制
        public void SetChildColor(int index, Color color)
        {
            // Replaces the full colour on any Graphic. To change only alpha, use SetChildIconAlpha
            // or SetTextAlpha.
            GetChildTransform(index).GetComponent<Graphic>().color = color;
        }

        //设置ProgressBar动画播放
        public void SetProgressBarAni(int index, int val)
        {
            Transform transform = GetChildTransform(index);
            // VELNOZOProgressBarAni is tried first, and VELNOZOProgressBarAniX is used only when
            // the child lacks it. If the child has neither, barX is null and the call throws.
            VELNOZOProgressBarAni bar = transform.GetComponent<VELNOZOProgressBarAni>();

            if (bar == null)
            {
                VELNOZOProgressBarAniX barX = transform.GetComponent<VELNOZOProgressBarAniX>();
                // The X variant needs max and duration explicitly, so the values already stored on
                // it are passed back and only the target changes.
                barX.Animate(val, barX.mMaxValue, barX.Duration);
            }
            else
            {
                bar.Animate(val);
            }
        }


        //设置ProgressBar动画播放
        public void SetProgressBarAniWithTwoParams(int index, int val, int maxVal)
        {
            Transform transform = GetChildTransform(index);
            VELNOZOProgressBarAni bar = transform.GetComponent<VELNOZOProgressBarAni>();
            // This overload has no fallback to VELNOZOProgressBarAniX; it requires
            // VELNOZOProgressBarAni on the child.
            bar.Animate(val, maxVal);
        }

        public void SetProgressBarAniWithThreeParams(int index, int val, int maxVal, float duration)
        {
            Transform transform = GetChildTransform(index);
            VELNOZOProgressBarAni bar = transform.GetComponent<VELNOZOProgressBarAni>();
            // Same lookup order as SetProgressBarAni: the plain component wins and the X variant
            // is the fallback. Here both receive the caller's maximum and duration.
            if (bar == null)
            {
                VELNOZOProgressBarAniX barX = transform.GetComponent<VELNOZOProgressBarAniX>();
                barX.Animate(val, maxVal, duration);
            }
            else
            {
                bar.Animate(val, maxVal, duration);
            }

        }


        //设置ProgressBar动画播放
        public void SetProgressBarAniWithFourParams(int index, int val, int maxVal, float duration, bool reverse)
        {
            Transform transform = GetChildTransform(index);
            // Like the two-argument version, only VELNOZOProgressBarAni is accepted; the reverse
            // flag is passed straight through.
            VELNOZOProgressBarAni bar = transform.gameObject.GetComponent<VELNOZOProgressBarAni>();
            bar.Animate(val, maxVal, duration, reverse);
        }

        //设置ProgressBar动画播放
        public void SetProgressBarAniWithFiveParams(int index, int current, int val, int maxVal, float duration, bool reverse)
        {
            Transform transform = GetChildTransform(index);
            VELNOZOProgressBarAni bar = transform.gameObject.GetComponent<VELNOZOProgressBarAni>();
            // The explicit start value comes first in Animate's argument list, before the target.
            bar.Animate(current, val, maxVal, duration, reverse);
        }


        //设置ProgressBar动画更新回调函数
        public void SetProgressBarAniUpdateAction(int index, UnityEngine.Events.UnityAction<float, float> action)
        {
            Transform transform = GetChildTransform(index);
            // The callback is assigned, not added, so each call replaces the previous update
            // callback on whichever bar type the child carries.
            VELNOZOProgressBarAni bar = transform.GetComponent<VELNOZOProgressBarAni>();

            if (bar == null)
            {
                VELNOZOProgressBarAniX barX = transform.GetComponent<VELNOZOProgressBarAniX>();
                barX.OnAnimateChanged = action;
            }
            else
            {
                bar.OnAnimateChanged = action;
            }

        }

        //设置ProgressBar动画播放完回调函数
        public void SetProgressBarAniFinishAction(int index, UnityEngine.Events.UnityAction<float, float> action)
        {
            Transform transform = GetChildTransform(index);
            // Same replace-by-assignment and same lookup order, for the finish callback.
            VELNOZOProgressBarAni bar = transform.GetComponent<VELNOZOProgressBarAni>();

            if (bar == null)
            {
                VELNOZOProgressBarAniX barX = transform.GetComponent<VELNOZOProgressBarAniX>();
                barX.OnAnimateFinish = action;
            }
            else
            {
                bar.OnAnimateFinish = action;
            }

        }


        //设置ProgressBar动画_定时播放
        public void SetChildProgressOnTime(int index, int current, int target, int max)
        {
            // Max is set first, then Speed as the reciprocal of max (max 60 gives about 0.0167).
            // Next come the start value and the value fed to the progress text, and last the
            // animation toward target. With max 0, the float division yields infinity rather than
            // throwing.
            VELNOZOProgressbarBase progressBar = GetChildTransform(index).gameObject.GetComponent<VELNOZOProgressbarBase>();
            progressBar.Max = max;
            progressBar.Speed = (1.0f / max);
            progressBar.Value = current;
            progressBar.ProgressTextValue = max;
            progressBar.Animate(target, -1f);
        }

        //设置ProgressBar动画播放
        public void SetChildProgress(int index, int val, int max)
        {
            VELNOZOProgressbarBase progressBar = GetChildTransform(index).gameObject.GetComponent<VELNOZOProgressbarBase>();
            // The caller's val/max ratio is rescaled into the bar's own Max and truncated by the
            // cast. For example, val 30, max 120 and bar Max 200 give 0.25 × 200 = 50; val 1, max
            // 3 and bar Max 100 give 33.
            float scale = (float)val / (float)max;
            int progVal = (int)(scale * progressBar.Max);
            progressBar.Animate(progVal, -1f);
        }

        //设置子节点Button是否可点击
        public void SetChildInteractable(int index, bool active)
        {
            // This switches the Button component itself on or off rather than setting
            // interactable. It then grays an ImageEx on the same child when one exists; children
            // without ImageEx keep their current look.
            Button button = GetChildTransform(index).gameObject.GetComponent<Button>();
            ImageEx img = GetChildTransform(index).gameObject.GetComponent<ImageEx>();
            button.enabled = active;
            if (img != null)
            {
                img.SetGray(!active);
            }
        }

        //设置progress的处理函数
        public void SetProgressOnValueChang(int index, VELNOZOProgressbarBase.OnValueChangeDelegate Action)
        {
            VELNOZOProgressbarBase progressBar = GetChildTransform(index).gameObject.GetComponent<VELNOZOProgressbarBase>();
            // Assigns the delegate, replacing any earlier handler on this bar.
            progressBar.OnValueChanged = Action;
        }

        //设置ProgressBar动画播放
        public void SetChildProgressInt64(int index, long val, long max)
        {
            // The long ratio is taken in double, narrowed to float and then scaled into the bar's
            // Max, so values beyond int range still work. For example, val 3,000,000,000 of max
            // 6,000,000,000 on a bar with Max 100 animates to 50.
            double scale = (double)val / (double)max;
            VELNOZOProgressbarBase progressBar = GetChildTransform(index).gameObject.GetComponent<VELNOZOProgressbarBase>();
            int progVal = (int)((float)scale * progressBar.Max);
            progressBar.Animate(progVal, -1f);
        }

        //设置ProgressBar动画播放
        public void SetChildProgressUInt64(int index, ulong val, ulong max)
        {
            // Same steps as the Int64 version, for unsigned values.
            double scale = (double)val / (double)max;
            VELNOZOProgressbarBase progressBar = GetChildTransform(index).gameObject.GetComponent<VELNOZOProgressbarBase>();
            int progVal = (int)((float)scale * progressBar.Max);
            progressBar.Animate(progVal, -1f);
        }

        //设置ProgressBar数值
        public void SetChildProgressValue(int index, int val, int max)
        {
            // Sets Max and Value directly with no animation. Unlike SetChildProgress, the raw val
            // is used, not a ratio scaled into the existing Max.
            VELNOZOProgressbarBase progressBar = GetChildTransform(index).gameObject.GetComponent<VELNOZOProgressbarBase>();
            progressBar.Max = max;
            progressBar.Value = val;
        }

        //设置ProgressBar文本
        public void SetChildProgressText(int index, string text)
        {
            VELNOZOProgressbarBase progressBar = GetChildTransform(index).gameObject.GetComponent<VELNOZOProgressbarBase>();
            progressBar.ProgressText = text;
        }

        public void SetChildUIProgressbar(int index, float currVal, float maxVal, bool withTween = true)
        {
            // UIProgressbarBase is a separate progress type from VELNOZOProgressbarBase and takes
            // float current and maximum values; withTween defaults to true.
            UIProgressbarBase progressbarBase = GetChildTransform(index).GetComponent<UIProgressbarBase>();
            progressbarBase.SetProgress(currVal, maxVal, withTween);
        }



        //设置TextAlignment
        public void SetChildTextAlignment(int index, int textAnchor)
        {
            Text lblTxt = GetChildTransform(index).GetComponent<Text>();
            // Legacy Text is tried first and LinkImageTextEx is the fallback. The int is cast to
            // TextAnchor, numbered row by row from 0 = UpperLeft to 8 = LowerRight, so 3 is
            // MiddleLeft and 4 is MiddleCenter.
            if (lblTxt == null)
            {
                LinkImageTextEx link = GetChildTransform(index).GetComponent<LinkImageTextEx>();
                link.alignment = (TextAnchor)textAnchor;
            }
            else
            {
                lblTxt.alignment = (TextAnchor)textAnchor;
            }
        }


        public void SetChildLinkImageTextBuildFinishAction(int index, UnityEngine.Events.UnityAction action)
        {
            // Prefers LinkImageText; otherwise LinkImageTextEx receives the action through
            // SetBuildFinishAction. SetChildLinkImageExTextBuildFinishAction below reaches a
            // different hook on LinkImageTextEx, SetReBuildFinishAction.
            LinkImageText text = GetChildTransform(index).GetComponent<LinkImageText>();
            if (text == null)
            {
                LinkImageTextEx link = GetChildTransform(index).GetComponent<LinkImageTextEx>();
                link.SetBuildFinishAction(action);
            }
            else
            {
                text.SetBuildFinishAction(action);
            }
        }

        public void SetChildLinkImageExTextBuildFinishAction(int index, UnityEngine.Events.UnityAction action)
        {
            LinkImageTextEx link = GetChildTransform(index).GetComponent<LinkImageTextEx>();
            link.SetReBuildFinishAction(action);
        }

        public void SetChildLinkImageTextResetData(int index)
        {
            // Only LinkImageText is looked up here, with no LinkImageTextEx fallback; the same
            // holds for the multi-line action below.
            LinkImageText link = GetChildTransform(index).GetComponent<LinkImageText>();
            link.ResetData();
        }


        public void SetChildLinkImageTextMultiLineAction(int index, UnityEngine.Events.UnityAction<bool> action)
        {
            LinkImageText link = GetChildTransform(index).GetComponent<LinkImageText>();
            link.SetMulitLineAction(action);
        }

        public void SetChildLinkImageTextClickAction(int index, UnityEngine.Events.UnityAction action)
        {
            // Same lookup as the build-finish setter: LinkImageText first, LinkImageTextEx as the
            // fallback.
            LinkImageText text = GetChildTransform(index).GetComponent<LinkImageText>();
            if (text == null)
            {
                LinkImageTextEx link = GetChildTransform(index).GetComponent<LinkImageTextEx>();
                link.SetItemClick(action);
            }
            else
            {
                text.SetItemClick(action);
            }
        }

        public void SetChildTMProText (int index,string txt)
        {
            // TMP_Text is the base of both the world-space TextMeshPro and the UI TextMeshProUGUI
            // components, so either kind of child works here and in the colour setter below.
            TMP_Text lblTxt = GetChildTransform(index).GetComponent<TMP_Text>();
            lblTxt.text = txt;
        }
        public void SetChildTMProColor(int index, Color resColor)
        {
            TMP_Text lblTxt = GetChildTransform(index).GetComponent<TMP_Text>();
            lblTxt.color = resColor;
        }

        //播放声音
        public int PlayAudioSource(int index,int soundId, float volumeWeight
            = 1, bool loop = false, float loopInterval = 0, int priority = 0, float minDistance = 1, float maxDistance = 500, int rolloffMode = 1)
        {
            // The child's SoundAudioSource is initialised on every call and then handed to the
            // shared AudioMixerManager, which plays soundId through it. The int from PlaySource is
            // returned unchanged, and the volume, loop, priority, distance and rolloff arguments
            // are forwarded as given.
            GameCore.SoundAudioSource AS =GetChildTransform(index).GetComponent<GameCore.SoundAudioSource>();
            AS.Init(true);
            return SharedSingletonBehaviour<GameCore.AudioMixerManager>.Instance.PlaySource(AS, soundId, volumeWeight,  loop,  loopInterval,  priority,  minDistance, maxDistance, rolloffMode);
        }



        //播放继续声音
        public void PlayAudioSource(int index)
        {
            // This overload bypasses the mixer manager and acts on the child's plain AudioSource.
            // AudioSource.Play starts the clip from its beginning, so resuming after
            // PauseAudioSource needs ContinueAudioSource instead.
            GetChildTransform(index).GetComponent<AudioSource>().Play();
        }

        //停止播放声音
        public void StopAudioSource(int index)
        {
            // Stop ends playback without keeping the position, unlike PauseAudioSource.
            GetChildTransform(index).GetComponent<AudioSource>().Stop();
        }

        //暂停播放声音
        public void PauseAudioSource(int index)
        {
            GetChildTransform(index).GetComponent<AudioSource>().Pause();
        }

        //播放继续声音
        public void ContinueAudioSource(int index)
        {
            GetChildTransform(index).GetComponent<AudioSource>().UnPause();
        }

        //设置声音音量
        public void SetAudioSourceVolume(int index, float volume)
        {
            GetChildTransform(index).GetComponent<AudioSource>().volume = volume;
        }

        //设置声音静音
        public void SetAudioSourceMute(int index, bool mute)
        {
            // Mute silences output while playback and the stored volume carry on.
            GetChildTransform(index).GetComponent<AudioSource>().mute = mute;
        }

        private void ButtonPlaySound()
        {
            // m_ButtonSoundID is read when the event fires, not when the listener was added, and
            // one field is shared by every binder in this class. So all controls bound here play
            // whichever ID was stored last. Binding with soundID 0 adds no listener and leaves the
            // field as it was.
            if (m_ButtonSoundID != 0)
            {
                SharedSingletonBehaviour<GameCore.AudioMixerManager>.Instance.Play(m_ButtonSoundID, 1f, false, 0f, 0, 0f, false, null);
            }
        }

        //设置子节点点击回调 最好还是自己写OnButtonClick吧
        public virtual void SetChildButtonClick(int index, UnityEngine.Events.UnityAction action, bool removeAllListeners = true,
            int soundID = 100)
        {
            Button btnComp;
            // A negative index means this widget's own Button, found through m_ThisRectTransform,
            // so a widget that is itself a button needs no child index.
            if (index >= 0)
            {
                btnComp = GetChildTransform(index).GetComponent<Button>();
            }
            else
            {
                btnComp = m_ThisRectTransform.GetComponent<Button>();
            }

            // When removeAllListeners is true, every listener added at runtime is cleared,
            // including a sound listener from an earlier call. When it is false, the new action
            // and another sound listener are appended to the old ones.
            if (removeAllListeners)
            {
                btnComp.onClick.RemoveAllListeners();
            }
            // The action is added before the sound listener, so it is invoked first.
            if (action != null)
            {
                btnComp.onClick.AddListener(action);
            }

            // soundID defaults to 100 here, while the down, up, enter and exit binders default to
            // 0 and stay silent unless an ID is passed.
            if (soundID != 0)
            {
                m_ButtonSoundID = soundID;
                btnComp.onClick.AddListener(ButtonPlaySound);
            }

        }

        public void SetChildButtonSelect(int index)
        {
            Button button = GetChildTransform(index).GetComponent<Button>();
            // Makes this button the EventSystem's selected object, the starting point for keyboard
            // or gamepad navigation.
            button.Select();
        }

        public void SetChildLongTouch(int index, int id, float time, Action<int> callback)
        {
            VELNOZOLongTouch lt = GetChildTransform(index).GetComponent<VELNOZOLongTouch>();
            lt.SetTouch(id, time, callback);
        }

        public void SetChildLongPress(int index, int id, Action<int> callback, Action<int> fnBack)
        {
            VELNOZOLongPress lt = GetChildTransform(index).GetComponent<VELNOZOLongPress>();
            lt.InitPress(id, callback, fnBack);
        }

        public void SetChildLongPressStop(int index)
        {
            VELNOZOLongPress lt = GetChildTransform(index).GetComponent<VELNOZOLongPress>();
            lt.ErrorStop();
        }

        //设置子节点点击回调
        public void SetChildButtonClickWithID(int index, LuaFunction func, int id, bool removeAllListeners = true,
            int soundID = 100)
        {
            // Unlike SetChildButtonClick, there is no negative-index path; the button always comes
            // from a child.
            Button btnComp = GetChildTransform(index).GetComponent<Button>();
            if (removeAllListeners)
            {
                btnComp.onClick.RemoveAllListeners();
            }
            if (func != null)
            {
                // The lambda captures id, so buttons bound with the same Lua function each report
                // their own id when clicked.
                btnComp.onClick.AddListener(() =>
                {
                    func.Call(id);
                });
            }

            if (soundID != 0)
            {
                m_ButtonSoundID = soundID;
                btnComp.onClick.AddListener(ButtonPlaySound);
            }
        }

        //设置子节点点击回调
        public void SetChildButtonClickDown(int index, UnityEngine.Events.UnityAction action, bool removeAllListeners = true, int soundID = 0)
        {
            // Down events come from a VELNOZOClickHandler rather than a Button. Clearing, null
            // action and sound follow the same rules as SetChildButtonClick.
            VELNOZOClickHandler ch = GetChildTransform(index).GetComponent<VELNOZOClickHandler>();
            if (removeAllListeners)
            {
                ch.OnDownEvent.RemoveAllListeners();
            }
            if (action != null)
            {
                ch.OnDownEvent.AddListener(action);
            }

            if (soundID != 0)
            {
                m_ButtonSoundID = soundID;
                ch.OnDownEvent.AddListener(ButtonPlaySound);
            }
        }

        //设置子节点点击回调
        public void SetChildButtonClickUp(int index, UnityEngine.Events.UnityAction action, bool removeAllListeners = true, int soundID = 0)
        {
            // Same as the down binder, applied to the handler's OnUpEvent.
            VELNOZOClickHandler ch = GetChildTransform(index).GetComponent<VELNOZOClickHandler>();
            if (removeAllListeners)
            {
                ch.OnUpEvent.RemoveAllListeners();
            }
            if (action != null)
            {
                ch.OnUpEvent.AddListener(action);
            }

            if (soundID != 0)
            {
                m_ButtonSoundID = soundID;
                ch.OnUpEvent.AddListener(ButtonPlaySound);
            }
        }

        [APILevel(380, "20250411 陈平")]
        public void SetChildButtonPointEnterEvent(int index,
            UnityEngine.Events.UnityAction action, bool removeAllListeners = true,
            int soundID = 0)
        {
            // Binds to the Button's onEnterPointEvent with the same negative-index, clearing and
            // sound rules as SetChildButtonClick, but silent by default.
            Button btnComp;
            if (index >= 0)
            {
                btnComp = GetChildTransform(index).GetComponent<Button>();
            }
            else
            {
                btnComp = m_ThisRectTransform.GetComponent<Button>();
            }

            if (removeAllListeners)
            {
                btnComp.onEnterPointEvent.RemoveAllListeners();
            }
            if (action != null)
            {
                btnComp.onEnterPointEvent.AddListener(action);
            }

            if (soundID != 0)
            {
                m_ButtonSoundID = soundID;
                btnComp.onEnterPointEvent.AddListener(ButtonPlaySound);
            }

        }

        [APILevel(380, "20250411 陈平")]
        public void SetChildButtonPointExitEvent(int index,
            UnityEngine.Events.UnityAction action, bool removeAllListeners = true,
            int soundID = 0)
        {
            // Mirror of the enter binder, applied to onExitPointEvent.
            Button btnComp;
            if (index >= 0)
            {
                btnComp = GetChildTransform(index).GetComponent<Button>();
            }
            else
            {
                btnComp = m_ThisRectTransform.GetComponent<Button>();
            }

            if (removeAllListeners)
            {
                btnComp.onExitPointEvent.RemoveAllListeners();
            }
            if (action != null)
            {
                btnComp.onExitPointEvent.AddListener(action);
            }

            if (soundID != 0)
            {
                m_ButtonSoundID = soundID;
                btnComp.onExitPointEvent.AddListener(ButtonPlaySound);
            }

        }
        public virtual void SetTouchEvent(UnityEngine.Events.UnityAction<VELNOZOEvent, int, VELNOZOWidgetBase> touchEVT, VELNOZOEvent flags)
        {
            // Flags are tested as bits. If BUTTON_CLICK_EVT is set, the method returns after
            // wiring the button, so any touch flags combined with it are ignored. The click
            // listener is added and never cleared, so repeated calls stack listeners.
            if ((flags & VELNOZOEvent.BUTTON_CLICK_EVT) == VELNOZOEvent.BUTTON_CLICK_EVT)
            {
                // GetComponentInChildren searches this GameObject first and then its descendants,
                // returning the first active Button found.
                var button = this.GetComponentInChildren<UnityEngine.UI.Button>();
                button.onClick.AddListener(() =>
                {
                    touchEVT.Invoke(VELNOZOEvent.BUTTON_CLICK_EVT, 1, this);
                });
                return;
            }

            // Touch callbacks are assigned rather than added, replacing earlier handlers on that
            // TouchEvent. Each one reports 1 and this widget, ignoring the GameObject it receives.
            var evt = this.GetComponentInChildren<TouchEvent>();
            if ((flags & VELNOZOEvent.TOUCH_DOWN_EVT) == VELNOZOEvent.TOUCH_DOWN_EVT)
            {
                evt.OnPressDown = (go) =>
                {
                    touchEVT.Invoke(VELNOZOEvent.TOUCH_DOWN_EVT, 1, this);
                };
            }
            if ((flags & VELNOZOEvent.TOUCH_UP_EVT) == VELNOZOEvent.TOUCH_UP_EVT)
            {
                evt.OnPressUp = (go) =>
                {
                    touchEVT.Invoke(VELNOZOEvent.TOUCH_UP_EVT, 1, this);
                };
            }

            if ((flags & VELNOZOEvent.TOUCH_CLICK_EVT) == VELNOZOEvent.TOUCH_CLICK_EVT)
            {
                evt.OnClickListen = (go) =>
                {
                    touchEVT.Invoke(VELNOZOEvent.TOUCH_CLICK_EVT, 1, this);
                };
            }


        }

        public void SetNameByIndex(int index, string name)
        {
            // A negative index renames this widget's own GameObject instead of a child.
            if (index < 0)
            {
                this.gameObject.name = name;
            }
            else
            {
                GetChildTransform(index).name = name;
            }
        }

        public void SetChildAnchors(int index, float xAnchors, float yAnchors, float xPivot, float yPivot)
        {
            // Collapses both anchors to one point, sets the pivot and zeroes anchoredPosition, so
            // the child's pivot sits exactly on the anchor. Anchors (1,1) with pivot (1,1) pin its
            // top-right corner to the parent's top-right corner; (0.5,0.5) with (0.5,0.5) centres
            // it.
            RectTransform rt = GetChildTransform(index).GetComponent<RectTransform>();
            rt.anchorMin = new Vector2(xAnchors, yAnchors);
            rt.anchorMax = new Vector2(xAnchors, yAnchors);
            rt.pivot = new Vector2(xPivot, yPivot);
            rt.anchoredPosition = Vector2.zero;
        }

        public void SetChildButtonInteractable(int index, bool flag)
        {
            Button btnComp = GetChildTransform(index).GetComponent<Button>();
            // Sets interactable and leaves the component enabled, whereas SetChildButtonEnable
            // switches the component itself on or off.
            btnComp.interactable = flag;
        }

        public void SetChildButtonEnable(int index, bool flag, bool gray)
        {
            Button btnComp = GetChildTransform(index).GetComponent<Button>();
            // Graying is independent of flag. An ImageEx is grayed through SetGray; failing that,
            // an existing ImageGray is switched on or off; failing both, an ImageGray is added
            // only when gray is true.
            btnComp.enabled = flag;
            ImageEx img = btnComp.GetComponent<ImageEx>();
            if (img)
            {
                img.SetGray(gray);
            }
            else
            {
                ImageGray imagray = btnComp.GetComponent<ImageGray>();
                if (imagray)
                {
                    imagray.enabled = gray;
                }
                else
                {
                    if (gray)
                    {
                        // A freshly added component starts enabled, so the gray applies at once;
                        // later calls find it and only toggle its enabled flag.
                        imagray = btnComp.gameObject.AddComponent<ImageGray>();
                    }
                }
            }
        }

        public void SetChildIconSwitchSlot(int index, VELNOZOSlotItemBase slot)
        {
        }

        public void SwitchChildParent(int index, int parentIndex, bool flag)
        {
            Transform transform = GetChildTransform(index);
            Transform parentTransform = GetChildTransform(parentIndex);
            // With flag true, SetParent keeps the child's world position, rotation and scale. With
            // false, it keeps the local values, so the child moves relative to the new parent.
            transform.transform.SetParent(parentTransform, flag);
        }

        public void SwitchChildParent(int index, Transform parent, bool flag)
        {
            Transform transform = GetChildTransform(index);
            // Same as above, with the new parent passed directly instead of by index.
            transform.transform.SetParent(parent, flag);
        }

        public void LockAutoDestroyByCache(int index, string ab, bool flag)
        {
            CloneGameObjectInterface cgoif = GetChildTransform(index).GetComponent<CloneGameObjectInterface>();
            // The lock goes through the child's CloneGameObjectInterface, keyed by the bundle name
            // ab.
            cgoif.LockAutoDestroy(ab, flag);
        }

        public void DelayDestoryItemsByClonePool(int index, int frameNum)
        {
            CloneGameObjectPool cgbp = GetChildTransform(index).GetComponent<CloneGameObjectPool>();
            cgbp.DelayDestoryCloneItems(frameNum);
        }

        public void CreateCacheItemByClonePool(int index, string ab, string asset, int tNum, int perNum)
        {
            CloneGameObjectPool cgbp = GetChildTransform(index).GetComponent<CloneGameObjectPool>();
            // The pool is the CloneGameObjectPool on the child at index; the bundle name, asset
            // name and both counts are forwarded untouched.
            cgbp.CreateCacheItem(ab, asset, tNum, perNum);
        }


        public void SetLoadFinishActionByClonePool(int index, CloneObjectDelegate action)
        {
            CloneGameObjectPool cgbp = GetChildTransform(index).GetComponent<CloneGameObjectPool>();
            cgbp.SetLoadFinishAction(action);
        }

        public void SetRefreshFinishActionByClonePool(int index, CloneObjectDelegate action)
        {
            CloneGameObjectPool cgbp = GetChildTransform(index).GetComponent<CloneGameObjectPool>();
            cgbp.SetRefreshFinishAction(action);
        }


        public void CreatItemByClonePool(int index, string abName, string assetName, int parentIdx, int order, int xPos, int yPos, string attach, float showDelay, bool loadActive)
        {
            CloneGameObjectPool cgbp = GetChildTransform(index).GetComponent<CloneGameObjectPool>();
            // The parent is resolved by index from this widget, and the integer x and y become a
            // Vector3 with z = 0 before the pool creates the item.
            Transform parentTransform = GetChildTransform(parentIdx);
            cgbp.CreatChildItem(abName, assetName, parentTransform, order, new Vector3(xPos, yPos, 0), attach, showDelay, loadActive);
        }
    }
}
