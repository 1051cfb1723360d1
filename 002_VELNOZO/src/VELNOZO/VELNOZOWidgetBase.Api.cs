/*
 * Provides calls that each find a child by index through GetChildTransform and pass the work to a
 * component on that child: slow scroll lists, drop-downs and combo boxes, scroll rects, canvases,
 * rect sizing, URL and clip video players, and positions. Most calls look the component up afresh
 * and keep no state of their own, so any needed call order comes from the components themselves.
 * SetPropData takes a batch of packed integer keys and routes each one through SetItemData. Each
 * key carries a property type and a child index, and SetItemData sends it to the matching
 * per-child setter. URL video calls use VideoURLPlayer when the child has one and otherwise
 * VideoURLStreamPlayer.
 */
using System;
using System.Collections.Generic;
using VELNOZO;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

using Lua;

namespace VELNOZO
{
    public partial class VELNOZOWidgetBase
    {
        
        /// <summary>
        /// Sets the callback that the UIScrollViewSlow on child viewIndex uses to bind its items.
        /// As in most calls here, the component is fetched on every call and is assumed to be
        /// present, because no null check is made.
        /// </summary>
        public void SetChildSlowScrollBindAction(int viewIndex, On_VELNOZOBaseItem_Bind_Delegate e)
        {
            var child = GetChildTransform(viewIndex);
            var ss = child.GetComponent<UIScrollViewSlow>();
            ss.SetBindCallback(e);
        }
        
        /// <summary>
        /// Passes an int, so the index overload of RefreshItem is chosen.
        /// FreshChildSlowScrollItemByGUID passes a long to reach the GUID overload instead.
        /// </summary>
        public void FreshChildSlowScrollItem(int viewIndex, int index)
        {
            var child = GetChildTransform(viewIndex);
            var ss = child.GetComponent<UIScrollViewSlow>();
            ss.RefreshItem(index);      
        }
        
        /// <summary>
        /// 通过guid刷新一个项
        /// </summary>
        /// <param name="viewIndex"></param>
        /// <param name="guid"></param>
        public void FreshChildSlowScrollItemByGUID(int viewIndex, long guid)
        {
            var child = GetChildTransform(viewIndex);
            var ss = child.GetComponent<UIScrollViewSlow>();
            ss.RefreshItem(guid);     
        }
        
        /// <summary>
        /// The item count, row and column counts and the setZero flag go unchanged to
        /// RefreshGridsWithNum. Any re-layout or reset they trigger is decided by UIScrollViewSlow.
        /// </summary>
        public void FreshChildSlowScrollGrids(int viewIndex, int tNum, int row, int column, bool setZero)
        {
            var child = GetChildTransform(viewIndex);
            var ss = child.GetComponent<UIScrollViewSlow>();
            ss.RefreshGridsWithNum(tNum, row, column, setZero);
        }
        /// <summary>
        /// Looks the item up by item ID, while GetChildSlowScrollItemByIndex below looks it up by
        /// position. The two take different kinds of number.
        /// </summary>
        public VELNOZOBaseItem GetChildSlowScrollItemById(int viewIndex, int id)
        {
            var child = GetChildTransform(viewIndex);
            var ss = child.GetComponent<UIScrollViewSlow>();
            return ss.GetGridByItemID(id);
        }
        
        public VELNOZOBaseItem GetChildSlowScrollItemByIndex(int viewIndex, int index)
        {
            var child = GetChildTransform(viewIndex);
            var ss = child.GetComponent<UIScrollViewSlow>();
            return ss.GetGridByIndex(index);
        }
        
        public void JumpChildSlowScrollItem(int viewIndex, int index)
        {
            var child = GetChildTransform(viewIndex);
            var ss = child.GetComponent<UIScrollViewSlow>();
            ss.Jump(index);
        }
        public void ClearChildSlowScrollItems(int viewIndex)
        {
            var child = GetChildTransform(viewIndex);
            var ss = child.GetComponent<UIScrollViewSlow>();
            ss.ClearAllItems();
        }

        /// <summary>
        /// Feeds every key/value entry of the DataProp, in enumeration order, to SetItemData. That
        /// method is virtual, so an override in a subclass receives each entry; entries with
        /// non-negative keys are dropped there.
        /// </summary>
        public void SetPropData(Lua.DataProp propData)
        {
            foreach (var prop in propData)
            {
                SetItemData(prop.Key, prop.Value);
            }
        }

        public void SetChildPropData(int index, Lua.DataProp propData)
        {
            var child = GetChildTransform(index);
            // The child must have its own VELNOZOWidgetBase; the data is decoded against that
            // child's children, not this widget's.
            child.gameObject.GetComponent<VELNOZOWidgetBase>().SetPropData(propData);
        }

        /// <summary>
        /// Sends one packed entry to the child's own SetItemData, so the same negative-key rule
        /// applies there. The child must carry a VELNOZOWidgetBase.
        /// </summary>
        public void SetChildItemData(int index, int key, System.Object val)
        {
            var child = GetChildTransform(index);
            child.gameObject.GetComponent<VELNOZOWidgetBase>().SetItemData(key, val);
        }

        /// <summary>
        /// Decodes a packed key. Only negative keys are handled: the three lowest decimal digits
        /// give the child index and the rest gives the DataPropKey type. Example: for key -2005,
        /// -2005 % 1000 = -5, so realIdx is 5, and -2005 / 1000 = -2, so the type is -2. Key -1000
        /// gives child 0 and type -1, while -999 gives type 0.
        /// </summary>
        public virtual void SetItemData(int key, System.Object val)
        {
            // Keys of zero or above return without a log, so such keys mixed into a DataProp pass
            // silently.
            if (key >= 0)
            {
                return;
            }
            int realIdx = Math.Abs(key % 1000);
            // key / 1000 is already integer division, truncating toward zero, so FloorToInt only
            // converts that int back. For negative keys the result is the truncated quotient, not
            // the floor.
            int finalType = Mathf.FloorToInt(key / 1000);


            switch ((DataPropKey)finalType)
            {
                case DataPropKey.eWidgetIcon:
                    // Convert.ToString turns a null value into an empty string. The false argument
                    // goes to SetChildIcon unchanged.
                    string icon = System.Convert.ToString(val);
                    SetChildIcon(realIdx, icon, false);
                    break;
                case DataPropKey.eWidgetActive:
                    // Convert.ToBoolean accepts bools, numbers (non-zero is true) and the strings
                    // true and false. Any other string throws FormatException, which ends the rest
                    // of a SetPropData batch.
                    bool isActive = System.Convert.ToBoolean(val);
                    SetChildActive(realIdx, isActive);
                    break;
                case DataPropKey.eWidgetText:
                    string szText = System.Convert.ToString(val);
                    SetChildText(realIdx, szText);
                    break;
                case DataPropKey.eWidgetQuality:
                    // If the value arrives as a fractional double, Convert.ToInt32 rounds it to
                    // the nearest integer with ties to even, so 2.5 becomes 2.
                    int quality = System.Convert.ToInt32(val);
                    SetChildQulaity(realIdx, quality);
                    break;
                case DataPropKey.eWidgetQualityEx:
                    // The split is decimal, not bitwise. Example: 1203 gives old quality 1203 %
                    // 100 = 3 and new quality 1203 / 100 = 12. SetChildQulaityEx receives the new
                    // quality first and the old one second.
                    int qualityEx = System.Convert.ToInt32(val);
                    // 0-3位:旧品质
                    int oldQuality = qualityEx % 100;
                    // 4-7位:新品质
                    int newQuality = Mathf.FloorToInt(qualityEx / 100);
                    SetChildQulaityEx(realIdx, newQuality, oldQuality);
                    break;
                case DataPropKey.eWidgetIconNative:
                    bool bShow = System.Convert.ToBoolean(val);
                    SetIconNative(realIdx, bShow);
                    break;
                case DataPropKey.eWidgetQualityEffect:
                    int effect = System.Convert.ToInt32(val);
                    SetChildQualityEffect(realIdx, effect);
                    break;
                case DataPropKey.eWidgetGray:
                    bool bGary = System.Convert.ToBoolean(val);
                    SetChildImageExGray(realIdx, bGary);
                    break;
                default:
                    // An unknown type is only logged, so the remaining entries of a SetPropData
                    // batch still run.
                    Debug.LogErrorFormat("unfind unsupport key:{0}", finalType);
                    break;
            }
        }

        #region Common Reuse

        /// <summary>
        /// Returns whatever AddSign returns and passes the child index on as AddSign's first
        /// argument. The VELNOZOCommonItemSign must sit on the child itself, since no null check is
        /// made.
        /// </summary>
        public int SetChildCommonItemSign(int index, int type, Action<int> callback)
        {
            var child = GetChildTransform(index);
            var sign = child.GetComponent<VELNOZOCommonItemSign>();

            return sign.AddSign(index, type, callback);

        }
        #endregion


        #region LoopList
        /// <summary>
        /// These four getters hand back the component itself rather than wrapping its calls, so the
        /// caller drives the list directly. No check is made that the component exists.
        /// </summary>
        [APILevel(13, "UILoopListView by lihua 20230614", null)]
        public UILoopListView GetChildUILoopListView(int index)
        {
            var child = GetChildTransform(index);
            return child.GetComponent<UILoopListView>();
        }
        [APILevel(13, "LoopListView2 by lihua 20230614", null)]
        public SuperScrollView.LoopListView2 GetChildLoopListView2(int index)
        {
            var child = GetChildTransform(index);
            return child.GetComponent<SuperScrollView.LoopListView2>();
        }
        
        [APILevel(59, "UILoopTreeView by lihua 20240419", null)]
        public UILoopTreeView GetChildUILoopTreeView(int index)
        {
            var child = GetChildTransform(index);
            return child.GetComponent<UILoopTreeView>();
        }
        
        /// <summary>
        /// Despite the tree-view name, this returns the child's SuperScrollView.LoopGridView.
        /// </summary>
        [APILevel(59, "LoopListView2 by lihua 20240419", null)]
        public SuperScrollView.LoopGridView GetChildLoopTreeView(int index)
        {
            var child = GetChildTransform(index);
            return child.GetComponent<SuperScrollView.LoopGridView>();
        }

        #endregion

        #region Combox
        /// <summary>
        /// 设置下拉菜单选项变化回调
        /// </summary>
        /// <param name="index">索引</param>
        public void SetChildDropDownChangeAction(int index, UnityAction<int> action)
        {
            // AddListener adds rather than replaces, so each call stacks another handler on
            // onValueChanged and none are removed here. These handlers also fire when
            // SetChildDropDownValue changes the value.
            var child = GetChildTransform(index);
            var drop = child.gameObject.GetComponent<Dropdown>();
            drop.onValueChanged.AddListener(action);
        }
        /// <summary>
        /// 获取DropDown的ItemText的内容
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public string GetChildDropDownItemText(int index)
        {
            var child = GetChildTransform(index);
            var drop = child.gameObject.GetComponent<Dropdown>();
            // Uses the Unity object truth test, so a missing or destroyed itemText yields an empty
            // string instead of an exception. GetChildDropDownCaptionText does the same for the
            // caption.
            if (!drop.itemText)
            {
                return "";
            }
            return drop.itemText.text;
        }

        public string GetChildDropDownCaptionText(int index)
        {
            var child = GetChildTransform(index);
            var drop = child.gameObject.GetComponent<Dropdown>();
            if (!drop.captionText)
            {
                return "";
            }
            return drop.captionText.text;
        }

        public void SetChildDropDownItemText(int index, string txt)
        {
            var child = GetChildTransform(index);
            var drop = child.gameObject.GetComponent<Dropdown>();
            // When the Dropdown has no itemText assigned, the text is dropped without notice.
            if (drop.itemText != null)
            {
                drop.itemText.text = txt;
            }
        }

        public void SetChildDropDownCaptionText(int index, string txt)
        {
            var child = GetChildTransform(index);
            var drop = child.gameObject.GetComponent<Dropdown>();
            if (drop.captionText != null)
            {
                drop.captionText.text = txt;
            }
        }

        /// <summary>
        /// 设置DropDown选择项
        /// </summary>
        /// <param name="index">组件索引</param>
        /// <param name="optionArray">选项列表</param>
        public void SetChildDropDownOption(int index, string[] optionArray)
        {
            // Builds a new list with one text-only entry per string, in array order, and assigns
            // it through the options setter. An empty array therefore leaves the Dropdown with no
            // options.
            var child = GetChildTransform(index);
            var drop = child.gameObject.GetComponent<Dropdown>();
            List<Dropdown.OptionData> options = new List<Dropdown.OptionData>();
            for (int i = 0; i < optionArray.Length; i++)
            {
                var op = optionArray[i];
                options.Add(new Dropdown.OptionData(op, null));
            }
            drop.options = options;
        }
        /// <summary>
        /// 添加一个选项
        /// </summary>
        /// <param name="index">组件索引</param>
        /// <param name="text">选项名</param>
        public void AddChildDropDownOption(int index, string text)
        {
            var child = GetChildTransform(index);
            var drop = child.gameObject.GetComponent<Dropdown>();
            // Appends to the existing options list in place, whereas SetChildDropDownOption
            // assigns a whole new list through the setter.
            drop.options.Add(new Dropdown.OptionData(text, null));
        }
        /// <summary>
        /// 清空所有选项
        /// </summary>
        /// <param name="index">组件索引</param>
        public void SetChildDropDownClearOption(int index)
        {
            var child = GetChildTransform(index);
            var drop = child.gameObject.GetComponent<Dropdown>();
            drop.ClearOptions();
        }
        /// <summary>
        /// 设置选择项
        /// </summary>
        /// <param name="index">组件索引</param>
        /// <param name="val">支持选项索引</param>
        public void SetChildDropDownValue(int index, int val)
        {
            var child = GetChildTransform(index);
            var drop = child.gameObject.GetComponent<Dropdown>();
            // Setting value fires onValueChanged when the value changes. RefreshShownValue then
            // redraws the caption from the selected option.
            drop.value = val;
            drop.RefreshShownValue();
        }

        /// <summary>
        /// 获取当前选项
        /// </summary>
        /// <param name="index">组件索引</param>
        /// <returns>当前选项索引</returns>
        public int GetChildDropDownValue(int index)
        {
            var child = GetChildTransform(index);
            var drop = child.gameObject.GetComponent<Dropdown>();
            return drop.value;
        }

        /// <summary>
        /// 显示下拉列表
        /// </summary>
        /// <param name="index">组件索引</param>
        public void SetChildDropDownShowList(int index)
        {
            var child = GetChildTransform(index);
            var dropdown = child.gameObject.GetComponent<Dropdown>();
            dropdown.Show();
        }
        /// <summary>
        /// 关闭下拉列表
        /// </summary>
        /// <param name="index">组件索引</param>
        public void SetChildDropDownHideList(int index)
        {
            var child = GetChildTransform(index);
            var dropdown = child.gameObject.GetComponent<Dropdown>();
            dropdown.Hide();
        }

        /// <summary>
        /// 获取Item的组件
        /// </summary>
        /// <param name="index">父绑定index</param>
        /// <param name="idx">选项index</param>
        /// <returns></returns>
        public VELNOZOWidgetBase GetChildDropDownItemWidget(int index, int idx)
        {
            var child = GetChildTransform(index);
            // The item, click, submit, cancel, layout and create calls below use the project's
            // UIDropdown component rather than Unity's Dropdown. The child must carry UIDropdown
            // for them.
            var dropdown = child.gameObject.GetComponent<UIDropdown>();
            return dropdown.GetItemWidget(idx);
        }
        /// <summary>
        /// 自定义DropDown的Item事件
        /// </summary>
        /// <param name="index"></param>
        /// <param name="action"></param>
        public void SetChildDropDownClickAction(int index, UnityAction action)
        {
            var child = GetChildTransform(index);
            var dropdown = child.gameObject.GetComponent<UIDropdown>();
            dropdown.SetClickAction(action);
        }

        public void SetChildDropDownSubmitAction(int index, UnityAction action)
        {
            var child = GetChildTransform(index);
            var dropdown = child.gameObject.GetComponent<UIDropdown>();
            dropdown.SetSubmitAction(action);
        }

        public void SetChildDropDownCancelAction(int index, UnityAction action)
        {
            var child = GetChildTransform(index);
            var dropdown = child.gameObject.GetComponent<UIDropdown>();
            dropdown.SetCancelAction(action);
        }

        public void SetChildDropDownLayoutedAction(int index, UnityAction<RectTransform, RectTransform> action)
        {
            var child = GetChildTransform(index);
            var dropdown = child.gameObject.GetComponent<UIDropdown>();
            dropdown.SetLayoutAction(action);
        }

        public void SetChildDropDownCreatedAction(int index, UnityAction action)
        {
            var child = GetChildTransform(index);
            var dropdown = child.gameObject.GetComponent<UIDropdown>();
            dropdown.SetCreateAction(action);
        }

        /// <summary>
        /// Only onChange is required. The click, select-check and show-check callbacks default to
        /// null and are passed to UIComboBox.Init as given.
        /// </summary>
        public void SetChildComboBoxInit(int index, Action<int> onChange, Action<bool> onClick = null, Func<int, bool> onSelectCheck = null, Func<bool> onShowCheck = null)
        {
            var child = GetChildTransform(index);
            var combo = child.gameObject.GetComponent<UIComboBox>();
            combo.Init(onChange, onClick, onSelectCheck, onShowCheck);
        }

        public void SetChildComboBoxOption(int index, int select, string[] optionArray)
        {
            var child = GetChildTransform(index);
            var combo = child.gameObject.GetComponent<UIComboBox>();
            combo.SetOption(select, optionArray);
        }

        public void SetChildComboBoxSelect(int index, int select)
        {
            var child = GetChildTransform(index);
            var combo = child.gameObject.GetComponent<UIComboBox>();
            combo.SetSelect(select);
        }

        /// <summary>
        /// ComboBox 显示 隐藏
        /// 2023-7-29 添加代码控制ComboBox选项显示隐藏
        /// </summary>
        /// <param name="index"></param>
        /// <param name="bShow"></param>
        [APILevel(12, "2023-7-29 赵强 添加代码控制ComboBox选项显示隐藏", null)]
        public void SetChildComboBoxChangeShow(int index, bool bShow)
        {
            var child = GetChildTransform(index);
            var combo = child.gameObject.GetComponent<UIComboBox>();
            combo.ChangeShow(bShow);
        }

        #endregion

        #region UI Drag

        /// <summary>
        /// 设置ScrollRect的Enable属性
        /// </summary>
        /// <param name="index">索引</param>
        /// <param name="flag">启用状态</param>
        public void SetChildScrollRectEnable(int index, bool flag)
        {
            var child = GetChildTransform(index);
            var rect = child.GetComponent<ScrollRect>();
            // A disabled ScrollRect no longer receives drag and scroll events, but its content
            // stays where it is.
            rect.enabled = flag;
        }

        public void SetStopChildScrollRect(int index)
        {
            var child = GetChildTransform(index);
            var rect = child.GetComponent<ScrollRect>();
            // Zeroing velocity cancels the inertia of a scroll that is still gliding after
            // release.
            rect.velocity = Vector2.zero;
        }

        /// <summary>
        /// Normalized positions run from 0 to 1. On the vertical axis 0 is the bottom and 1 the
        /// top; on the horizontal axis 0 is the left end.
        /// </summary>
        public float GetChildScrollRectNormalizedPosition(int index, bool isHorizontal)
        {
            var child = GetChildTransform(index);
            if (isHorizontal)
            {
                return child.GetComponent<ScrollRect>().horizontalNormalizedPosition;
            }
            else
            {
                return child.GetComponent<ScrollRect>().verticalNormalizedPosition;
            }
        }

        /// <summary>
        /// Moves the content at once with no animation. SetChildScrollRectNormalizedPosTo is the
        /// animated form.
        /// </summary>
        public void SetChildScrollRectNormalizedPosition(int index, bool isHorizontal, float value)
        {
            var child = GetChildTransform(index);
            if (isHorizontal)
            {
                child.GetComponent<ScrollRect>().horizontalNormalizedPosition = value;
            }
            else
            {
                child.GetComponent<ScrollRect>().verticalNormalizedPosition = value;
            }
        }

        /// <summary>
        /// Target, speed, delay, ease code and completion callback go unchanged to
        /// VELNOZOScrollViewDragEvent, which performs the movement. The ease int is not interpreted
        /// here.
        /// </summary>
        public void SetChildScrollRectNormalizedPosTo(int index, float value, float speed, float delay, int ease, Action onComplete)
        {
            var child = GetChildTransform(index);
            child.GetComponent<VELNOZOScrollViewDragEvent>().SetChildScrollRectNormalizedPosition(value, speed, delay, ease, onComplete);
        }

        public void SetChildTargetCellPos(int index, Vector3Int pos)
        {
            var child = GetChildTransform(index);
            var ptc = child.GetComponent<VELNOZOPositionToCell>();
            // Unlike most calls here, a child without VELNOZOPositionToCell is skipped without
            // error.
            if(ptc != null)
            {
                ptc.cellPos = pos;
            }
        }

        #endregion

        #region Canvas Manager

        /// <summary>
        /// Reparents this widget itself, not a child, under the canvas transform the manager
        /// returns for canvasIndex. SetParent keeps the world position by default, so the local
        /// position and scale can change.
        /// </summary>
        public void SetCanvasIndex(int index, int canvasIndex)
        {
            var parentTrans = VELNOZOManager.Instance.GetUICanvas(canvasIndex, null);
            transform.SetParent(parentTrans);
        }

        public void SetCanvasLayerOrder(int index, int order)
        {
            // Only sortingOrder changes. Unlike SetChildCanvas, this neither adds a Canvas nor
            // turns on overrideSorting, so a nested Canvas without override keeps following its
            // parent's order.
            var child = GetChildTransform(index);
            var canvas = child.GetComponent<Canvas>();
            canvas.sortingOrder = order;
        }

        /// <summary>
        /// Makes the child its own sorting canvas. A Canvas and a GraphicRaycaster are added only
        /// when missing, so repeated calls reuse them, and the raycaster keeps the child's graphics
        /// hit-testable under the new canvas.
        /// </summary>
        public void SetChildCanvas(int index, int sortLayer, int sortOrder)
        {
            var childTrans = GetChildTransform(index);
            var canvas = childTrans.GetComponent<Canvas>();
            if (canvas == null)
            {
                canvas = childTrans.gameObject.AddComponent<Canvas>();
            }
            if(childTrans.GetComponent<GraphicRaycaster>() == null)
            {
                childTrans.gameObject.AddComponent<GraphicRaycaster>();
            }
            // overrideSorting must be on for sortingLayerID and sortingOrder to take effect on a
            // nested Canvas.
            canvas.overrideSorting = true;
            canvas.sortingLayerID = sortLayer;
            canvas.sortingOrder = sortOrder;
            // The OR keeps any shader channels already enabled and adds TexCoord1 and TexCoord2.
            canvas.additionalShaderChannels |= AdditionalCanvasShaderChannels.TexCoord1 | AdditionalCanvasShaderChannels.TexCoord2;
            childTrans.gameObject.layer = LayerMask.NameToLayer("UI");
        }

        public void SetChildCanvasEx(int index, string sortLayer, int sortOrder)
        {
            var childTrans = GetChildTransform(index);
            // A null or empty layer name reuses the layer of the nearest Canvas.
            // GetComponentInParent also checks the child itself, so a child that already has a
            // Canvas keeps its own layer.
            if (string.IsNullOrEmpty(sortLayer))
            {
                sortLayer = childTrans.GetComponentInParent<Canvas>().sortingLayerName;

            }
            // Converts the layer name to an ID and then does the same work as SetChildCanvas.
            var nLayer = SortingLayer.NameToID(sortLayer);
            SetChildCanvas(index, nLayer, sortOrder);
        }
        public void SetChildRemoveCanvas(int index)
        {
            var childTrans = GetChildTransform(index);
            // The raycaster goes first because GraphicRaycaster requires a Canvas on the same
            // object. Destroy is deferred to the end of the frame, so both components still exist
            // until then.
            var ray = childTrans.GetComponent<GraphicRaycaster>();
            if (ray != null)
            {
                UnityEngine.Object.Destroy(ray);
            }
            var canvas = childTrans.GetComponent<Canvas>();
            if (canvas != null)
            {
                UnityEngine.Object.Destroy(canvas);
            }
            
        }
        public int[] GetChildCanvas(int index)
        {
            var childTrans = GetChildTransform(index);
            // Reads the nearest Canvas on the child or above it, so a child without its own Canvas
            // reports its ancestor's values.
            var canvas = childTrans.GetComponentInParent<Canvas>();
            // The result is [sortingLayerID, sortingOrder]. Both stay -1 when no Canvas is found.
            int[] ret = new int[] { -1, -1 };
            if (canvas != null)
            {
                ret[0] = canvas.sortingLayerID;
                ret[1] = canvas.sortingOrder;
            }
            return ret;
        }

        #endregion

        #region UI Rect

        public void SetChildSizeDelta(int index, float x, float y)
        {
            var child = GetChildTransform(index);
            child.GetComponent<RectTransform>().sizeDelta = new Vector2(x, y);
        }
        
        /// <summary>
        /// ftype 1:x,y -  2:x - 3:y
        /// 2023-7-31 添加可以指定设置宽或高的扩展函数
        /// </summary>
        /// <param name="index"></param>
        /// <param name="ftype"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        [APILevel(12, "2023-7-31 赵强 添加可以指定设置宽或高的扩展函数", null)]
        public void SetChildSizeDeltaEx(int index, int ftype, float x, float y)
        {
            var child = GetChildTransform(index);
            var rt = child.GetComponent<RectTransform>();
            // ftype 1 sets both axes, 2 only the width and 3 only the height, keeping the other
            // axis's current sizeDelta. Any other value changes nothing.
            switch (ftype)
            {
                case 1:
                    rt.sizeDelta = new Vector2(x, y);
                    break;
                case 2:
                    rt.sizeDelta = new Vector2(x, rt.sizeDelta.y);
                    break;
                case 3:
                    rt.sizeDelta = new Vector2(rt.sizeDelta.x, y);
                    break;
                default: 
                    return;
            }
        }

        /// <summary>
        /// sizeDelta is the size relative to the anchors, so it differs from the rect size for
        /// stretched anchors. Example: anchors stretched over a 400-wide parent with sizeDelta.x of
        /// -20 give -20 here but 380 from GetChildRectWidth.
        /// </summary>
        public float GetChildSizeDeltaX(int index)
        {
            var child = GetChildTransform(index);
            return child.GetComponent<RectTransform>().sizeDelta.x;
        }

        public float GetChildSizeDeltaY(int index)
        {
            var child = GetChildTransform(index);
            return child.GetComponent<RectTransform>().sizeDelta.y;
        }

        /// <summary>
        /// rect.width is the laid-out width including the anchor spread, unlike the anchor-relative
        /// sizeDelta getters above.
        /// </summary>
        public float GetChildRectWidth(int index)
        {
            var child = GetChildTransform(index);
            return child.GetComponent<RectTransform>().rect.width;
        }

        public float GetChildRectHeight(int index)
        {
            var child = GetChildTransform(index);
            return child.GetComponent<RectTransform>().rect.height;
        }

        public void SetChildRectByStretch(int index, float left, float top, float right, float bottom)
        {
            var child = GetChildTransform(index);
            var rectTransform = child.GetComponent<RectTransform>();
            // Only a full-stretch child, with anchors from (0,0) to (1,1), is handled. Any other
            // anchoring returns without changes.
            if (rectTransform.anchorMin != Vector2.zero || rectTransform.anchorMax != Vector2.one)
            {
                return;
            }
            var parent = child.parent.GetComponent<RectTransform>();
            var viewRect = parent.rect;
            float parentHeight = viewRect.height;
            float parentWidth = viewRect.width;
            // Margins are subtracted from the parent's rect. Example: parent 400 by 300 with left
            // 10, top 20, right 30, bottom 40 gives width 360 and height 240. Then posX = 180 + 10
            // - 200 = -10 and posY = 120 + 40 - 150 = 10, that is, half the difference of opposite
            // margins.
            float width = parentWidth - left - right;
            float height = parentHeight - top - bottom;
            float posY = height / 2 + bottom - parentHeight / 2;
            float posX = width / 2 + left - parentWidth / 2;

            rectTransform.sizeDelta = new Vector2(width, height);
            rectTransform.anchoredPosition = new Vector2(posX, posY);
        }

        public void SetChildAttachRectOffset(int index, float left, float top, float right, float bottom)
        {
            var child = GetChildTransform(index);
            // The four offsets go unchanged to LayoutRectTwo, which must be on the child.
            child.GetComponent<LayoutRectTwo>().SetRectOffset(left, top, right, bottom);
        }
        /// <summary>
        /// 设置控件的自适应偏移
        /// </summary>
        /// <param name="index">自身索引</param>
        /// <param name="offsetX">宽度在父节点宽度更新的基础增加的值</param>
        /// <param name="offsetY">高度在父节点高度更新的基础增加的值</param>
        /// <param name="centerX">目标居中偏移值</param>
        /// <param name="centerY">居中偏移值</param>
        /// <param name="guid">自身唯一标识</param>
        [APILevel(13, "20230714 李华", null)]
        public void SetChildAttachRectThreeOffset(int index, float offsetX, float offsetY, float centerX, float centerY, int guid = -1)
        {
            var child = GetChildTransform(index);
            // A child may carry several LayoutRectThree components. They are tried in
            // GetComponents order with the same guid, and the loop stops at the first whose
            // SetRectOffset returns true, so later ones are not called.
            var rectThree = child.GetComponents<LayoutRectThree>();
            foreach (var item in rectThree)
            {
                if (item.SetRectOffset(offsetX, offsetY, centerX, centerY, guid))
                {
                    break;
                }
            }
        }
        
        [APILevel(13, "20230714 李华", null)]
        public void FreshChildLayoutRectThree(int index)
        {
            var child = GetChildTransform(index);
            // Refreshes only the first LayoutRectThree that GetComponent finds, even when the
            // child has several.
            var rectThree = child.GetComponent<LayoutRectThree>();
            rectThree.Fresh();
        }
        /// <summary>
        /// 得到目标自适应，并布局自己选项的位置和大小
        /// </summary>
        /// <param name="destindex">自适应目标</param>
        /// <param name="targetindex">自身索引</param>
        /// <param name="offsetX">相对自适应目标偏移量X</param>
        /// <param name="offsetY">相对自适应目标偏移量y</param>
        /// <param name="centerX">X偏移</param>
        /// <param name="centerY">Y偏移</param>
        [APILevel(13, "20230714 李华", null)]
        public void SetLayoutRect(int destindex, int targetindex, float offsetX, float offsetY, float centerX, float centerY)
        {
            var destChild = GetChildTransform(destindex);
            var targetChild = GetChildTransform(targetindex);
            var destRect = destChild.GetComponent<RectTransform>();
            var targetRect = targetChild.GetComponent<RectTransform>();
            // Uses the destination's sizeDelta rather than its rect, so for a stretched
            // destination the sizes are the anchor-relative values.
            var desSize = destRect.sizeDelta;
            float desWidth = desSize.x;
            float desHeight = desSize.y;
            // Target size is the destination size plus offsetX and offsetY; negative offsets
            // shrink it.
            float width = desWidth + offsetX;
            float height = desHeight + offsetY;

            Vector3 pos = destRect.localPosition + new Vector3(centerX, centerY, 0);
            Vector2 pivot = destRect.pivot;
            // A pivot of exactly 0 or 1 shifts pos to the destination's centre on that axis; any
            // other pivot, such as 0.5 or 0.25, gets no shift. Example: sizeDelta (200,100), pivot
            // (0,1), localPosition (50,80) and no centre offset give x = 50 + 100 = 150 and y = 80
            // - 50 = 30.
            if (pivot.x == 0)
                pos.x += desWidth / 2;
            else if (pivot.x == 1)
                pos.x -= desWidth / 2;
            if (pivot.y == 0)
                pos.y += desHeight / 2;
            else if (pivot.y == 1)
                pos.y -= desHeight / 2;

            targetRect.sizeDelta = new Vector2(width, height);
            // pos is in the destination parent's space, so TransformPoint converts it to world
            // space before it is assigned to the target's world position. The two objects
            // therefore need not share a parent.
            targetRect.position = destRect.parent.TransformPoint(pos);
        }

        #endregion

        #region Media Video

        public void PlayURLVideo(int index, string url, string fileName, bool loop, string key)
        {
            var child = GetChildTransform(index);
            // URL video calls use VideoURLPlayer when present and otherwise VideoURLStreamPlayer;
            // the null-conditional call makes a child with neither do nothing. The stream player's
            // Play takes no fileName, so that argument only reaches VideoURLPlayer.
            var vp = child.GetComponent<VideoURLPlayer>();
            if (vp == null)
            {
                var vp_ex = child.GetComponent<VideoURLStreamPlayer>();
                vp_ex?.Play(url, loop, key);
            }
            else
            {
                vp.Play(url, fileName, loop, key);
            }
        }
        public void PauseURLVideo(int index)
        {
            var child = GetChildTransform(index);
            var vp = child.GetComponent<VideoURLPlayer>();
            if (vp == null)
            {
                var vp_ex = child.GetComponent<VideoURLStreamPlayer>();
                // The stream player's Pause receives true, while VideoURLPlayer.Pause takes no
                // argument.
                vp_ex?.Pause(true);
            }
            else
            {
                vp.Pause();
            }
        }

        public void ContinueURLVideo(int index)
        {
            var child = GetChildTransform(index);

            var vp = child.GetComponent<VideoURLPlayer>();
            if (vp == null)
            {
                var vp_ex = child.GetComponent<VideoURLStreamPlayer>();
                vp_ex?.Continue();
            }
            else
            {
                vp.Continue();
            }
        }
        public void StopURLVideo(int index)
        {
            var child = GetChildTransform(index);

            var vp = child.GetComponent<VideoURLPlayer>();
            if (vp == null)
            {
                var vp_ex = child.GetComponent<VideoURLStreamPlayer>();
                vp_ex?.Stop();
            }
            else
            {
                vp.Stop();
            }
        }
        public void SetURLVideoCompleteAction(int index, UnityAction<string> action)
        {
            var child = GetChildTransform(index);

            var vp = child.GetComponent<VideoURLPlayer>();
            if (vp == null)
            {
                var vp_ex = child.GetComponent<VideoURLStreamPlayer>();
                vp_ex?.SetCompleteAction(action);
            }
            else
            {
                vp.SetCompleteAction(action);
            }
        }
        public void SetURLVideoPathType(int index, int pathType)
        {
            // Only VideoURLPlayer is asked for a path type, with no stream-player fallback and no
            // null check, so the child must carry VideoURLPlayer.
            var child = GetChildTransform(index);
            var vp = child.GetComponent<VideoURLPlayer>();
            vp.SetPathType(pathType);
        }

        public void SetURLVideoLoop(int index, bool loop)
        {
            var child = GetChildTransform(index);
            var vp = child.GetComponent<VideoURLPlayer>();
            if (vp == null)
            {
                var vp_ex = child.GetComponent<VideoURLStreamPlayer>();
                vp_ex?.SetLoop(loop);
            }
            else
            {
                vp.SetLoop(loop);
            }
        }
        
        public void SetURLVideoPrepareAction(int index, UnityAction<string,bool> action)
        {
            var child = GetChildTransform(index);

            var vp = child.GetComponent<VideoURLPlayer>();
            if (vp == null)
            {
                var vp_ex = child.GetComponent<VideoURLStreamPlayer>();
                vp_ex?.SetPrepareAction(action);
            }
            else
            {
                vp.SetPrepareAction(action);
            }
        }
        
        public void SetURLVideoSpped(int index, float speed)
        {
            var child = GetChildTransform(index);

            var vp = child.GetComponent<VideoURLPlayer>();
            if (vp == null)
            {
                var vp_ex = child.GetComponent<VideoURLStreamPlayer>();
                vp_ex?.SetPlaySpeed(speed);
            }
            else
            {
                vp.SetPlaySpeed(speed);
            }
        }
        
        public void SetURLVideoErrorAction(int index, UnityAction<string> action)
        {
            var child = GetChildTransform(index);

            var vp = child.GetComponent<VideoURLPlayer>();
            if (vp == null)
            {
                var vp_ex = child.GetComponent<VideoURLStreamPlayer>();
                vp_ex?.SetErrorAction(action);
            }
            else
            {
                vp.SetErrorAction(action);
            }
        }
        /// <summary>
        /// The wait and downloaded callbacks are set only on VideoURLStreamPlayer. A child that has
        /// only VideoURLPlayer leaves them unset.
        /// </summary>
        [APILevel(150, "lihua 20240910 流媒体视频等待下载回调", null)]
        public void SetURLVideoWaitAction(int index, UnityAction<string> action)
        {
            var child = GetChildTransform(index);
            var vp_ex = child.GetComponent<VideoURLStreamPlayer>();
            vp_ex?.SetWaitAction(action);
        }
        
        [APILevel(150, "lihua 20240910 流媒体视频等待下载完成回调", null)]
        public void SetURLVideoDownedAction(int index, UnityAction<string> action)
        {
            var child = GetChildTransform(index);
            var vp_ex = child.GetComponent<VideoURLStreamPlayer>();
            vp_ex?.SetDownedAction(action);
        }
        
        public void PlayClipVideo(int index, bool loop)
        {
            // Clip video calls work only with VideoClipPlayer, with no fallback and no null check.
            var child = GetChildTransform(index);
            var vp = child.GetComponent<VideoClipPlayer>();
            vp.Play(loop);
        }

        public void PauseClipVideo(int index)
        {
            var child = GetChildTransform(index);
            var vp = child.GetComponent<VideoClipPlayer>();
            vp.Pause();
        }

        public void ContinueClipVideo(int index)
        {
            var child = GetChildTransform(index);
            var vp = child.GetComponent<VideoClipPlayer>();
            vp.Continue();
        }

        public void StopClipVideo(int index, bool prepare)
        {
            var child = GetChildTransform(index);
            var vp =  child.GetComponent<VideoClipPlayer>();
            // The prepare flag goes unchanged to VideoClipPlayer.Stop. PrepareClipVideo calls
            // Prepare on its own.
            vp.Stop(prepare);
        }

        public void PrepareClipVideo(int index)
        {
            var child = GetChildTransform(index);
            var vp = child.GetComponent<VideoClipPlayer>();
            vp.Prepare();
        }

        public void SetClipVideoSpped(int index, float speed)
        {
            var child = GetChildTransform(index);
            var vp = child.GetComponent<VideoClipPlayer>();
            vp.SetPlaySpeed(speed);
        }

        public void SetClipVideoCompleteAction(int index, UnityAction action)
        {
            var child = GetChildTransform(index);
            var vp = child.GetComponent<VideoClipPlayer>();
            vp.SetCompleteAction(action);
        }

        public void SetClipVideoPrepareAction(int index, UnityAction<bool> action)
        {
            var child = GetChildTransform(index);
            var vp = child.GetComponent<VideoClipPlayer>();
            vp.SetPrepareAction(action);
        }

        public void SetClipVideoErrorAction(int index, UnityAction<string> action)
        {
            var child = GetChildTransform(index);
            var vp = child.GetComponent<VideoClipPlayer>();
            vp.SetErrorAction(action);
        }

        public void SetClipVideoLoop(int index, bool loop)
        {
            var child = GetChildTransform(index);
            var vp = child.GetComponent<VideoClipPlayer>();
            vp.SetLoop(loop);
        }

        #endregion

        #region UI Pos

        /// <summary>
        /// Writes the vector as given, keeping its z, unlike the single-axis setters below.
        /// </summary>
        public void SetChildLocalPosition(int index, Vector3 pos)
        {
            var child = GetChildTransform(index);
            child.localPosition = pos;
        }

        public Vector3 GetChildLocalPosition(int index)
        {
            var child = GetChildTransform(index);
            return child.localPosition;
        }

        public void SetChildLocalPos(int index, float x, float y, float z)
        {
            var child = GetChildTransform(index);
            child.localPosition = new Vector3(x, y, z);
        }

        public void SetChildLocalPosX(int index, float x)
        {
            var child = GetChildTransform(index);
            // z is reset to 0 rather than kept, so a child with a non-zero local z is moved onto
            // its parent's plane. SetChildLocalPosY does the same.
            child.localPosition = new Vector3(x, child.localPosition.y, 0);
        }

        public void SetChildLocalPosY(int index, float y)
        {
            var child = GetChildTransform(index);
            child.localPosition = new Vector3(child.localPosition.x, y, 0);
        }

        /// <summary>
        /// position is world space, unlike the localPosition setters above.
        /// </summary>
        public void SetChildPosition(int index, Vector3 pos)
        {
            var child = GetChildTransform(index);
            child.position = pos;
        }

        public Vector3 GetChildPosition(int index)
        {
            var child = GetChildTransform(index);
            return child.position;
        }

        public void SetChildPos(int index, float x, float y, float z)
        {
            var child = GetChildTransform(index);
            child.position = new Vector3(x, y, z);
        }

        public void SetChildAnchoredPosition(int index, Vector2 pos)
        {
            // The as cast yields null for a child that is a plain Transform, so the anchored calls
            // need a RectTransform child.
            var child = GetChildTransform(index) as RectTransform;
            child.anchoredPosition = pos;
        }

        public Vector2 GetChildAnchoredPosition(int index)
        {
            var child = GetChildTransform(index) as RectTransform;
            return child.anchoredPosition;
        }

        /// <summary>
        /// anchoredPosition3D also sets the z of the child's local position, which anchoredPosition
        /// leaves unchanged.
        /// </summary>
        public void SetChildAnchoredPosition3D(int index, Vector3 pos)
        {
            var child = GetChildTransform(index) as RectTransform;
            child.anchoredPosition3D = pos;
        }

        public Vector3 GetChildAnchoredPosition3D(int index)
        {
            var child = GetChildTransform(index) as RectTransform;
            return child.anchoredPosition3D;
        }

        public void SetChildAnchoredPos(int index, float x, float y)
        {
            var child = GetChildTransform(index) as RectTransform;
            child.anchoredPosition = new Vector2(x, y);
        }

        /// <summary>
        /// 设置子节点的UI屏幕位置
        /// </summary>
        /// <param name="index">编号</param>
        /// <param name="posX">坐标X</param>
        /// <param name="posY">坐标Y</param>
        /// <param name="offsetX">偏移量X</param>
        /// <param name="offsetY">偏移量Y</param>
        public void SetChildUIScreenPosWithOffset(int index, float posX, float posY, float offsetX, float offsetY)
        {
            var child = GetChildTransform(index) as RectTransform;
            // The screen point is converted into a point in this widget's own rect, using the
            // manager's UICamera for the projection.
            RectTransformUtility.ScreenPointToLocalPointInRectangle(this.transform as RectTransform,
                new Vector2(posX, posY), VELNOZOManager.Instance.UICamera, out var LocalPos);
            // The point is in this widget's space but is written to the child's localPosition,
            // which is relative to the child's parent, so the two agree when this widget is that
            // parent. The Vector2 sum sets z to 0. Example: local point (100,50) with offsets
            // (10,-5) puts the child at (110,45,0).
            child.localPosition = LocalPos + new Vector2(offsetX, offsetY);
        }

        #endregion
    }
}
