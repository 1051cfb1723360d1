using System.Collections.Generic;
using EnhancedUI.EnhancedScroller;
using Lua;
using SuperScrollView;
using UnityEngine;
using UnityEngine.UI;
using VELNOZO;
using Xunit;

namespace Tests
{
    /// <summary>The game's scroll views on the EnhancedScroller and SuperScrollView stand-ins.</summary>
    public class PluginScrollTests
    {
        /// <summary>
        /// Each test starts from a reset engine loop with 0.25 s frames.
        /// </summary>
        public PluginScrollTests()
        {
            EngineLoop.Reset();
            EngineLoop.frameTime = 0.25f;
        }

        /// <summary>
        /// Returns the content RectTransform of a 200 × 300 ScrollRect and hands back its object
        /// through go. The content is parented with worldPositionStays false, so it keeps its own
        /// local values.
        /// </summary>
        static RectTransform ScrollView(string name, out GameObject go)
        {
            go = new GameObject(name, typeof(RectTransform));
            ((RectTransform)go.transform).sizeDelta = new Vector2(200f, 300f);
            ScrollRect scroll = go.AddComponent<ScrollRect>();
            scroll.content = new GameObject("content", typeof(RectTransform)).GetComponent<RectTransform>();
            scroll.content.SetParent(go.transform, false);
            return scroll.content;
        }

        [Fact]
        public void LuaScrollerMakesCellsForTheVisibleRowsAndJumpsToAnEntry()
        {
            GameObject go;
            ScrollView("list", out go);
            // The object stays inactive while the scroller, the prefab and its identifier are set,
            // and is enabled only once all of them are in place.
            go.SetActive(false);
            EnhancedScrollerLua list = go.AddComponent<EnhancedScrollerLua>();
            list.Scroller = go.AddComponent<VELNOZOEnhancedScroller>();
            GameObject cell = new GameObject("cell", typeof(RectTransform));
            ((RectTransform)cell.transform).sizeDelta = new Vector2(200f, 50f);
            EnhancedScrollerCellViewLua prefab = cell.AddComponent<EnhancedScrollerCellViewLua>();
            prefab.cellIdentifier = "cell";
            list.CellViewPrefabs = new[] { prefab };
            go.SetActive(true);

            // 100 cells of height 50 in a 300-high view: rows 0 to 5 fill it, so the end index is
            // 5 and cell 6 is not active.
            list.InitData(100, 0f);
            Assert.Equal(0, list.GetStartCellViewIndex());
            Assert.Equal(5, list.GetEndCellViewIndex());
            Assert.True(list.GetIsActiveCell(5));
            Assert.False(list.GetIsActiveCell(6));

            bool jumped = false;
            // The jump finishes and calls back before returning. Row 40 is then the first row
            // shown, so row 5 has no active cell.
            list.JumpToDataIndex(40, callback: () => jumped = true);
            Assert.True(jumped);
            Assert.Equal(40, list.GetStartCellViewIndex());
            Assert.False(list.GetIsActiveCell(5));
        }

        [Fact]
        public void LoopListBindsAWidgetForEachRowItShowsAndOnlyForThose()
        {
            GameObject go;
            ScrollView("loop", out go);
            LoopListView2 view = go.AddComponent<LoopListView2>();
            GameObject row = new GameObject("row", typeof(RectTransform));
            ((RectTransform)row.transform).sizeDelta = new Vector2(200f, 100f);
            row.AddComponent<LoopListViewItem2>();
            row.AddComponent<VELNOZOWidgetBase>();
            view.ItemPrefabDataList.Add(new ItemPrefabConfData { mItemPrefab = row });
            UILoopListView list = go.AddComponent<UILoopListView>();
            List<int> bound = new List<int>();
            list.SetAction((index, widget) => bound.Add(index), null);
            string[] names = new string[20];
            int[] ids = new int[20];
            for (int i = 0; i < 20; ++i)
            {
                names[i] = "row";
                ids[i] = 100 + i;
            }

            // The last row is bound first: the list measures it for the space below the rows.
            list.InitDataList(20, names, ids, null, null);
            Assert.Equal(new[] { 19, 0, 1, 2 }, bound);

            // Jumping to 10 binds rows 10 to 12, the three 100-high rows that fit. Row 2 is no
            // longer visible, and a shown row has a widget.
            list.JumpIndex(10);
            Assert.Equal(new[] { 19, 0, 1, 2, 10, 11, 12 }, bound);
            Assert.True(list.CheckItemVisiable(11));
            Assert.False(list.CheckItemVisiable(2));
            Assert.NotNull(list.GetItemWidget(12));

            // An insert above the shown rows shifts their data, so they are bound again.
            bound.Clear();
            list.InsertItem(0, "row", 99, 0, "");
            // Index 20 is the last of the now 21 rows, bound first just as 19 was for 20 rows.
            Assert.Equal(new[] { 20, 10, 11, 12 }, bound);

            // Rows appended together share the new-record index; an insert then renumbers them.
            list.AddItemList(2, new[] { "row", "row" }, new[] { 200, 201 }, null, null);
            list.InsertItem(0, "row", 98, 0, "");
        }
    }
}
