using AssetBundleSystem;
using Lua;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using VELNOZO;
using Xunit;

namespace Tests
{
    public class UITypesTests
    {
        public UITypesTests()
        {
            EngineLoop.Reset();
            Screen.width = 800;
            Screen.height = 600;
        }

        // The asset system the windows' bundles come from, GUI_ROOT as the first scene holds it
        // (VELNOZOManager with its default canvas, which takes raycasts), and an event system with its
        // input module.
        internal static VELNOZOManager MakeGuiRoot()
        {
            new GameObject("AssetBundleCacheManager", typeof(AssetBundleCacheManager));
            new GameObject("EventSystem", typeof(EventSystem), typeof(StandaloneInputModule));
            var root = new GameObject("GUI_ROOT");
            root.SetActive(false);
            var canvas = new GameObject("Canvas", typeof(RectTransform), typeof(Canvas), typeof(GraphicRaycaster));
            canvas.transform.SetParent(root.transform, false);
            var manager = root.AddComponent<VELNOZOManager>();
            manager.defaultCanvas = canvas.GetComponent<Canvas>();
            root.SetActive(true);
            return manager;
        }

        // A window prefab as the game's are: inactive until shown, the window script on its root,
        // a title and an OK button that the script reaches through ChildTransformArray.
        static GameObject MakeWindowPrefab()
        {
            var prefab = new GameObject("TestWindow", typeof(RectTransform));
            prefab.SetActive(false);
            ((RectTransform)prefab.transform).sizeDelta = new Vector2(800f, 600f);
            RectTransform title = UITests.MakeRect("Title", prefab.transform, new Vector2(300f, 40f), new Vector2(0f, 100f));
            title.gameObject.AddComponent<Text>();
            RectTransform ok = UITests.MakeRect("OK", prefab.transform, new Vector2(120f, 40f), new Vector2(0f, -100f));
            ok.gameObject.AddComponent<Image>();
            ok.gameObject.AddComponent<Button>();
            var window = prefab.AddComponent<VELNOZOWindowLua>();
            window.ChildTransformArray = new Transform[] { title, ok };
            return prefab;
        }

        [Fact]
        public void WindowOpensFromItsPrefabTakesAClickAndCloses()
        {
            MakeGuiRoot();
            GameObject prefab = MakeWindowPrefab();

            VELNOZOWindowLua window = UIManager.CreateWindow(prefab, 0, "ui/windows/test.ab");
            window.Show();
            EngineLoop.Step();
            Assert.Same(VELNOZOManager.Instance.defaultCanvas.transform, window.transform.parent);
            Assert.True(window.gameObject.activeInHierarchy);

            window.SetChildText(0, "Hello");
            int clicks = 0;
            window.SetChildButtonClick(1, () => clicks++, true, 0);
            Assert.Equal("Hello", window.GetChildTransform(0).GetComponent<Text>().text);

            UITests.Click(new Vector2(400f, 300f - 100f));
            Assert.Equal(1, clicks);
            UITests.Click(new Vector2(400f, 300f + 100f));
            Assert.Equal(1, clicks);

            // With no transitions the window has no exit time: Close destroys it at the frame's end.
            window.Close();
            EngineLoop.Step();
            Assert.True(window == null);
        }

        // The system-notify tips as the game's GUI holds them: SystemMsgTip with a SystemWarnTip that
        // spawns its tips from a TipText prefab (a text on a canvas group).
        [Fact]
        public void SystemNotifyTipsStackUpThenFadeOut()
        {
            MakeGuiRoot();
            EngineLoop.frameTime = 0.05f;
            var tipPrefab = new GameObject("TipText", typeof(RectTransform), typeof(CanvasGroup));
            RectTransform label = UITests.MakeRect("Label", tipPrefab.transform, new Vector2(300f, 40f), Vector2.zero);
            var tipText = tipPrefab.AddComponent<TipText>();
            tipText._tipText = label.gameObject.AddComponent<Text>();
            tipText._canvasGroup = tipPrefab.GetComponent<CanvasGroup>();

            var hub = new GameObject("SystemMsgTip", typeof(RectTransform));
            hub.SetActive(false);
            hub.transform.SetParent(VELNOZOManager.Instance.defaultCanvas.transform, false);
            var notify = UITests.MakeRect("SystemNotify", hub.transform, new Vector2(600f, 300f), Vector2.zero).gameObject.AddComponent<SystemWarnTip>();
            notify._tipTextPrefab = tipPrefab;
            var msgTip = hub.AddComponent<SystemMsgTip>();
            msgTip._systemNotify = notify;
            hub.SetActive(true);
            int overs = 0;
            notify.SetNoticeShowOver(() => overs++);

            SystemMsgTip.Instacne.AddSystemNotify("first");
            SystemMsgTip.Instacne.AddSystemNotify("second");
            EngineLoop.Run(45);
            TipText[] tips = notify.GetComponentsInChildren<TipText>();
            Assert.Equal(new[] { "first", "second" }, System.Array.ConvertAll(tips, t => t._tipText.text));
            // The older tip is pushed up towards one tip's height as the newer one comes in under it.
            Assert.InRange(tips[0].GetYPosition(), notify._unitOffset - 5f, notify._unitOffset);
            Assert.InRange(tips[1].GetYPosition(), -5f, 0f);
            Assert.Equal(0, overs);

            EngineLoop.Run(60);
            Assert.All(tips, t => Assert.Equal(Vector3.zero, t.transform.localScale));
            Assert.Equal(1, overs);
        }

        // A grid of item slots from its slot prefab, its view (if any) and mode set before it wakes.
        static VELNOZOItemGridView NewItemGrid(VELNOZOItemGridView.CreatType mode, float viewHeight = 0f)
        {
            var go = new GameObject("Grid", typeof(RectTransform));
            go.SetActive(false);
            var grid = go.AddComponent<VELNOZOItemGridView>();
            grid.slotItem = new GameObject("Slot", typeof(RectTransform), typeof(VELNOZOItemBase));
            grid.ContentRectTransform = UITests.MakeRect("Content", grid.transform, Vector2.zero, Vector2.zero);
            grid.content = grid.ContentRectTransform.gameObject;
            if (viewHeight > 0f)
                grid.ViewPort = UITests.MakeRect("View", grid.transform, new Vector2(100f, viewHeight), Vector2.zero);
            grid.CreatMode = mode;
            go.SetActive(true);
            return grid;
        }

        // A grid as a script fills it: seven slots in rows of five, then one data entry a slot,
        // the first entry for the first slot.
        [Fact]
        public void AnItemGridKeepsTheSlotsItMakesAndGivesEachSlotItsOwnEntry()
        {
            var grid = NewItemGrid(VELNOZOItemGridView.CreatType.eCreatNomal);

            grid.CreateGridsWithNum(5, 7);
            Assert.Equal(7, grid.GetAllGrid().Count);
            grid.InitItemArray(new[] { new DataProp { { (int)DataPropKey.eItemID, 11 } }, new DataProp { { (int)DataPropKey.eItemID, 12 } } });
            Assert.Equal(new[] { 11, 12, -1 }, grid.GetAllGrid().GetRange(0, 3).ConvertAll(i => i.itemId));

            // Five entries shown leave one row; a row added then goes below all seven slots.
            grid.SetDataVisible(5, true);
            grid.AddExpandRow(1);
            Assert.Equal(11, grid.GetAllGrid()[7].itemIndex);
        }

        // The same grid built a few slots a frame, its data given while the slots are still coming.
        [Fact]
        public void ASlowItemGridFillsTheSlotsMadeAfterItsDataCame()
        {
            var grid = NewItemGrid(VELNOZOItemGridView.CreatType.eCreatSlow);

            grid.CreateGridsWithNum(5, 10);
            grid.InitItemArray(new[] { new DataProp { { (int)DataPropKey.eItemID, 11 } }, new DataProp(), new DataProp(), new DataProp { { (int)DataPropKey.eItemID, 14 } } });
            EngineLoop.Run(10);
            Assert.Equal(10, grid.GetAllGrid().Count);
            Assert.Equal(new[] { 11, -1, -1, 14, -1 }, grid.GetAllGrid().GetRange(0, 5).ConvertAll(i => i.itemId));
        }

        // A one-column grid that makes only the slots in its 200-high view, scrolled down to rows 5 to 7.
        [Fact]
        public void AVisibleOnlyItemGridFillsTheSlotsItMakesWhenScrolled()
        {
            var grid = NewItemGrid(VELNOZOItemGridView.CreatType.eCreatVisible, 200f);

            grid.CreateGridsWithNum(1, 10);
            var data = new DataProp[10];
            for (int i = 0; i < 10; i++) data[i] = new DataProp { { (int)DataPropKey.eItemID, 21 + i } };
            grid.InitItemArray(data);
            grid.ContentRectTransform.anchoredPosition = new Vector2(0f, 500f);
            grid.NeedUpdateClip = true;
            EngineLoop.Step();
            VELNOZOItemBase sixth = grid.GetAllGrid().Find(i => i.itemIndex == 6);
            Assert.Equal(26, sixth.itemId);
        }

        // An eased bar from 0 to 53 of 100, whose eased end is a hair under 53 in floats.
        [Fact]
        public void AnEasedProgressBarEndsOnItsTargetAndReportsTheEnd()
        {
            var bar = new GameObject("Bar").AddComponent<VELNOZOProgressbarBase>();
            bar.EnableEase = true;
            bar.Value = 0;
            int ends = 0;
            bar.OnAnimateFinish.AddListener(() => ends++);
            bar.Animate(53);
            EngineLoop.Run(120);
            Assert.Equal(53, bar.Value);
            Assert.Equal(1, ends);
            Assert.False(bar.enabled);
        }

        // A bar that may run both ways, raised from 0 to 50 of 100 over two seconds.
        [Fact]
        public void AReversibleProgressBarRisesAllTheWayToItsTarget()
        {
            var bar = new GameObject("Bar").AddComponent<VELNOZOProgressBarAni>();
            bar.PregressImage = bar.gameObject.AddComponent<Image>();
            int ends = 0;
            bar.OnAnimateFinish = (a, b) => ends++;
            bar.Animate(0, 50, 100, 2f, true);
            EngineLoop.Run(180);
            Assert.Equal(0.5f, bar.PregressImage.fillAmount);
            Assert.Equal(1, ends);
        }

        // A looping ground glides to x = 10, and when it arrives its callback jumps it to x = 50.
        [Fact]
        public void ALoopingGroundJumpsWhereTheEndOfItsGlideSendsIt()
        {
            var ground = new GameObject("Ground").AddComponent<VELNOZOLoop3DGroundCurve>();
            ground.TargetRoot = new GameObject("Root").transform;
            ground.Width = ground.Height = 100f;
            ground.HeightLimit = new Vector2(-100f, 100f);
            ground.MoveToPosition(new Vector3(10f, 0f, 0f), 0.1f, 100f, ret => ground.MoveToPosition(new Vector3(50f, 0f, 0f), 0f, 100f, null));
            EngineLoop.Run(60);
            Assert.Equal(50f, ground.TargetRoot.position.x);
        }

        // A looping ground hands back the ID of the prop it wraps, and clearing it unwraps that prop.
        [Fact]
        public void ALoopingGroundsPropIsFoundByItsIdAndUnwrappedWhenTheGroundIsCleared()
        {
            var ground = new GameObject("Ground").AddComponent<VELNOZOLoop3DGroundCurve>();
            ground.TargetRoot = new GameObject("Root").transform;
            var manager = new GameObject("EntityManager").AddComponent<EntitySystem.EntityManager>();
            int prop = ground.AddEntity3D(0, Vector2.one, Vector3.zero, Vector3.one, Vector3.zero, null);
            EntitySystem.Entity entity = manager.GetEntity(prop);
            Assert.NotNull(entity.GetComponent<VELNOZOLoop3DGroundItem>());
            ground.RemoveAllEntity();
            EngineLoop.Run(1);
            Assert.Null(entity.GetComponent<VELNOZOLoop3DGroundItem>());
        }
    }
}
