/*
 * Lets a caller address a child by integer index, fetch one component from that child and forward
 * the arguments to it. Scripting code (Lua types and LuaFunction appear in the signatures) can
 * then drive scroll views, grid layouts, skeletal-model images, bag slots, input fields, animators
 * and DOTween animations without holding component references. Most methods start from
 * GetChildTransform(index); ChildRawImageLoader indexes ChildTransformArray directly, and
 * SetChildWidgetByData and SetItemBasePointerEvent use GetChildWidgetBase and GetChildItemBase. No
 * state is kept here between calls: each call fetches the component again, so the component has to
 * be on the child already, except ImageGray, which SetChildGray adds when needed. The DOTween
 * section funnels its play calls through two static helpers that rebuild, rewind and play in that
 * order.
 */
using System.Collections.Generic;
using DG.Tweening;
using Framework;
using Lua;
using UnityEngine;
using UnityEngine.UI;
using LuaInterface;
using System;
using UnityEngine.Events;
using TMPro;

namespace VELNOZO
{
    public partial class VELNOZOWidgetBase : VELNOZOResourceLoader, ILuaTableReceiver
    {
        /// <summary>
        /// 设置子Dragonebone模型图片
        /// </summary>
        public void SetChildDragoneBoneImageTarget(int index, int modelID, int[] componnets, int animationID, bool flipX, float offsetX, float offsetY, float cameraSize, bool stopAnim)
        {
            // The child must carry a VELNOZODragoneBoneImage; every argument is passed through
            // unchanged, so the meaning of offsets, camera size and stop flag comes from that
            // component.
            GetChildTransform(index).GetComponent<VELNOZODragoneBoneImage>().SetTarget(modelID, componnets, animationID, flipX,offsetX, offsetY, cameraSize, stopAnim);
        }

        /// <summary>
        /// 设置子Dragon模型图片
        /// </summary>
        public void SetChildDragonTarget(int index, int modelID, float size, int[] componnets, int animationID, bool stopAnim, float stopProgress, bool softMask, int fadetime, Action action)
        {
            // Forwards to the child's UIDragonPointer; the Action is handed over as is, and when
            // it runs is decided by UIDragonPointer.
            GetChildTransform(index).GetComponent<UIDragonPointer>().SetTarget(modelID, size, componnets, animationID, stopAnim, stopProgress, softMask, fadetime, action);
        }

        public Transform GetChildDragonSlotTransform(int index, string slotName)
        {
            // Returns whatever UIDragonPointer gives back for the slot name; this layer adds no
            // check on the name or the result.
            return GetChildTransform(index).GetComponent<UIDragonPointer>().GetSlotTransform(slotName);
        }

        public void SetChildDragonSlotAction(int index, UnityAction<string> action)
        {
            GetChildTransform(index).GetComponent<UIDragonPointer>().SetClickAction(action);
        }

        public void SetChildDragonAnimationState(int index, int animationID, float speed = 1, UnityAction<int> action = null)
        {
            // Always passes -1 as the last argument of SetAnimationState; speed defaults to 1 and
            // the completion callback to null when the caller leaves them out.
            GetChildTransform(index).GetComponent<UIDragonPointer>().SetAnimationState(animationID, speed, action, -1);
        }

        /// <summary>
        /// 加载
        /// </summary>
        public void SetChildUIAnimatorPrefabLoaderCreate(int index, string abname, string assestNameD, Action<GameObject> callback)
        {
            // The prefab is loaded through UIAnimatorPrefabLoader.Create, and the GameObject
            // reaches the caller through the callback rather than a return value.
            GetChildTransform(index).GetComponent<UIAnimatorPrefabLoader>().Create(abname, assestNameD, callback);
        }

        public void AddChildUIAnimatorPrefabEventInt(int index, float eventTime, string functionName, int intParam)
        {
            // Registers an animation event at eventTime that carries functionName and one int
            // parameter; the prefab must already be created for the loader to have something to
            // attach it to.
            GetChildTransform(index).GetComponent<UIAnimatorPrefabLoader>().AddAnimationEventInt(eventTime, functionName, intParam);
        }

        public void SetChildUISetChildSortingGroupOrder(int index, int order, int add)
        {
            UISetChildSortingGroup uiSetChildOrder = GetChildTransform(index).GetComponent<UISetChildSortingGroup>();
            // A zero add picks the one-argument overload and any non-zero add picks the
            // two-argument one. For example, order 10 with add 0 calls SetSortingOrder(10), and
            // order 10 with add 5 calls SetSortingOrder(10, 5).
            if (add != 0)
            {
                uiSetChildOrder.SetSortingOrder(order, add);
            }
            else
            {
                uiSetChildOrder.SetSortingOrder(order);
            }
        }

        public void SetChildUISetChildSortingGroupLayer(int index, int layer)
        {
            // The int is passed as a sorting layer id, so it must be a layer id rather than a
            // layer index.
            GetChildTransform(index).GetComponent<UISetChildSortingGroup>().SetSortingLayerID(layer);
        }

        /// <summary>
        /// 动态Grid布局组件
        /// </summary>
        public void SetChildDynamicGridCreateItems(int index, int num, System.Action<int> callback = null)
        {
            // Forwards the item count and an optional per-item callback to the child's dynamic
            // grid; the callback receives an int from the grid.
            GetChildTransform(index).GetComponent<VELNOZODynamicGridLayoutGroup>().CreateItems(num, callback);
        }

        /// <summary>
        /// 动态Grid布局组件 获得Item
        /// </summary>
        public VELNOZOWidgetBase GetChildDynamicGridItem(int index, int gridIdx)
        {
            // gridIdx is an index inside the dynamic grid, separate from index, which picks the
            // child that owns the grid.
            return GetChildTransform(index).GetComponent<VELNOZODynamicGridLayoutGroup>().GetItem(gridIdx);
        }

        public void SetChildDynamicGridJump(int index, int jumpIdx, float rate, float moveTime)
        {
            // Scrolls the dynamic grid to item jumpIdx, passing rate and moveTime through to
            // JumpTo.
            GetChildTransform(index).GetComponent<VELNOZODynamicGridLayoutGroup>().JumpTo(jumpIdx, rate, moveTime);
        }

        /// <summary>
        /// 跳转到页码
        /// </summary>
        public void SetChildDynamicGridJumpPage(int index, int page, float moveTime)
        {
            // Jumps by page number instead of item index, with moveTime passed to JumpPage.
            GetChildTransform(index).GetComponent<VELNOZODynamicGridLayoutGroup>().JumpPage(page, moveTime);
        }

        /// <summary>
        /// Grid布局组件
        /// </summary>
        public void SetChildLayoutGroupCreateItems(int index, int num, System.Action<int> callback = null)
        {
            // Same shape as the dynamic-grid call, but it targets VELNOZOGridLayoutGroup, so the
            // child must carry that component and not the dynamic one.
            GetChildTransform(index).GetComponent<VELNOZOGridLayoutGroup>().CreateItems(num, callback);
        }

        /// <summary>
        /// Grid布局组件 清理Widget列表
        /// </summary>
        public void SetChildLayoutGroupClearAllItems(int index)
        {
            // Clears the grid's widget list; the child object itself stays in place.
            GetChildTransform(index).GetComponent<VELNOZOGridLayoutGroup>().ClearAllItems();
        }

        /// <summary>
        /// Grid布局组件 获得List
        /// </summary>
        public List<VELNOZOWidgetBase> GetChildLayoutGroupGridList(int index)
        {
            // Returns the list object that GetGridList provides.
            return GetChildTransform(index).GetComponent<VELNOZOGridLayoutGroup>().GetGridList();
        }

        /// <summary>
        /// Grid布局组件 获得Item
        /// </summary>
        public VELNOZOWidgetBase GetChildLayoutGroupGridItem(int index, int gridIdx)
        {
            // gridIdx addresses an item within the grid that belongs to child index.
            return GetChildTransform(index).GetComponent<VELNOZOGridLayoutGroup>().GetItem(gridIdx);
        }

        public void SetChildLayoutGroupAddItem(int index)
        {
            // AddItem takes no arguments, so the grid alone decides what is added and where.
            GetChildTransform(index).GetComponent<VELNOZOGridLayoutGroup>().AddItem();
        }

        public void SetChildLayoutGroupRemoveItem(int index)
        {
            // RemoveItem takes no arguments, so the grid alone decides which item goes.
            GetChildTransform(index).GetComponent<VELNOZOGridLayoutGroup>().RemoveItem();
        }

        /// <summary>
        /// 通用Grid布局组件
        /// </summary>
        public List<VELNOZOWidgetBase> GetChildCommonLayoutGroupWidgetList(int index)
        {
            // Reads the widget list from VELNOZOCommonLayoutGroup, a different component from
            // VELNOZOGridLayoutGroup used above.
            return GetChildTransform(index).GetComponent<VELNOZOCommonLayoutGroup>().GetWidgetList();
        }

        /// <summary>
        /// 通用Grid布局组件 获得Widget
        /// </summary>
        public VELNOZOWidgetBase GetChildCommonLayoutGroupWidgetItem(int index, int gridIdx)
        {
            return GetChildTransform(index).GetComponent<VELNOZOCommonLayoutGroup>().GetWidgetItem(gridIdx);
        }

        /// <summary>
        /// 快捷Grid布局组件
        /// </summary>
        public void SetChildBlockLayoutGroupCreateItem(int index, int prefabIndex)
        {
            // prefabIndex picks which prefab the block layout group instantiates for the new item.
            GetChildTransform(index).GetComponent<VELNOZOBlockLayoutGroup>().CreateItem(prefabIndex);
        }

        /// <summary>
        /// 快捷Grid布局组件 获得Item列表
        /// </summary>
        public List<VELNOZOWidgetBase> GetChildLayoutGroupBlockList(int index)
        {
            // Returns the item list held by the block layout group on child index.
            return GetChildTransform(index).GetComponent<VELNOZOBlockLayoutGroup>().GetGridList();
        }

        /// <summary>
        /// 通关树
        /// </summary>
        public void SetChildUIPolygonImage(int index, float[] verticesDistancea, float rot)
        {
            // Passes one distance value per vertex plus a rotation to UIPolygonImage.DrawPolygon.
            GetChildTransform(index).GetComponent<UIPolygonImage>().DrawPolygon(verticesDistancea, rot);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void SetChildScrollViewInit(int index, float align, bool usePool, OnScrollItemTouch_Delegate clickEvent, OnScrollItemTouch_Delegate longTouchEvent)
        {
            VELNOZOScrollViewBase sv = GetChildTransform(index).GetComponent<VELNOZOScrollViewBase>();
            // Hands the alignment value, the pool flag and the click and long-touch delegates to
            // the scroll view; the later scroll-view calls in this file act on the same component.
            sv.Init(align, usePool, clickEvent, longTouchEvent);
        }

        /// <summary>
        /// 创建
        /// </summary>
        public void SetChildScrollViewCreateGrids(int index, int num, int col, bool startAni = false)
        {
            VELNOZOScrollViewBase sv = GetChildTransform(index).GetComponent<VELNOZOScrollViewBase>();
            // num items are laid out over col columns; startAni is forwarded and defaults to
            // false.
            sv.CreateCrids(num, col, startAni);
        }

        /// <summary>
        /// 延时生成
        /// </summary>
        public void SetChildScrollViewDelayCreateGrids(int index, int num, int col, float delay, int sNum, bool scroll, bool alignEnd, OnScrollCreateGrid_Delegate onCreateGrid)
        {
            VELNOZOScrollViewBase sv = GetChildTransform(index).GetComponent<VELNOZOScrollViewBase>();
            // Staged creation: delay, sNum, scroll and alignEnd go through to DelayCreateGrids,
            // and onCreateGrid is the delegate the scroll view is given for created grids.
            sv.DelayCreateGrids(num, col, delay, sNum, scroll, alignEnd, onCreateGrid);
        }

        /// <summary>
        /// 停止其他Grid创建
        /// </summary>
        public void SetChildScrollViewStopGridCreate(int index)
        {
            VELNOZOScrollViewBase sv = GetChildTransform(index).GetComponent<VELNOZOScrollViewBase>();
            // Stops grid creation through StopGridCreate; no other state is touched here.
            sv.StopGridCreate();
        }

        /// <summary>
        /// 获取Item
        /// </summary>
        public VELNOZOWidgetBase GetChildScrollViewItemWidget(int index, int gridIndex)
        {
            VELNOZOScrollViewBase sv = GetChildTransform(index).GetComponent<VELNOZOScrollViewBase>();
            // gridIndex is the item position inside the scroll view, not a child index of this
            // widget.
            return sv.GetItemWidget(gridIndex);
        }

        public Component GetChildScrollViewItemComponent(int index, int gridIndex, string name)
        {
            VELNOZOScrollViewBase sv = GetChildTransform(index).GetComponent<VELNOZOScrollViewBase>();
            VELNOZOWidgetBase widget = sv.GetItemWidget(gridIndex);

            // Looks up a component by its type name string on the item's transform; the item
            // widget returned by GetItemWidget must not be null, since its transform is read
            // straight away.
            return widget.transform.GetComponent(name);
        }

        public void SetChildScrollViewSelectItem(int index, int gridIndex, bool animation, bool invokeAction, bool alignEnd)
        {
            VELNOZOScrollViewBase sv = GetChildTransform(index).GetComponent<VELNOZOScrollViewBase>();
            // Forwards the selection; animation, invokeAction and alignEnd are passed through
            // without change.
            sv.SelectItemByIndex(gridIndex, animation, invokeAction, alignEnd);
        }

        /// <summary>
        /// 获得所有widgets
        /// </summary>
        public List<VELNOZOWidgetBase> GetChildScrollViewItemWidgets(int index)
        {
            VELNOZOScrollViewBase sv = GetChildTransform(index).GetComponent<VELNOZOScrollViewBase>();
            // Returns the widget list exactly as the scroll view provides it.
            return sv.GetGridWidgetList();
        }

        [APILevel(4, "20230426-王明")]
        public void SetChildScrollViewAutoSizeOption(int index, bool autoRect, int maxSize)
        {
            VELNOZOScrollViewBase sv = GetChildTransform(index).GetComponent<VELNOZOScrollViewBase>();
            // The two fields are written directly with no method call, so any layout that depends
            // on them uses the new values only when the scroll view next reads them.
            sv.autoRect = autoRect;
            sv.maxSize = maxSize;
        }

        public void SetChildScrollViewChangeItemList(int index, int sIndex, int dIndex, bool refreshPos)
        {
            VELNOZOScrollViewBase sv = GetChildTransform(index).GetComponent<VELNOZOScrollViewBase>();
            // The sign of the two indices picks the operation: both non-negative moves sIndex to
            // dIndex, only sIndex non-negative removes it, and only dIndex non-negative adds at
            // it. For example, (3, -1) removes item 3, (-1, 0) adds at the front, and (-1, -1)
            // does nothing.
            if (sIndex >= 0 && dIndex >= 0)     //交换
                sv.MoveGridIndex(sIndex, dIndex, refreshPos);
            else if (sIndex >= 0)       //移除
                sv.RemoveGridByIndex(sIndex, refreshPos);
            else if (dIndex >= 0)       //添加
                sv.AddGridToIndex(dIndex, refreshPos);
        }
        [APILevel(12, "2023-7-7 王明 SetChildScrollViewChangeItemList替换")]
        public void SetChildScrollViewChangeItemListEx(int index, int htype, int sIndex, int dIndex, bool refreshPos)
        {
            VELNOZOScrollViewBase sv = GetChildTransform(index).GetComponent<VELNOZOScrollViewBase>();
            // htype picks the operation explicitly instead of deriving it from index signs, which
            // makes exchange possible; the call forwards indices without checking their sign. Any
            // htype outside the four listed cases does nothing.
            switch (htype)
            {
                case (int)eChangeItemHandleType.MoveToIndex:
                    sv.MoveGridIndex(sIndex, dIndex, refreshPos);
                    break;
                case (int)eChangeItemHandleType.ExchangeToIndex:
                    sv.ExchangeGridIndex(sIndex, dIndex, refreshPos);
                    break;
                case (int)eChangeItemHandleType.RemoveIndexPos:
                    sv.RemoveGridByIndex(sIndex, refreshPos);
                    break;
                case (int)eChangeItemHandleType.AddPrefabToIndex:
                    sv.AddGridToIndex(dIndex, refreshPos);
                    break;
                default:
                    break;
            }
        }

        public TweenerProxy SetChildScrollViewMoveItemToIndexPos(int index, int sIndex, float duration)
        {
            VELNOZOScrollViewBase sv = GetChildTransform(index).GetComponent<VELNOZOScrollViewBase>();
            // Returns the TweenerProxy from MoveGridToIndexPos so the caller can keep hold of the
            // movement that runs for duration.
            return sv.MoveGridToIndexPos(sIndex, duration);
        }

        public void SetChildScrollViewResetContentSize(int index, int num, int col = 0)
        {
            VELNOZOScrollViewBase sv = GetChildTransform(index).GetComponent<VELNOZOScrollViewBase>();
            // col defaults to 0 and is forwarded as is, so the scroll view decides how a zero
            // column count is treated.
            sv.ResetContentSize(num, col);
        }

        public void SetChildScrollViewInitScrollEvent(int index, float checkPos, float offset, Action<int> callback)
        {
            VELNOZOScrollViewBase sv = GetChildTransform(index).GetComponent<VELNOZOScrollViewBase>();
            // checkPos, offset and callback are stored through InitScrollEvent; TriggerScrollEvent
            // below fires that event without a user scroll.
            sv.InitScrollEvent(checkPos, offset, callback);
        }

        [APILevel(12, "2023-7-7 王明 添加主动触发滚动事件")]
        public void SetChildScrollViewTriggerScrollEvent(int index)
        {
            VELNOZOScrollViewBase sv = GetChildTransform(index).GetComponent<VELNOZOScrollViewBase>();
            // Fires the scroll event that InitScrollEvent set up.
            sv.TriggerScrollEvent();
        }

        public void SetChildScrollViewPlayExitAni(int index)
        {
            VELNOZOScrollViewBase sv = GetChildTransform(index).GetComponent<VELNOZOScrollViewBase>();
            // Calls PlayExitAni on the scroll view; the action set by
            // SetChildScrollViewPlayAniAction is held by the same component.
            sv.PlayExitAni();
        }

        public void SetChildScrollViewPlayAniAction(int index, Action<bool, bool> action)
        {
            VELNOZOScrollViewBase sv = GetChildTransform(index).GetComponent<VELNOZOScrollViewBase>();
            // The action takes two bool arguments, whose values are supplied by the scroll view
            // when it calls back.
            sv.SetPlayAniAction(action);
        }

        [APILevel(12, "2023-7-7 王明 添加拖动调换位置接口")]
        //y轴滚动grid拖动，暂时限制垂直滚动
        public void SetChildScrollViewGridDragActive(int index, bool bActive, float scrollSpeed = 5, float borderOffset = 50, OnScrollItemTouch_Delegate dragDelegate = null)
        {
            VELNOZOScrollViewBase sv = GetChildTransform(index).GetComponent<VELNOZOScrollViewBase>();
            // Turns drag-to-reorder on or off; scrollSpeed defaults to 5 and borderOffset to 50,
            // both passed through to SetGridDragActive.
            sv.SetGridDragActive(bActive, scrollSpeed, borderOffset, dragDelegate);
        }

        [APILevel(12, "2023-7-7 王明 设置标记ID，用于处理item位置变换后index无法对应")]
        public int SetChildScrollViewHandleMarkId(int index, int htype, int gridIndex, int markId)
        {
            VELNOZOScrollViewBase sv = GetChildTransform(index).GetComponent<VELNOZOScrollViewBase>();
            // The result starts at 0 and stays 0 for the Set case and for any unknown htype, so
            // the caller cannot tell a stored mark of 0 from "no lookup done". GetIndexMark reads
            // the mark of gridIndex; FindMarkIndex searches by markId.
            int markIndex = 0;
            switch (htype)
            {
                case (int)eHandleMarkIdType.Set:
                    sv.SetMarkId(gridIndex, markId);
                    break;
                case (int)eHandleMarkIdType.GetIndexMark:
                    markIndex = sv.GetMarkId(gridIndex);
                    break;
                case (int)eHandleMarkIdType.FindMarkIndex:
                    markIndex = sv.GetIndexByMarkId(markId);
                    break;
                default:
                    break;
            }

            return markIndex;
        }

        /// <summary>
        /// 背包专用
        /// </summary>
        public void SetChildBagScrollView_InitSlotArray(int index, Lua.DataProp[] propArray)
        {
            // Each entry is written to the slot equal to its array position: propArray[0] goes to
            // slot 0, propArray[1] to slot 1, and so on.
            BagScrollView svBagView = GetChildTransform(index).GetComponent<BagScrollView>();

            for (int i = 0; i < propArray.Length; i++)
            {
                svBagView.SetDataProp(propArray[i], i);
            }
        }

        public void SetChildBagScrollView_RefreshSlotArray(int index, Lua.DataProp[] propArray)
        {
            BagScrollView svBagView = GetChildTransform(index).GetComponent<BagScrollView>();

            for (int i = 0; i < propArray.Length; i++)
            {
                Lua.DataProp prop = propArray[i];
                // Unlike the init call, the slot comes from the prop's own eItemIndex value, so a
                // short array can update scattered slots. For example, one prop whose eItemIndex
                // is 7 updates slot 7 only. Convert.ToInt32 throws when that value cannot be
                // converted.
                int cellIndex = System.Convert.ToInt32(prop[(int)DataPropKey.eItemIndex]);
                svBagView.SetDataProp(prop, cellIndex);
            }
        }

        public void SetChildBagScrollView_RefreshSlot(int index, int cellindex, Lua.DataProp prop)
        {
            BagScrollView svBagView = GetChildTransform(index).GetComponent<BagScrollView>();

            // Writes one prop to an explicit cell index chosen by the caller.
            svBagView.SetDataProp(prop, cellindex);
        }

        public void SetChildSimpleList(int index, int Count, bool isClear = false)
        {
            VELNOZOSimpleList simpleList = GetChildTransform(index).GetComponent<VELNOZOSimpleList>();
            // Clearing first makes SetListData build from an empty item cache; without isClear the
            // cache is kept.
            if (isClear)
                simpleList.ClearItemCache();

            // Count is passed to SetListData as the new number of list entries.
            simpleList.SetListData(Count);
        }

        public void SetChildRefreshList(int index, int itemIndex)
        {
            VELNOZOSimpleList simpleList = GetChildTransform(index).GetComponent<VELNOZOSimpleList>();
            // Refreshes the single entry at itemIndex.
            simpleList.RefreshItem(itemIndex);
        }

        public void SetChildSimpleListAndWinlua(int index, int Count, VELNOZOWindowLua winlua)
        {
            VELNOZOSimpleList simpleList = GetChildTransform(index).GetComponent<VELNOZOSimpleList>();
            // Sets the count and hands the VELNOZOWindowLua to the list in one call.
            simpleList.SetListDataAndWinlua(Count, winlua);
        }

        public void SetPointLineMap(int index, DataProp[] PointData, int ActiveCount)
        {
            VELNOZOPointLineMap map = GetChildTransform(index).GetComponent<VELNOZOPointLineMap>();
            // ActiveCount is passed with the point data so the map can tell active points from the
            // rest.
            map.SetPointData(PointData, ActiveCount);
        }

        public void SetMapHL(int index, int ActiveNum)
        {
            VELNOZOPointLineMap map = GetChildTransform(index).GetComponent<VELNOZOPointLineMap>();
            // Forwards the active count to SetHL on the same map component.
            map.SetHL(ActiveNum);
        }

        public GameObject GetMapElement(int index, int MapIndex, bool isPoint)
        {
            VELNOZOPointLineMap map = GetChildTransform(index).GetComponent<VELNOZOPointLineMap>();
            // isPoint chooses between the two element kinds that GetElement can return for the
            // same MapIndex.
            return map.GetElement(MapIndex, isPoint);
        }

        public void SetChildProText(int index, string str)
        {
            TextMeshProUGUI pro = GetChildTransform(index).GetComponent<TextMeshProUGUI>();
            // Targets TextMeshProUGUI, so it works only on a TextMesh Pro text child.
            pro.text = str;
        }

        public void SetChildScale(int index, Vector3 scale)
        {
            // Sets localScale, so the result is relative to the parent.
            GetChildTransform(index).localScale = scale;
        }

        public Vector3 GetChildScale(int index)
        {
            return GetChildTransform(index).localScale;
        }

        public string GetChildInputFieldValue(int index)
        {
            // These input-field calls all target the legacy UnityEngine.UI.InputField, not a
            // TextMesh Pro input field.
            return GetChildTransform(index).GetComponent<InputField>().text;
        }

        public void SetChildInputCharacterLimit(int index, int number)
        {
            // In Unity's InputField a limit of 0 means no limit.
            GetChildTransform(index).GetComponent<InputField>().characterLimit = number;
        }

        public int GetChildInputCharacterLimit(int index)
        {
            return GetChildTransform(index).GetComponent<InputField>().characterLimit;
        }

        public void SetChildInputFieldValue(int index, string content)
        {
            GetChildTransform(index).GetComponent<InputField>().text = content;
        }

        public void SetChildInputFieldChange(int index, bool isclear, UnityEngine.Events.UnityAction<string> func)
        {
            InputField input = GetChildTransform(index).GetComponent<InputField>();
            // With isclear the previous listeners go first, so only func reacts to later changes;
            // without it func is added next to the existing ones, and calling twice registers it
            // twice.
            if (isclear)
                input.onValueChanged.RemoveAllListeners();
            input.onValueChanged.AddListener(func);
        }

        [APILevel(433, "2025.10.22 输入框组件设置显示类型")]
        public void SetChildInputLineType(int index, int type)
        {
            InputField input = GetChildTransform(index).GetComponent<InputField>();
            // The int is cast straight to InputField.LineType with no range check.
            input.lineType = (InputField.LineType)type;
        }

        public void SetChildRollNumText(int index, int value)
        {
            // Always passes true as the second argument of SetValue.
            GetChildTransform(index).GetComponent<RollNumText>().SetValue(value, true);
        }

        public void SetAcceleratorOn(int index, bool isOn)
        {
            // Writes the isOn field of the child's Accelerator directly.
            GetChildTransform(index).GetComponent<Accelerator>().isOn = isOn;
        }

        public void SetChildGray(int index, bool isGray)
        {
            Transform trans = GetChildTransform(index);

            ImageGray im = trans.GetComponent<ImageGray>();
            // Turning gray off on a child that never had an ImageGray returns early, so no
            // component is added just to be disabled.
            if (!isGray && im == null)
            {
                return;
            }
            if (im == null)
            {
                // ImageGray is added on first use, so later calls find it and only toggle enabled.
                im = trans.gameObject.AddComponent<ImageGray>();
            }
            // Graying is switched by enabling the component, not by removing it.
            im.enabled = isGray;
        }

        /// <summary>
        /// 通用取得组件
        /// </summary>
        public Component GetCommonComponent(int index, string typeName)
        {
            Transform trans = GetChildTransform(index);
            // Looks up a component by type name; Unity returns null when no component of that name
            // is found, and the null reaches the caller.
            return trans.GetComponent(typeName);
        }

        public void SetChildToggleChange(int index, LuaFunction func, object data = null)
        {
            Transform trans = GetChildTransform(index);
            Toggle togg = trans.GetComponent<Toggle>();
            // Uses Unity's bool conversion, so a missing Toggle makes the call do nothing.
            if (togg)
            {
                // Existing listeners are removed first, so repeated calls leave only the latest
                // func attached.
                togg.onValueChanged.RemoveAllListeners();
                togg.onValueChanged.AddListener (delegate (bool isOn) {
                    // The callback receives the child's name, the new state and the data object
                    // captured when the listener was added; a null func is skipped by the ?. call.
                    func?.Call(trans.name, isOn, data);
                });
            }
        }

        public void SetChildAnimatorEnable(int index, bool flag)
        {
            Transform trans = GetChildTransform(index);
            Animator animator = trans.GetComponent<Animator>();
            // The child must carry an Animator; enabled is set to flag directly.
            animator.enabled = flag;
        }

        public void SetChildAnimatorInteger(int index, string name, int id, bool isUseTringger = false)
        {
            Transform trans = GetChildTransform(index);
            Animator animator = trans.GetComponent<Animator>();
            // The animator is enabled first because the parameter set below is meant to drive an
            // active animator.
            if (!animator.enabled)
                animator.enabled = true;

            if(isUseTringger)
            {
                // When isUseTringger is set, the fixed trigger "tTrigger" is fired before the
                // integer is written; the animator controller needs a trigger parameter with that
                // exact name.
                animator.SetTrigger("tTrigger");
            }
            animator.SetInteger(name, id);
        }

        public void SetChildAnimatorParameter(int index, string name, string type, string value)
        {
            Transform trans = GetChildTransform(index);
            Animator animator = trans.GetComponent<Animator>();
            // type is compared against four exact lowercase strings; any other type does nothing.
            // The value string is converted with Convert, so for example ("int", "3") sets 3,
            // while a value that cannot be parsed throws.
            if(type == "int")
            {
                animator.SetInteger(name, Convert.ToInt32(value));
            }else if(type == "float")
            {
                // The value is parsed as double and then narrowed to float.
                animator.SetFloat(name, (float)Convert.ToDouble(value));
            }else if(type == "bool")
            {
                // Convert.ToBoolean accepts "True" or "False" in any letter case.
                animator.SetBool(name, Convert.ToBoolean(value));
            }else if(type == "trigger")
            {
                // For a trigger the value string is ignored.
                animator.SetTrigger(name);
            }
        }

        public void LoadRawImageByWWW(int index, string path)
        {
            Transform trans = GetChildTransform(index);
            VELNOZOLoadWWW uiload = trans.GetComponent<VELNOZOLoadWWW>();
            // path is treated as a URL by this call; the local-file variant below goes through a
            // different loader method.
            uiload.LoadRawImageByURL(path);
        }

        public void LoadLocalFileRawImageByWWW(int index, string path)
        {
            Transform trans = GetChildTransform(index);
            VELNOZOLoadWWW uiload = trans.GetComponent<VELNOZOLoadWWW>();
            // Same component as above, but calls the local-file loader with the given path.
            uiload.LoadRawImageByLocalFile(path);
        }
        [APILevel(39, "从CDN下载资源")]
        public void ChildRawImageLoader(int StandID, int pathType, string baseURL, string filename, bool setNativeSize)
        {
            // Reads ChildTransformArray directly instead of going through GetChildTransform, so
            // StandID must be a valid position in that array. The int is cast to
            // VELNOZORawImageLoader.PathType without a range check.
            ChildTransformArray[StandID].GetComponent<VELNOZORawImageLoader>().LoadTexture((VELNOZORawImageLoader.PathType)pathType, baseURL, filename, setNativeSize);
        }

        public VELNOZOWidgetBase SetChildWidgetByData(int index, string[] datas)
        {
            // Works on the child's VELNOZOWidgetBase rather than this widget, so every entry below
            // is applied to that nested widget and the same one is returned.
            VELNOZOWidgetBase widget = GetChildWidgetBase(index);
            foreach (var data in datas)
            {
                // Each entry is "type##childIndex##value" with an optional fourth field, for
                // example "<type>##2##true". Entries that are missing a needed field throw
                // IndexOutOfRangeException, and non-numeric type or index strings make Convert
                // throw.
                string[] split = data.Split(new string[] { "##" }, System.StringSplitOptions.None);
                int type = System.Convert.ToInt32(split[0]);
                int childIndex = System.Convert.ToInt32(split[1]);
                switch ((DataPropKey)type)
                {
                    case DataPropKey.eWidgetActive:
                        widget.SetChildActive(childIndex, System.Convert.ToBoolean(split[2]));
                        break;
                    case DataPropKey.eWidgetText:
                        widget.SetChildText(childIndex, split[2]);
                        break;
                    case DataPropKey.eWidgetIcon:
                        // eWidgetIcon and eWidgetQualityEx need four fields, and the fourth is
                        // converted as a bool or an int.
                        widget.SetChildIcon(childIndex, split[2], System.Convert.ToBoolean(split[3]));
                        break;
                    case DataPropKey.eWidgetQuality:
                        widget.SetChildQulaity(childIndex, System.Convert.ToInt32(split[2]));
                        break;
                    case DataPropKey.eWidgetQualityEx:
                        widget.SetChildQulaityEx(childIndex, System.Convert.ToInt32(split[2]), System.Convert.ToInt32(split[3]));
                        break;
                    case DataPropKey.eWidgetQualityEffect:
                        widget.SetChildQualityEffect(childIndex, System.Convert.ToInt32(split[2]));
                        break;
                    case DataPropKey.eWidgetGray:
                        // The gray case always passes false for both extra flags of
                        // SetChildGraphicGray.
                        widget.SetChildGraphicGray(childIndex, System.Convert.ToBoolean(split[2]), false, false);
                        break;
                    case DataPropKey.eWidgetIconNative:
                        widget.SetIconNative(childIndex, System.Convert.ToBoolean(split[2]));
                        break;
                    default:
                        // An unhandled type only logs an error, and the loop goes on with the next
                        // entry.
                        Debug.LogError( $"未实现widget设置 type：{type} index：{childIndex}");
                        break;
                }
            }
            return widget;
        }

        // ###ScrollView SENDTOLUA ItemComponent
        public void InitChildDataPropArray(int index, DataProp[] propArray)
        {
            // GetComponent with an interface type returns whichever component implements it; when
            // none does, the call does nothing at all.
            IDataPropArraySetter setter = GetChildTransform(index).GetComponent<IDataPropArraySetter>();
            if (setter != null)
            {
                for (int i = 0; i < propArray.Length; ++i)
                {
                    // The array position becomes the sub-index: propArray[i] is stored under i.
                    setter.SetDataPropArray(i, propArray[i]);
                }
            }
        }

        public void SetChildDataPropArray(int index, int subIndex, DataProp prop)
        {
            IDataPropArraySetter setter = GetChildTransform(index).GetComponent<IDataPropArraySetter>();
            if (setter != null)
            {
                // Sets one sub-index only, leaving the other entries as they were.
                setter.SetDataPropArray(subIndex, prop);
            }
        }

        public void ResetChildDataPropArray(int index, int subIndex)
        {
            IDataPropArraySetter setter = GetChildTransform(index).GetComponent<IDataPropArraySetter>();
            if (setter != null)
            {
                // Resets the entry at subIndex through the setter.
                setter.ResetDataPropArray(subIndex);
            }
        }

        // ###ScrollView SENDTOLUA ItemComponent
        public void SetChildDataProp(int index, DataProp prop)
        {
            IDataPropSetter setter = GetChildTransform(index).GetComponent<IDataPropSetter>();
            if (setter != null)
            {
                // Same null check as the array setter: a child without an IDataPropSetter is
                // skipped without an error.
                setter.SetDataProp(prop);
            }
        }

        public void ResetChildDataProp(int index)
        {
            IDataPropSetter setter = GetChildTransform(index).GetComponent<IDataPropSetter>();
            if (setter != null)
            {
                // Resets the prop through the same IDataPropSetter interface used by
                // SetChildDataProp.
                setter.ResetDataProp();
            }
        }

        public virtual void SetChildLuaTable(int index, LuaTable luaTable, bool clearData = false)
        {
            // The child's receiver may itself be another VELNOZOWidgetBase, since this class
            // implements ILuaTableReceiver.
            ILuaTableReceiver receiver = GetChildTransform(index).GetComponent<ILuaTableReceiver>();
            if (receiver != null)
            {
                // When clearData is set, the receiver's table is cleared before the new one is
                // set; otherwise the new table goes straight to SetLuaTable.
                if (clearData)
                {
                    receiver.ClearLuaTable();
                }
                receiver.SetLuaTable(luaTable);
            }
        }

        public void SetItemBasePointerEvent(int index, Action<int, int, long> delagate)
        {
            VELNOZOItemBase itemBase = GetChildItemBase(index);

            // The wrapper drops clickCount and passes the captured child index, the item id and
            // item.series to the caller's delegate, so one delegate can serve many item children.
            itemBase.SetClickEventEx((itemId, item, clickCount) => {
                delagate(index, itemId, item.series);
            });
        }

        public VELNOZOItemGridView GetChildItemGridView(int index)
        {
            // Returns the component itself so the caller can call it directly; it is null if the
            // child has none.
            return GetChildTransform(index).GetComponent<VELNOZOItemGridView>();
        }

        public void SetChildRotation(int index, float x, float y, float z)
        {
            Transform t = GetChildTransform(index);
            // Euler angles are in degrees and set as local rotation, relative to the parent.
            t.localRotation = Quaternion.Euler(new Vector3(x, y, z));
        }

        [APILevel(260, "2024.11.15 李华 设置localRotation")]
        public void SetChildRotationEx(int index, Vector3 from, Vector3 to, Vector3 axis)
        {
            Transform t = GetChildTransform(index);
            // The quaternion is computed by GameInterface.GetChildRotation from the from, to and
            // axis vectors, and it replaces the local rotation.
            t.localRotation = GameInterface.GetChildRotation(from, to, axis);
        }

        #region Dotween相关

        /// <summary>
        /// Fixed order: rebuild the tween, then rewind, then play. Rewinding before playing makes
        /// the tween start from its beginning. opCode 0 plays, -1 plays backwards and 1 plays
        /// forward; any other code still rebuilds and rewinds but starts nothing.
        /// </summary>
        static void SetChildDOTweenAnimation_DOPlay_Impl(DOTweenAnimation o, bool reCreate, bool rewind, int opCode)
        {
            if (reCreate)
            {
                o.CreateTween();
            }

            if (rewind)
            {
                o.DORewind();
            }

            // For example, opCode -1 with rewind set rewinds to the start and then plays backwards
            // from there.
            switch (opCode)
            {
                case 0:
                    {
                        o.DOPlay();
                    }
                    break;
                case -1:
                    {
                        o.DOPlayBackwards();
                    }
                    break;
                case 1:
                    {
                        o.DOPlayForward();
                    }
                    break;
            }
        }

        /// <summary>
        /// Same steps as the overload above, with the end value set first.
        /// </summary>
        static void SetChildDOTweenAnimation_DOPlay_Impl(DOTweenAnimation o, Vector3 endVal, bool reCreate, bool rewind, int opCode)
        {
            // The end value is assigned before any rebuild, so a rebuilt tween plays to the new
            // target; without a rebuild the existing tween keeps the target it was built with.
            o.endValueV3 = endVal;

            if (reCreate)
            {
                o.CreateTween();
            }

            if (rewind)
            {
                o.DORewind();
            }

            switch (opCode)
            {
                case 0:
                    {
                        o.DOPlay();
                    }
                    break;
                case -1:
                    {
                        o.DOPlayBackwards();
                    }
                    break;
                case 1:
                    {
                        o.DOPlayForward();
                    }
                    break;
            }
        }

        public void PlayChildDOTween(int index, string id, Vector3 endVal, int opCode, int flag)
        {
            // flag is a bit mask: bit 0x1 rebuilds and bit 0x2 rewinds. For example, flag 3 does
            // both, flag 2 only rewinds, and flag 0 plays the existing tween as is.
            bool reCreate = (flag & 0x1) != 0;
            bool rewind = (flag & 0x2) != 0;

            // With no id, only the first DOTweenAnimation on the child is used. Its isValid flag
            // is checked before anything runs.
            if (string.IsNullOrEmpty(id))
            {
                DOTweenAnimation o = GetChildTransform(index).GetComponent<DOTweenAnimation>();
                if (!o.isValid)
                {
                    return;
                }
                SetChildDOTweenAnimation_DOPlay_Impl(o, endVal, reCreate, rewind, opCode);
                return;
            }

            // With an id, every DOTweenAnimation whose id matches is played, so duplicate ids all
            // receive the same end value and opCode; invalid ones are skipped.
            DOTweenAnimation[] dOTweenAnimations = GetChildTransform(index).GetComponents<DOTweenAnimation>();
            for (int i = 0; i < dOTweenAnimations.Length; i++)
            {
                if (id == dOTweenAnimations[i].id)
                {
                    DOTweenAnimation o = dOTweenAnimations[i];
                    if (o.isValid)
                    {
                        SetChildDOTweenAnimation_DOPlay_Impl(o, endVal, reCreate, rewind, opCode);
                    }
                }
            }
        }

        /// <summary>
        /// The default flag 0x1 rebuilds the tween on each call but does not rewind, and the
        /// default opCode 0 plays it.
        /// </summary>
        public void SetChildDOTweenAnimation_DOPlay(int index, string id = null, int opCode = 0, int flag = 0x1)
        {
            bool reCreate = (flag & 0x1) != 0;
            bool rewind = (flag & 0x2) != 0;
            // The same id rules apply as in PlayChildDOTween: no id uses the first component, and
            // an id reaches every matching component.
            if (string.IsNullOrEmpty(id))
            {
                DOTweenAnimation o = GetChildTransform(index).GetComponent<DOTweenAnimation>();
                if (!o.isValid)
                {
                    return;
                }
                SetChildDOTweenAnimation_DOPlay_Impl(o, reCreate, rewind, opCode);
                return;
            }
            DOTweenAnimation[] dOTweenAnimations = GetChildTransform(index).GetComponents<DOTweenAnimation>();
            for (int i = 0; i < dOTweenAnimations.Length; i++)
            {
                if (id == dOTweenAnimations[i].id)
                {
                    DOTweenAnimation o = dOTweenAnimations[i];
                    if (o.isValid)
                    {
                        SetChildDOTweenAnimation_DOPlay_Impl(o, reCreate, rewind, opCode);
                    }
                }
            }
        }

        /// <summary>
        /// Toggles pause on the selected animations, with the same id rules as the play calls.
        /// </summary>
        public void SetChildDOTweenAnimation_DOToggle(int index, string id = null)
        {
            if (string.IsNullOrEmpty(id))
            {
                DOTweenAnimation o = GetChildTransform(index).GetComponent<DOTweenAnimation>();
                if (!o.isValid)
                {
                    return;
                }
                // DOTogglePause switches between paused and playing, so two calls in a row return
                // to the first state.
                o.DOTogglePause();
                return;
            }
            DOTweenAnimation[] dOTweenAnimations = GetChildTransform(index).GetComponents<DOTweenAnimation>();
            for (int i = 0; i < dOTweenAnimations.Length; i++)
            {
                if (id == dOTweenAnimations[i].id)
                {
                    DOTweenAnimation o = dOTweenAnimations[i];
                    if (o.isValid)
                    {
                        o.DOTogglePause();
                    }
                }

            }
        }

        /// <summary>
        /// Pauses the selected animations, with the same id rules as the play calls.
        /// </summary>
        public void SetChildDOTweenAnimation_DOPause(int index, string id = null)
        {
            if (string.IsNullOrEmpty(id))
            {
                DOTweenAnimation o = GetChildTransform(index).GetComponent<DOTweenAnimation>();
                if (!o.isValid)
                {
                    return;
                }
                // Pauses only; a later play call resumes it, with a rebuild or rewind only if flag
                // asks for one.
                o.DOPause();
                return;
            }
            DOTweenAnimation[] dOTweenAnimations = GetChildTransform(index).GetComponents<DOTweenAnimation>();
            for (int i = 0; i < dOTweenAnimations.Length; i++)
            {
                if (id == dOTweenAnimations[i].id)
                {
                    DOTweenAnimation o = dOTweenAnimations[i];
                    if (o.isValid)
                    {
                        o.DOPause();
                    }
                }

            }
        }
        #endregion
    }
}
