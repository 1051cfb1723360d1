/*
 * Lays items out as a grid on top of EnhancedScrollerLua. Each scroller row is an
 * EnhancedScrollerGridColumn holding several cells, so a flat data index maps to a row by division
 * and to a cell by remainder. When the scroller asks for a row, GetCellView picks the prefab,
 * numbers the cells through Init, and calls the Lua OnSetCellView function with the row and all
 * its cells. Refreshes reach OnRefreshCellView the same way. hasWidget decides whether Lua
 * receives the views' widgets or the views themselves.
 */
using EnhancedUI.EnhancedScroller;
using UnityEngine;

namespace Lua
{
    public class EnhancedScrollerGridLua : EnhancedScrollerLua
    {
        public int Columns = 5;
        public bool hasWidget = true;

        protected override void Awake()
        {
            base.Awake();
        }

        public override EnhancedScrollerCellViewLua GetActiveCellView(int dataIndex)
        {
            // Example with Columns 5: data index 12 is cell 2 of row 2. Returns null when that row
            // is not currently active.
            int index = dataIndex / Columns;
            var cellView = Scroller.GetActiveCellView(index) as EnhancedScrollerGridColumn;
            if (cellView == null)
            {
                return null;
            }

            return cellView.Cells[dataIndex % Columns];
        }

        public override EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
        {
            EnhancedScrollerGridColumn cellView = null;
            var prefabIndex = 0;
            CellProperty cellProperty;
            // Here dataIndex is the row index, so CellProperties are looked up per row, not per
            // item.
            if (CellProperties.TryGetValue(dataIndex, out cellProperty))
            {
                prefabIndex = cellProperty.prefabIndex;
            }
            cellView = scroller.GetCellView(CellViewPrefabs[prefabIndex]) as EnhancedScrollerGridColumn;
            cellView.Init(this, dataIndex, Columns);

            // Without a Lua table, the row is still returned, numbered but not filled.
            if (_luaRefTable == null)
            {
                return cellView;
            }

            if (mOnSetCellViewFunc == null)
            {
                Debug.LogErrorFormat("unable to find function {0} on window {1}", OnSetCellView, name);
                return cellView;
            }

            // hasWidget decides the argument type: widgets go through CallScrollFuncWidget, and
            // views through CallScrollFunc.
            if(hasWidget){
                CallScrollFuncWidget(mOnSetCellViewFunc, dataIndex, cellIndex, cellView);
            }else{
                CallScrollFunc(mOnSetCellViewFunc, dataIndex, cellIndex, cellView);    
            }



            return cellView;
        }

        public override void RefreshCellView(EnhancedScrollerCellViewLua cellView)
        {
            if (mOnRefreshCellViewFunc == null)
            {
                Debug.LogErrorFormat("unable to find function {0} on window {1}", OnRefreshCellView, name);
                return;
            }
            
            EnhancedScrollerGridColumn grid = cellView as EnhancedScrollerGridColumn;
            // A view that is not a grid row is ignored, so nothing is refreshed for it.
            if (grid == null)
                return;
            
            if(hasWidget){
                CallScrollFuncWidget(mOnRefreshCellViewFunc, cellView.dataIndex, cellView.cellIndex, grid);
            }else{
                CallScrollFunc(mOnRefreshCellViewFunc, cellView.dataIndex, cellView.cellIndex, grid);    
            }
        }

        private void CallScrollFunc(Common.IScriptFunction func, int dataIndex, int cellIndex, EnhancedScrollerGridColumn cellView)
        {
            // Returns before BeginPCall, so no Lua call is started for a row without a cell array.
            if (cellView.Cells == null)
                return;

            func.BeginPCall();
            func.Push(_luaRefTable);
            // Lua indices are 1-based, so row 0 arrives as 1. After the row view, each cell is
            // pushed as its own argument, in array order.
            func.Push(dataIndex + 1);
            func.Push(cellIndex + 1);
            func.Push(cellView);
            for (int j = 0; j < cellView.Cells.Length; ++j)
            {
                func.Push(cellView.Cells[j]);
            }
            func.PCall();
            func.EndPCall();
        }
        
        private void CallScrollFuncWidget(Common.IScriptFunction func, int dataIndex, int cellIndex, EnhancedScrollerGridColumn cellView)
        {
            if (cellView.Cells == null)
                return;

            func.BeginPCall();
            func.Push(_luaRefTable);
            func.Push(dataIndex + 1);
            func.Push(cellIndex + 1);
            func.Push(cellView.mWidget);
            for (int j = 0; j < cellView.Cells.Length; ++j)
            {
                func.Push(cellView.Cells[j].mWidget);
            }
            func.PCall();
            func.EndPCall();
        }
    }
}
