/*
 * Acts as the scroller's data source and as a bridge to a Lua window table. The scroller asks it
 * for cell count, sizes and views, and it passes visibility changes, refreshes, clicks and
 * scroll-edge stops on to Lua functions looked up by name in SetScriptObject. InitData sets the
 * count and default size, wires the visibility and refresh-finished callbacks, and reloads; Lua
 * callbacks run only once SetScriptObject has fetched them. Per-index CellProperties override the
 * default prefab and size. Indices sent to Lua are 1-based, and the row helpers work on the cells
 * of EnhancedScrollerRowViewLua.
 */
using System.Collections.Generic;
using VELNOZO;
using EnhancedUI.EnhancedScroller;
using LuaInterface;
using LuaState = LuaInterface.LuaState;
using UnityEngine;
using Common;
using System;

namespace Lua
{

    public class EnhancedScrollerLua : VELNOZOWindowLua,IEnhancedScrollerDelegate
    {
        /// <summary>
        /// Per-index override of which prefab a cell uses and its length along the scroll axis.
        /// </summary>
        public class CellProperty
        {
            public int prefabIndex;
            public float height;

            public CellProperty(int pi, float h)
            {
                prefabIndex = pi;
                height = h;
            }
        }

        /// <summary>
        /// Keyed by data index. Indices missing from it use prefab 0 and CellHeight.
        /// </summary>
        public Dictionary<int, CellProperty> CellProperties = new Dictionary<int, CellProperty>();

        protected const string OnSetCellView = "OnSetCellView";
        protected const string OnRefreshCellView = "OnRefreshCellView";
        protected const string OnScrollEndCall = "OnScrollEndCall";
        protected const string OnScrollStartCall = "OnScrollStartCall";
        protected const string OnAllCellViewRefreshFinishFunctionName = "OnAllCellViewRefreshFinish";
        public int GetNumberOfCells(EnhancedScroller scroller)
        {
            return NumberOfCells;
        }

        public float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
        {
            CellProperty cellProperty;
            // Example: with CellHeight 80 and an entry (1, 120) at index 3, index 3 is 120 long
            // and every other index is 80.
            if (CellProperties.TryGetValue(dataIndex, out cellProperty))
            {
                return cellProperty.height;
            }

            return CellHeight;
        }

        public System.Action<int, int, int> onTouchEvent;
        public EnhancedScroller Scroller;

        public delegate int GetPrefabIndex(int dataIndex, int cellIndex);
        [HideInInspector]
        public GetPrefabIndex GetPrefabIndexCallback = null;

        public delegate float GetCellHeight(int dataIndex);
        [HideInInspector]
        public GetCellHeight GetCellHeightCallback = null;

        [SerializeField]
        public EnhancedScrollerCellViewLua[] CellViewPrefabs;
        public int NumberOfCells =0;
        public float CellHeight =0f;


        protected IScriptFunction mOnSetCellViewFunc;
        protected IScriptFunction mOnRefreshCellViewFunc;
        protected IScriptFunction mOnScrollEndCallFunc;
        protected IScriptFunction mOnScrollStartCallFunc;
        protected IScriptFunction m_OnAllCellViewRefreshFinish;

        /// <summary>
        /// Only picks the prefab and sets the parent; no Lua function is called here.
        /// </summary>
        public virtual EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
        {
            int prefabIndex = 0;
            CellProperty cellProperty;
            if (CellProperties.TryGetValue(dataIndex, out cellProperty))
            {
                prefabIndex = cellProperty.prefabIndex;
            }

            // The prefab's view must derive from EnhancedScrollerCellViewLua, or the cast gives
            // null and the next line throws.
            EnhancedScrollerCellViewLua cellView = scroller.GetCellView(CellViewPrefabs[prefabIndex]) as EnhancedScrollerCellViewLua;
            cellView.mParent = this;
            return cellView;
        }

        public void SetCellCellProperty(int index, int prefabIndex, float height)
        {
            // Replaces any earlier entry for the same index.
            CellProperties[index] = new CellProperty(prefabIndex, height);
        }

        public void InitCellCellProperty(object[] array)
        {
            // A null array leaves the existing properties untouched, while a non-null array
            // replaces them all.
            if (array == null)
            {
                return;
            }

            CellProperties.Clear();
            for (int i = 0; i < array.Length; ++i)
            {
                // Each entry is read as {prefabIndex, size}, and its position in the array is the
                // data index. A null or short entry leaves that index on the defaults. Convert
                // accepts any numeric type here, not only int and float.
                object[] prop = (object[])array[i];
                if (prop == null || prop.Length < 2)
                {
                    continue;
                }

                CellProperties.Add(i, new CellProperty(Convert.ToInt32(prop[0]), Convert.ToSingle(prop[1])));
            }
        }

        public void DoReloadData(float scrollPositionFactor = 0f)
        {
            Scroller.ReloadData(scrollPositionFactor);
        }

        public void DoRefreshActiveCellViews()
        {
            Scroller.RefreshActiveCellViews();
        }

        public void DoRefreshCellView(int dataIndex)
        {
            // Refreshes the view only if that index is currently active.
            var cellView = Scroller.GetActiveCellView(dataIndex);
            if (cellView != null)
            {
                cellView.RefreshCellView();
            }
        }

        public int GetStartCellViewIndex()
        {
            return Scroller.StartCellViewIndex;
        }

        public int GetEndCellViewIndex()
        {
            return Scroller.EndCellViewIndex;
        }

        public virtual EnhancedScrollerCellViewLua GetActiveCellView(int dataIndex)
        {
            return Scroller.GetActiveCellView(dataIndex) as EnhancedScrollerCellViewLua;
        }

        public bool GetIsActiveCell(int dataIndex)
        {
            return GetActiveCellView(dataIndex) != null;
        }

        public virtual VELNOZOWidgetBase GetActiveVELNOZO_Window(int dataIndex)
        {
            var cellView = Scroller.GetActiveCellView(dataIndex) as EnhancedScrollerCellViewLua;
            if (cellView == null)
            {
                return null;
            }

            return cellView.mWidget;
        }

        public bool IsOnSetCellView = true;
        public bool IsOnRefreshCellView = true;
        public bool IsAllCellViewRefreshFinish = true;
        public bool IsOnScrollEndCall = false;
        public bool IsOnScrollStartCall = false;
        public bool PassWidgetAsArgument = true;
        public bool PassInActiveAsArgument = false;
        private float yPer = 1;

        public void InitData(int n, float h)
        {
            NumberOfCells = n;

            if (h <= 0f)
            {
                // h of zero or less falls back to the first prefab's RectTransform size along the
                // scroll axis: height for vertical, width otherwise. For example, a 300x80 prefab
                // in a vertical list gives 80.
                Vector2 size = CellViewPrefabs[0].GetComponent<RectTransform>().sizeDelta;
                h = (int)Scroller.scrollDirection == (int)EnhancedScroller.ScrollDirectionEnum.Vertical ? size.y : size.x;
            }

            CellHeight = h;
            // The callbacks are assigned, not added, so each InitData replaces earlier handlers.
            // The reload then lays out from position 0.
            Scroller.cellViewVisibilityChanged = new CellViewVisibilityChangedDelegate(OnCellViewVisibilityChanged);
            if(IsAllCellViewRefreshFinish)
            {
                Scroller.allCellViewRefreshFinish = new System.Action(OnAllCellViewRefreshFinish);
            }
            Scroller.ReloadData(0f);
        }
        
        public virtual void OnCellViewVisibilityChanged(EnhancedScrollerCellView cellView)
        {
            // Cells that became inactive are passed to Lua only when PassInActiveAsArgument is
            // set, so that Lua can also read the active flag.
            if(!PassInActiveAsArgument && !cellView.active)
            {
                return;
            }
           if(_luaRefTable == null)
            {
                return;
            }
            if (mOnSetCellViewFunc == null)
            {
                Debug.LogErrorFormat("unable to find function {0} on window {1}", OnSetCellView, name);
                return;
            }
            EnhancedScrollerCellViewLua cell = cellView as EnhancedScrollerCellViewLua;
            // Passes the widget when there is one, otherwise the transform, so Lua always gets an
            // object for the cell.
            if (cell.mWidget != null)
            {
                CallScrollFunc(mOnSetCellViewFunc, cellView.dataIndex, cellView.cellIndex, cell.mWidget, cellView.active);
            }
            else
            {
                CallScrollFunc(mOnSetCellViewFunc, cellView.dataIndex, cellView.cellIndex, cell.transform, cellView.active);
            }
           
        }

        public void OnAllCellViewRefreshFinish()
        {
            if (m_OnAllCellViewRefreshFinish != null)
            {
                this.CallScrollFunc(m_OnAllCellViewRefreshFinish);
            }
        }

        public int GetCellViewCurIndex()
        {
            // Index of the cell at the current scroll position.
            return Scroller.GetCellViewIndexAtPosition(Scroller.ScrollPosition);
        }

        /// <summary>
        /// Each Lua function is fetched only if its flag is set. With a flag cleared, the field
        /// stays null and that callback never runs. The flags are read only here, so changing them
        /// later does not fetch anything.
        /// </summary>
        public override void SetScriptObject(IScriptStringKeyObject table)
        {
            base.SetScriptObject(table);
            if (IsOnSetCellView)
            {
                mOnSetCellViewFunc = table.GetFunction(OnSetCellView);
            }
            if(IsOnRefreshCellView)
            {
                mOnRefreshCellViewFunc = table.GetFunction(OnRefreshCellView);
            }
            if (IsOnScrollEndCall)
            {
                mOnScrollEndCallFunc = table.GetFunction(OnScrollEndCall);
            }
            if (IsOnScrollStartCall)
            {
                mOnScrollStartCallFunc = table.GetFunction(OnScrollStartCall);
            }
            if(IsAllCellViewRefreshFinish)
            {
                m_OnAllCellViewRefreshFinish = table.GetFunction(OnAllCellViewRefreshFinishFunctionName);
            }  
        }

        public virtual void RefreshCellView(EnhancedScrollerCellViewLua cellView)
        {
            if (mOnRefreshCellViewFunc == null)
            {
                Debug.LogErrorFormat("unable to find function {0} on window {1}", OnRefreshCellView, name);
                return;
            }
            if (cellView.mWidget != null)
            {
                CallScrollFunc(mOnRefreshCellViewFunc, cellView.dataIndex, cellView.cellIndex, cellView.mWidget, cellView.active);
            }
            else
            {
                CallScrollFunc(mOnRefreshCellViewFunc, cellView.dataIndex, cellView.cellIndex, cellView.transform, cellView.active);
            }
        }
        
        /// <summary>
        /// Calls the named Lua function on the window table with 1-based data and cell indices.
        /// </summary>
        public void CallCellFunction(string arg,EnhancedScrollerCellViewLua cellView)
        {
            if (_luaRefTable == null)
            {
                return;
            } 
            if(PassWidgetAsArgument){
                _luaRefTable.Call(arg, cellView.dataIndex + 1, cellView.cellIndex + 1);
            }else{
                _luaRefTable.Call(arg, cellView.dataIndex + 1, cellView.cellIndex + 1,cellView);
            }
        }

        /// <summary>
        /// Registers this object as the scroller's delegate and subscribes to its scrolling events;
        /// base.Awake is not called here.
        /// </summary>
        protected override void Awake()
        {
            Scroller.scrollerScrollingChanged += ScrollingChanged;
            Scroller.scrollerScrolled += scrollerScrolled;
            Scroller.Delegate = this;
        }

        /// <summary>
        /// Disposes each fetched Lua function reference and nulls its field before base.OnDestroy
        /// runs.
        /// </summary>
        protected override void OnDestroy()
        {
            if (mOnSetCellViewFunc != null)
            {
                mOnSetCellViewFunc.Dispose();
                mOnSetCellViewFunc = null;
            }

            if (mOnRefreshCellViewFunc != null)
            {
                mOnRefreshCellViewFunc.Dispose();
                mOnRefreshCellViewFunc = null;
            }

            if (mOnScrollEndCallFunc != null)
            {
                mOnScrollEndCallFunc.Dispose();
                mOnScrollEndCallFunc = null;
            }

            if (mOnScrollStartCallFunc != null)
            {
                mOnScrollStartCallFunc.Dispose();
                mOnScrollStartCallFunc = null;
            }

            if (m_OnAllCellViewRefreshFinish != null)
            {
                m_OnAllCellViewRefreshFinish.Dispose();
                m_OnAllCellViewRefreshFinish = null;
            }

            base.OnDestroy();
        }

        public void JumpToDataIndex(int dataIndex, float scrollerOffset = 0f,
            float cellOffset = 0f, bool useSpacing = true, int tweenType = 0, float tweenTime = 0f, System.Action callback = null)
        {
            Scroller.IsJumpToDataIndex=true;
            Scroller.jumpToDataIndexCompleteCallback = callback;
            // tweenType is cast straight to EnhancedScroller.TweenType, so the caller passes the
            // enum's numeric value. The callback is stored on the scroller, and the scroller's own
            // JumpToDataIndexComplete is passed as the finish handler.
            Scroller.JumpToDataIndex(dataIndex, scrollerOffset, cellOffset, useSpacing,
                (EnhancedScroller.TweenType)tweenType, tweenTime, Scroller.JumpToDataIndexComplete);
        }
        public void AutoMove(float speed,float step,bool order = true,bool vertical = true,bool isReset = true)
        {
            Scroller.AutoMoveStart(speed, step, order, vertical, isReset);
        }

        public void StopAutoMove()
        {
            Scroller.AutoMoveEnd();
        }
        
        /// <summary>
        /// Argument order is: the table, the 1-based data index, the 1-based cell index, then the
        /// cell object only if PassWidgetAsArgument is set and the active flag only if
        /// PassInActiveAsArgument is set. The Lua function's parameters must match whichever flags
        /// are set.
        /// </summary>
        private void CallScrollFunc<T>(IScriptFunction func, int dataIndex, int cellIndex, T cellView, bool active) where T : UnityEngine.Object
        {
            func.BeginPCall();
            func.Push(_luaRefTable);
            func.Push(dataIndex + 1);
            func.Push(cellIndex + 1);
            if(PassWidgetAsArgument){
                func.Push(cellView as UnityEngine.Object);
            }
            if(PassInActiveAsArgument){
                func.Push(active);
            }
            func.PCall();
            func.EndPCall();
        }

        private void CallScrollFunc(IScriptFunction func)
        {
            func.BeginPCall();
            func.Push(_luaRefTable);
            func.PCall();
            func.EndPCall();
        }

        private void ScrollingChanged(EnhancedScroller scroller, bool scrolling)
        {
            // Only vertical scrollers report edges. When scrolling stops, a yPer of 0 or below
            // runs OnScrollEndCall, 1 or above runs OnScrollStartCall, and anything between does
            // nothing. yPer starts at 1, so a stop before any scroll event counts as the start
            // edge.
            if (!scrolling && scroller.scrollDirection == EnhancedScroller.ScrollDirectionEnum.Vertical)
            {
                if (yPer <= 0)
                {
                    if (mOnScrollEndCallFunc == null)
                        return;

                    CallScrollFunc(mOnScrollEndCallFunc);
                }
                else if (yPer >= 1)
                {
                    if (mOnScrollStartCallFunc == null)
                        return;
                    CallScrollFunc(mOnScrollStartCallFunc);
                }
                else
                {
                    return;
                }
            }
        }

        private void scrollerScrolled(EnhancedScroller scroller, Vector2 val, float scrollPosition)
        {
            if ((int) scroller.scrollDirection == (int) EnhancedScroller.ScrollDirectionEnum.Vertical)
            {
                // Keeps the latest vertical value from the scroller for ScrollingChanged.
                yPer = val.y;
            }
        }

        public void SetLuaTable(int dataIndex, LuaTable table)
        {
            var cellView = this.GetActiveCellView(dataIndex);
            if (cellView != null)
            {
                cellView.mWidget.SetLuaTable(table);
            }
        }

        public void SetCellLuaTable(int dataIndex, int cellIndex, LuaTable table)
        {
            // Does nothing when the row is not active or is not a row view. cellIndex is a 0-based
            // position in Cells.
            var cellView = this.GetActiveCellView(dataIndex) as EnhancedScrollerRowViewLua;
            if (cellView != null)
            {
                cellView.Cells[cellIndex].SetLuaTable(table);
            }
        }

        public void ClearRowLuaTable(int dataIndex)
        {
            // Clears the table of every cell in an active row.
            var cellView = this.GetActiveCellView(dataIndex) as EnhancedScrollerRowViewLua;
            if (cellView != null)
            {
                foreach (var cell in cellView.Cells)
                {
                    cell.ClearLuaTable();
                }
            }
        }

        public void ClearRowLuaTable(int dataIndex, int cellIndex)
        {
            var cellView = this.GetActiveCellView(dataIndex) as EnhancedScrollerRowViewLua;
            if (cellView != null)
            {
                cellView.Cells[cellIndex].ClearLuaTable();
            }
        }

        public void ClearCellLuaTable(int dataIndex)
        {
            var cellView = this.GetActiveCellView(dataIndex);
            if (cellView != null)
            {
                cellView.mWidget.ClearLuaTable();
            }
        }

        public VELNOZOWidgetBase GetCell(int dataIndex, int cellIndex)
        {
            var cellView = this.GetActiveCellView(dataIndex);
            if (cellView == null)
            {
                return null;
            }

            return cellView.mWidget;
        }

        public VELNOZOWidgetBase GetCell(int dataIndex, int rowIndex, int cellIndex)
        {
            var cellView = this.GetActiveCellView(rowIndex) as EnhancedScrollerRowViewLua;
            if (cellView == null)
            {
                return null;
            }

            return cellView.Cells[cellIndex];
        }

        public void RefreshActiveCellViews()
        {
            DoRefreshActiveCellViews();
        }

        internal override void ParseLuaTableKeyValue(LuaState luaState, int keyPos, int valuePos, object userData)
        {
            EnhancedScrollerRowViewLua cellView = userData as EnhancedScrollerRowViewLua;
            // The key is used directly as the position in the row's Cells, and a null value table
            // is skipped.
            int keyIndex = luaState.CheckValue<int>(keyPos);
            LuaTable valueTable = luaState.CheckLuaTable(valuePos);
            if (valueTable == null)
            {
                return;
            }

            cellView.Cells[keyIndex].SetLuaTable(valueTable);
        }

        public void SetCellLuaTable(int dataIndex, LuaTable inputDataTable)
        {
            var cellView = this.GetActiveCellView(dataIndex) as EnhancedScrollerRowViewLua;
            // A null table clears every cell of an active row; otherwise the table's entries are
            // parsed into that row's cells.
            if (cellView != null && inputDataTable == null)
            {
                foreach (var cell in cellView.Cells)
                {
                    cell.ClearLuaTable();
                }

                return;
            }

            // The using block disposes the passed table after parsing, even when the row is not
            // active, so the caller must not use it afterwards.
            using (inputDataTable)
            {
                if (cellView != null)
                {
                    LuaStateUtils.ParseLuaTable(inputDataTable, ParseLuaTableKeyValue, cellView);
                }
            }
        }
    }
}
