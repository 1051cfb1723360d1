/*
 * Drives the game's UI widgets through the engine's event pipeline. Each test builds a canvas or a
 * bare RectTransform, adds the widget and steps EngineLoop, then feeds mouse state through Input
 * so that EventSystem raycasts and dispatches as it would in play. The helpers MakeCanvas,
 * MakeRect and Click are shared by the tests; MakeRect and Click are internal, so the rest of the
 * assembly can use them too. Positions are traced against an 800 x 600 screen, where a canvas
 * child at anchoredPosition zero sits under (400, 300). Most tests step one frame after setup
 * before sending input, and many require a callback to fire exactly once.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using VELNOZO;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Tests clicks, long presses, buttons, blockers, masks, input fields, scroll views, layouts,
    /// lists and widget helpers, each starting from a reset loop and a fixed screen size.
    /// </summary>
    public class UITests
    {
        /// <summary>
        /// Runs before every test, since xUnit creates a fresh instance for each one.
        /// </summary>
        public UITests()
        {
            EngineLoop.Reset();
            // With an 800 x 600 screen, the overlay canvas is 800 by 600. A child anchored at its
            // centre with position zero is therefore under the screen point (400, 300).
            Screen.width = 800;
            Screen.height = 600;
        }

        // An overlay canvas with a raycaster and an event system with its input module.
        static Canvas MakeCanvas()
        {
            // The event system object is not kept; tests reach it through EventSystem.current.
            // StandaloneInputModule turns the mouse state set through Input into pointer events.
            new GameObject("EventSystem", typeof(EventSystem), typeof(StandaloneInputModule));
            // GraphicRaycaster is what lets a pointer find the canvas's graphics; without it, no
            // UI element would be hit.
            return new GameObject("Canvas", typeof(RectTransform), typeof(Canvas), typeof(GraphicRaycaster)).GetComponent<Canvas>();
        }

        internal static RectTransform MakeRect(string name, Transform parent, Vector2 size, Vector2 position)
        {
            // A new RectTransform has its anchors and pivot at the centre, so anchoredPosition is
            // measured from the parent's centre.
            var rt = new GameObject(name, typeof(RectTransform)).GetComponent<RectTransform>();
            // Passing false keeps local values, so the size and position set next are relative to
            // the parent. A null parent leaves the object at the root.
            rt.SetParent(parent, false);
            rt.sizeDelta = size;
            rt.anchoredPosition = position;
            return rt;
        }

        internal static void Click(Vector2 screenPoint)
        {
            // The button is pressed for one frame and released on the next, so the input module
            // sees it go down in the first Step and up in the second: a full click on whatever
            // lies under the point.
            Input.mousePosition = screenPoint;
            Input.SetMouseButton(0, true);
            EngineLoop.Step();
            Input.SetMouseButton(0, false);
            EngineLoop.Step();
        }

        [Fact]
        public void PointerClickThroughTheEventSystemReachesTheGameHandler()
        {
            Canvas canvas = MakeCanvas();
            RectTransform button = MakeRect("Button", canvas.transform, new Vector2(100f, 40f), new Vector2(50f, 0f));
            button.gameObject.AddComponent<Image>();
            var handler = button.gameObject.AddComponent<VELNOZOClickHandler>();
            var calls = new List<string>();
            handler.OnDownEvent.AddListener(() => calls.Add("down"));
            handler.OnUpEvent.AddListener(() => calls.Add("up"));
            handler.OnClickEvent.AddListener(() => calls.Add("click"));
            // One frame passes so the new components have started before any input arrives.
            EngineLoop.Step();

            // The button is centred at (450, 300) and spans x 400 to 500 and y 280 to 320, so
            // (490, 315) is inside it near its top-right corner.
            Click(new Vector2(400f + 50f + 40f, 300f + 15f));
            Assert.Equal(new[] { "down", "up", "click" }, calls);

            calls.Clear();
            // (380, 300) lies left of the button's edge at x 400, so nothing is raised.
            Click(new Vector2(400f - 20f, 300f));
            Assert.Empty(calls);
        }

        [Fact]
        public void AWidgetReportsTouchDownUpAndClickEachWhenItHappens()
        {
            Canvas canvas = MakeCanvas();
            RectTransform rt = MakeRect("Cell", canvas.transform, new Vector2(100f, 100f), Vector2.zero);
            rt.gameObject.AddComponent<Image>();
            // TouchEvent sits beside the widget on the same object. The flags passed to
            // SetTouchEvent choose which events reach the callback.
            rt.gameObject.AddComponent<TouchEvent>();
            var widget = rt.gameObject.AddComponent<VELNOZOWidgetBase>();
            var calls = new List<VELNOZOEvent>();
            // The callback receives the event, a count and the widget; only the event is recorded.
            widget.SetTouchEvent((evt, count, w) => calls.Add(evt), VELNOZOEvent.TOUCH_DOWN_EVT | VELNOZOEvent.TOUCH_UP_EVT | VELNOZOEvent.TOUCH_CLICK_EVT);
            EngineLoop.Step();

            Click(new Vector2(400f, 300f));
            // The events must arrive in order: down, then up, then click.
            Assert.Equal(new[] { VELNOZOEvent.TOUCH_DOWN_EVT, VELNOZOEvent.TOUCH_UP_EVT, VELNOZOEvent.TOUCH_CLICK_EVT }, calls);
        }

        [Fact]
        public void AClickerTakesTheNextTapAfterALongPressReleasedOffIt()
        {
            Canvas canvas = MakeCanvas();
            RectTransform rt = MakeRect("Item", canvas.transform, new Vector2(100f, 100f), Vector2.zero);
            var clicker = rt.gameObject.AddComponent<VELNOZOClicker>();
            int longPresses = 0, clicks = 0;
            clicker.OnLongPress.AddListener(() => longPresses++);
            clicker.OnClickEvent.AddListener(() => clicks++);
            EngineLoop.Step();

            // The press starts at the item's centre. The 100 x 100 item covers x 350 to 450 and y
            // 250 to 350.
            Input.mousePosition = new Vector2(400f, 300f);
            Input.SetMouseButton(0, true);
            // Holding for 40 frames is expected to count as a long press.
            EngineLoop.Run(40);
            // Moving to x 600 leaves the item before the release, so this press ends off it.
            Input.mousePosition = new Vector2(600f, 300f);
            EngineLoop.Step();
            Input.SetMouseButton(0, false);
            EngineLoop.Step();
            // The next full tap on the item must count as a click, even though the previous press
            // was a long press released elsewhere.
            Click(new Vector2(400f, 300f));
            Assert.Equal(1, longPresses);
            Assert.Equal(1, clicks);

            // The mouse is still at (400, 300) from the last click, so this second hold is on the
            // item.
            Input.SetMouseButton(0, true);
            EngineLoop.Run(40);
            // This time the item is hidden while still held, and the release comes while it is
            // inactive. After it is shown again, the next tap must still count as exactly one
            // click.
            rt.gameObject.SetActive(false);
            Input.SetMouseButton(0, false);
            EngineLoop.Step();
            rt.gameObject.SetActive(true);
            Click(new Vector2(400f, 300f));
            Assert.Equal(2, longPresses);
            Assert.Equal(2, clicks);
        }

        [Fact]
        public void ButtonClickOnAChildReachesTheButtonOnlyWhenInteractable()
        {
            Canvas canvas = MakeCanvas();
            RectTransform rt = MakeRect("Button", canvas.transform, new Vector2(200f, 100f), Vector2.zero);
            rt.gameObject.AddComponent<Image>();
            var button = rt.gameObject.AddComponent<ScaleButton>();
            // The label is a child drawn over the button's centre, so a click there hits the Text
            // first and must reach the button's handler through its parent.
            RectTransform label = MakeRect("Label", rt, new Vector2(50f, 20f), Vector2.zero);
            label.gameObject.AddComponent<Text>();
            int clicks = 0;
            button.onClick.AddListener(() => clicks++);
            EngineLoop.Step();

            Click(new Vector2(400f, 300f));
            Assert.Equal(1, clicks);
            // Only interactable changes; the same graphics are still hit, yet the second click
            // must not count.
            button.interactable = false;
            Click(new Vector2(400f, 300f));
            Assert.Equal(1, clicks);
        }

        [Fact]
        public void AnEventBlockerPassesAClickToAListedButtonBeneathItOnce()
        {
            Canvas canvas = MakeCanvas();
            RectTransform below = MakeRect("Below", canvas.transform, new Vector2(200f, 100f), Vector2.zero);
            below.gameObject.AddComponent<Image>();
            var button = below.gameObject.AddComponent<Button>();
            // The blocker is added after the button, so it is drawn above it and covers it
            // completely: 400 x 300 against 200 x 100.
            RectTransform rt = MakeRect("Blocker", canvas.transform, new Vector2(400f, 300f), Vector2.zero);
            rt.gameObject.AddComponent<Image>();
            var blocker = rt.gameObject.AddComponent<UIEventBlocker>();
            // The button's object is listed as focused, and it is the click on that object that is
            // expected to get through.
            blocker.FocusedGameObjects = new List<GameObject> { below.gameObject };
            // Both handlers are given instances before any click.
            blocker.Hitted = new UIEventBlocker.OnEventHandler();
            blocker.Missed = new UIEventBlocker.OnEventHandler();
            int clicks = 0;
            button.onClick.AddListener(() => clicks++);
            EngineLoop.Step();

            Click(new Vector2(400f, 300f));
            // Exactly one click must reach the button; a second delivery would make this 2.
            Assert.Equal(1, clicks);
        }

        [Fact]
        public void AnImageMaskPassesAClickBesideItsFilterPanelToAButtonBeneathOnce()
        {
            Canvas canvas = MakeCanvas();
            RectTransform below = MakeRect("Below", canvas.transform, new Vector2(200f, 100f), Vector2.zero);
            below.gameObject.AddComponent<Image>();
            var button = below.gameObject.AddComponent<Button>();
            // The mask covers the whole 800 x 600 screen. Its filter panel, 100 x 100 at (300, 0),
            // spans x 650 to 750, so a click at the centre falls outside the panel.
            RectTransform rt = MakeRect("Mask", canvas.transform, new Vector2(800f, 600f), Vector2.zero);
            var mask = rt.gameObject.AddComponent<ImageMask>();
            mask.filterPanel = MakeRect("Filter", rt, new Vector2(100f, 100f), new Vector2(300f, 0f)).gameObject.AddComponent<Image>();
            int clicks = 0, maskClicks = 0;
            button.onClick.AddListener(() => clicks++);
            mask.OnClickMaskCall = () => maskClicks++;
            EngineLoop.Step();

            Click(new Vector2(400f, 300f));
            Assert.Equal(1, clicks);
            // The same click must reach the button beneath once and also raise the mask's own
            // callback once.
            Assert.Equal(1, maskClicks);
        }

        [Fact]
        public void APolygonButtonTakesNoClickWhileNotInteractable()
        {
            Canvas canvas = MakeCanvas();
            RectTransform rt = MakeRect("Button", canvas.transform, new Vector2(200f, 100f), Vector2.zero);
            rt.gameObject.AddComponent<Image>();
            var button = rt.gameObject.AddComponent<UIPolygonButton>();
            // The shape is not parented to the button; the button refers to it only through its
            // polygon list.
            var shape = new GameObject("Shape", typeof(RectTransform), typeof(PolygonCollider2D)).AddComponent<UIPolygon>();
            // The shape is set to report the point as overlapping, so the first click counts as on
            // the polygon.
            shape.IsOverlapPoint = true;
            button.polygon = new List<UIPolygon> { shape };
            int clicks = 0;
            button.onClick.AddListener(() => clicks++);
            EngineLoop.Step();

            Click(new Vector2(400f, 300f));
            Assert.Equal(1, clicks);
            // The hit test still passes; only interactable changes, and the second click must not
            // count.
            button.interactable = false;
            Click(new Vector2(400f, 300f));
            Assert.Equal(1, clicks);
        }

        [Fact]
        public void ASpriteAnimationStoppedOnItsLastFrameKeepsItWhenPlayedAgain()
        {
            // The player sits at the root with no canvas, since only the shown sprite is checked.
            var player = MakeRect("Anim", null, new Vector2(8f, 8f), Vector2.zero).gameObject.AddComponent<SpriteAnimationPlayer>();
            player.visualize = player.gameObject.AddComponent<Image>();
            // Setting isFinishStop makes the player stop when its frames run out, which leaves it
            // on f2 before Play is called again.
            player.isFinishStop = true;
            var anim = ScriptableObject.CreateInstance<SpriteAnimation>();
            foreach (string name in new[] { "f1", "f2" })
            {
                Sprite sprite = Sprite.Create(new Texture2D(8, 8), new Rect(0, 0, 8, 8), Vector2.zero);
                sprite.name = name;
                // Each frame lasts 0.01 s, and the sprite's name is what the final check reads.
                anim.spriteFrames.Add(new SpriteFrame { deltaTime = 0.01f, sprite = sprite });
            }
            var errors = new List<string>();
            // Only Exception entries are collected. An uncaught exception in a component callback
            // is logged with that type through Application.logMessageReceived.
            Application.LogCallback log = (text, trace, type) => { if (type == LogType.Exception) errors.Add(text); };
            Application.logMessageReceived += log;
            player.PlayAnimation(anim);
            EngineLoop.Run(5);
            // Play is called on a player already stopped on its last frame. The test expects no
            // exception and the sprite still showing f2.
            player.Play();
            EngineLoop.Run(5);
            // The handler is removed before the assertions so it does not outlive the test.
            Application.logMessageReceived -= log;
            Assert.Empty(errors);
            Assert.Equal("f2", player.visualize.overrideSprite.name);
        }

        [Fact]
        public void InputFieldLimitsItsTextAndEndsTheEditOnDeselect()
        {
            // This only has to make EventSystem.current exist for the selection calls below; the
            // field itself is not placed under the canvas.
            MakeCanvas();
            var input = new GameObject("Input", typeof(RectTransform)).AddComponent<InputFieldEx>();
            var label = new GameObject("Text", typeof(RectTransform)).AddComponent<Text>();
            input.textComponent = label;
            input.characterLimit = 5;
            var changed = new List<string>();
            var ended = new List<string>();
            input.onValueChanged.AddListener(changed.Add);
            input.onEndEdit.AddListener(ended.Add);

            // "ab\ncdefg" loses its newline and is cut at 5 characters, leaving a, b, c, d, e in
            // the field and on the label.
            input.text = "ab\ncdefg";
            EventSystem.current.SetSelectedGameObject(input.gameObject);
            // Selecting the field and then clearing the selection ends the edit, and that is what
            // raises onEndEdit.
            EventSystem.current.SetSelectedGameObject(null);

            Assert.Equal("abcde", input.text);
            Assert.Equal("abcde", label.text);
            // The change listener is attached before the text is set, yet it must report only the
            // final "abcde", once.
            Assert.Equal(new[] { "abcde" }, changed);
            Assert.Equal(new[] { "abcde" }, ended);
        }

        [Fact]
        public void DraggingAScrollViewToItsBottomRaisesTheGameEdgeEventAndKeepsItsPosition()
        {
            Canvas canvas = MakeCanvas();
            RectTransform view = MakeRect("View", canvas.transform, new Vector2(100f, 100f), Vector2.zero);
            // With a top pivot at anchoredPosition (0, 50), the view's top edge is at screen y 350
            // and it spans y 250 to 350, so the press at y 300 is inside it.
            view.pivot = new Vector2(0.5f, 1f);
            view.anchoredPosition = new Vector2(0f, 50f);
            // The view stays inactive while the scroll rect and edge event are wired, so their
            // enable logic runs only once content and references are in place.
            view.gameObject.SetActive(false);
            var scroll = view.gameObject.AddComponent<ScrollRect>();
            RectTransform content = MakeRect("Content", view, new Vector2(100f, 500f), Vector2.zero);
            // The content is pinned to the view's top. At 500 tall in a 100-tall view, it has 400
            // of travel.
            content.anchorMin = content.anchorMax = content.pivot = new Vector2(0.5f, 1f);
            content.anchoredPosition = Vector2.zero;
            content.gameObject.AddComponent<Image>();
            scroll.content = content;
            var edge = view.gameObject.AddComponent<VELNOZOScrollEdgeEvent>();
            edge.scroll_rect = scroll;
            edge.content = content;
            int edges = 0;
            edge.edgeEvent.AddListener(() => edges++);
            view.gameObject.SetActive(true);
            var moves = new List<Vector2>();
            scroll.onValueChanged.AddListener(moves.Add);
            EngineLoop.Step();

            Input.mousePosition = new Vector2(400f, 300f);
            Input.SetMouseButton(0, true);
            // The pointer moves up 420 in all, more than the 400 of travel, so the content is
            // pulled past its bottom edge.
            foreach (float y in new[] { 300f, 330f, 500f, 720f })
            {
                Input.mousePosition = new Vector2(400f, y);
                EngineLoop.Step();
            }
            Input.SetMouseButton(0, false);
            // The 120 frames after release let the scroll rect's elastic pull and inertia settle.
            for (int i = 0; i < 120; i++)
                EngineLoop.Step();

            Assert.Equal(1, edges);
            Assert.NotEmpty(moves);
            // After settling, y 400 is the end of travel, which is normalized position 0. The edge
            // event must have fired only once for the whole drag.
            Assert.Equal(400f, content.localPosition.y, 1);
            Assert.Equal(0f, scroll.verticalNormalizedPosition, 3);
            scroll.verticalNormalizedPosition = 0.25f;
            // Normalized 0.25 is a quarter of the way up from the bottom, so the content sits at
            // (1 - 0.25) × 400 = 300.
            Assert.Equal(300f, content.localPosition.y, 3);
        }

        [Fact]
        public void GameLayoutTextSizesItselfToItsWrappedText()
        {
            var text = new GameObject("Label", typeof(RectTransform)).AddComponent<LayoutText>();
            text.fontSize = 20;
            text.mWidth = 100f;
            text.isLayoutWidth = true;

            // "abcd" fits on one line. The expected size implies 10 units per character at font
            // size 20, giving 40 wide by one 20-high line.
            text.text = "abcd";
            Assert.Equal(new Vector2(40f, 20f), text.rectTransform.sizeDelta);
            text.text = "abcdefghijklmnopqrstuvwxyz";
            // 26 characters need 260 units. Capped at the 100-unit width, they wrap onto three
            // lines, giving 100 by 60.
            Assert.Equal(new Vector2(100f, 60f), text.rectTransform.sizeDelta);
        }

        [Fact]
        public void GridLayoutPlacesTheGameListViewItemsInRows()
        {
            var list = new GameObject("List", typeof(RectTransform)).AddComponent<ListView>();
            var rt = list.GetComponent<RectTransform>();
            rt.sizeDelta = new Vector2(250f, 300f);
            list.cellSize = new Vector2(100f, 50f);
            // Cells are 100 x 50, with 10 between them across and 5 down.
            list.spacing = new Vector2(10f, 5f);
            var items = new List<RectTransform>();
            for (int i = 0; i < 3; i++)
                items.Add(MakeRect("Item" + i, rt, Vector2.zero, Vector2.zero));
            // The inactive item takes no cell, so items 0 and 2 take the first two cells of the
            // row.
            items[1].gameObject.SetActive(false);

            LayoutRebuilder.ForceRebuildLayoutImmediate(rt);

            Assert.Equal(new Vector2(100f, 50f), items[0].rect.size);
            // Positions are cell centres measured from the top-left. The first is at (50, -25) and
            // the second at x 100 + 10 + 50 = 160. Both fit in the 250 width, so one 50-high row
            // sets minHeight.
            Assert.Equal(new Vector2(50f, -25f), items[0].anchoredPosition);
            Assert.Equal(new Vector2(160f, -25f), items[2].anchoredPosition);
            Assert.Equal(50f, list.minHeight);
        }

        [Fact]
        public void TheGameListViewStillCoversItsItemsAfterOneIsRemoved()
        {
            var list = new GameObject("List", typeof(RectTransform)).AddComponent<ListView>();
            var rt = list.GetComponent<RectTransform>();
            rt.sizeDelta = new Vector2(100f, 100f);
            // A 100-wide list with 100-wide cells has one column. Five items of 50 give a height
            // of 250; after one is removed, four give 200.
            list.cellSize = new Vector2(100f, 50f);
            var model = new GameObject("Item", typeof(RectTransform));
            for (int i = 0; i < 5; i++)
                list.AddItem(model);
            Assert.Equal(250f, rt.rect.height);

            list.RemoveItemByIndex(0);
            Assert.Equal(200f, rt.rect.height);
        }

        [Fact]
        public void TheGameLinkTextsShowTextWithBraces()
        {
            var text = new GameObject("Link", typeof(RectTransform)).AddComponent<LinkImageText>();
            // The braces must come back unchanged from the getter, for both link text classes.
            text.text = "HP {max}";
            Assert.Equal("HP {max}", text.text);
            var textEx = new GameObject("LinkEx", typeof(RectTransform)).AddComponent<LinkImageTextEx>();
            textEx.text = "HP {max}";
            Assert.Equal("HP {max}", textEx.text);
        }

        // Text 40 wide at 10 a character: "abc" and the icon's two holder glyphs, the second of
        // which wraps, so the icon takes one glyph more and goes to the next line; two canvas
        // updates (pre-render) follow.
        [Fact]
        public void ALinkTextPlacesAnIconThatWrapsAtTheLineEnd()
        {
            var textEx = MakeRect("LinkEx", null, new Vector2(40f, 100f), Vector2.zero).gameObject.AddComponent<LinkImageTextEx>();
            textEx.font = new Font();
            textEx.fontSize = 20;
            textEx.m_EmotHolderFmtx = "{1}";
            int rebuilt = 0;
            textEx.SetReBuildFinishAction(() => rebuilt++);
            textEx.text = "abcquad-x-quad";

            // Two pre-render rebuilds are run by hand, and the finish action set earlier must be
            // counted once across both.
            textEx.Rebuild(CanvasUpdate.PreRender);
            textEx.Rebuild(CanvasUpdate.PreRender);
            Assert.Equal("abc---", textEx.text);
            Assert.Equal(1, rebuilt);
        }

        [Fact]
        public void ACoolDownThatRunsOutCallsItsEndOnce()
        {
            var coolDown = new GameObject("CoolDown", typeof(RectTransform)).AddComponent<VELNOZOCoolDown>();
            coolDown.coolDownID = "skill";
            var ends = new List<string>();
            coolDown.SetCoolDownEndDelegate(id => ends.Add(id));
            // One frame passes so the component has started before the cool-down begins.
            EngineLoop.Step();
            coolDown.SetCoolDown(0.5f);
            // Sixty frames follow a 0.5 s cool-down. The end delegate must have run exactly once,
            // with the cool-down's id.
            EngineLoop.Run(60);
            Assert.Equal(new[] { "skill" }, ends);
        }

        [Fact]
        public void AWideListScrolledToItsRightEndShowsOnlyTheLeftShadow()
        {
            RectTransform view = MakeRect("View", null, new Vector2(100f, 100f), Vector2.zero);
            var scroll = view.gameObject.AddComponent<ScrollRect>();
            // The view is its own viewport, so the 500-wide content has 400 of horizontal travel.
            scroll.viewport = view;
            scroll.content = MakeRect("Content", view, new Vector2(500f, 100f), Vector2.zero);
            var shadows = view.gameObject.AddComponent<VELNOZOScrollRectFakeMask>();
            shadows.m_LeftImage = MakeRect("Left", view, new Vector2(10f, 100f), Vector2.zero).gameObject.AddComponent<Image>();
            shadows.m_RightImage = MakeRect("Right", view, new Vector2(10f, 100f), Vector2.zero).gameObject.AddComponent<Image>();
            EngineLoop.Step();

            // Normalized 1 is the right end, where content remains only to the left. So only the
            // left shadow is expected at full alpha after the frames run.
            scroll.horizontalNormalizedPosition = 1f;
            EngineLoop.Run(60);
            Assert.Equal(1f, shadows.m_LeftImage.color.a);
            Assert.Equal(0f, shadows.m_RightImage.color.a);
        }

        [Fact]
        public void AComboListClearedWhileSwitchingEntriesStillExpandsAnEntryAfterwards()
        {
            var root = MakeRect("Combo", null, new Vector2(200f, 100f), Vector2.zero);
            var scroll = root.gameObject.AddComponent<ScrollRect>();
            scroll.horizontal = false;
            // The root stays inactive while the combo view is wired, so its enable logic sees
            // every reference.
            root.gameObject.SetActive(false);
            var combo = root.gameObject.AddComponent<VELNOZOComboScrollView>();
            combo.scrollRect = scroll;
            combo.content = MakeRect("Content", root, Vector2.zero, Vector2.zero).gameObject;
            combo.insertPanel = MakeRect("Insert", combo.content.transform, Vector2.zero, Vector2.zero).gameObject;
            combo.standardGridRtf = MakeRect("Standard", root, Vector2.zero, Vector2.zero);
            combo.itemSize = new Vector2(200f, 100f);
            combo.subItemSize = new Vector2(200f, 50f);
            // Main entries are 200 x 100 and sub-items 200 x 50, matching itemSize and
            // subItemSize.
            combo.slotItem = MakeRect("Main", null, new Vector2(200f, 100f), Vector2.zero).gameObject;
            combo.slotItem.AddComponent<VELNOZOComboMainItem>();
            combo.subPrefab = MakeRect("Sub", null, new Vector2(200f, 50f), Vector2.zero).gameObject;
            combo.subPrefab.AddComponent<VELNOZOComboSubItem>();
            root.gameObject.SetActive(true);
            // Only the third action is given; it calls SetAddExpandColumCount(2) on each item
            // passed to it.
            combo.SetItemAction(null, null, item => item.SetAddExpandColumCount(2), null, null);

            // Three main entries are made; entry 0 is opened and given sixty frames to finish.
            combo.CreateGridsWithStyle(3, 1, true);
            combo.ClickMainItem(0);
            EngineLoop.Run(60);
            // Switching entries collapses the open one, then expands the other; the list is
            // cleared in between.
            combo.ClickMainItem(1);
            combo.ReMoveAllGrids();
            // These sixty frames let the pending switch run on with no entries left.
            EngineLoop.Run(60);

            // The rebuilt list must apply the expansion at once, because isExpanded is read right
            // after the click.
            combo.CreateGridsWithStyle(3, 1, true);
            combo.ClickMainItem(2);
            Assert.True(combo.GetMainItem(2).isExpanded);
        }

        [Fact]
        public void AWidgetAnimatesAChildProgressBarOfTheOtherKind()
        {
            var widget = new GameObject("Widget", typeof(RectTransform)).AddComponent<VELNOZOWidgetBase>();
            RectTransform child = MakeRect("Bar", widget.transform, new Vector2(100f, 10f), Vector2.zero);
            // The bar sits on the widget's child 0, which SetProgressBarAni reaches through
            // ChildTransformArray.
            var bar = child.gameObject.AddComponent<VELNOZOProgressBarAniX>();
            bar.PregressImage = child.gameObject.AddComponent<Image>();
            widget.ChildTransformArray = new Transform[] { child };
            EngineLoop.Step();

            // A target of 50 is expected to end as a fill of 0.5 within 30 frames.
            widget.SetProgressBarAni(0, 50);
            for (int i = 0; i < 30; i++)
                EngineLoop.Step();
            Assert.Equal(0.5f, bar.PregressImage.fillAmount, 3);
        }

        [Fact]
        public void AWidgetTakesAChildOfItsWindowUnderTheChildItNames()
        {
            var window = new GameObject("Window", typeof(RectTransform)).AddComponent<Lua.VELNOZOWindowLua>();
            RectTransform badge = MakeRect("Badge", window.transform, new Vector2(10f, 10f), new Vector2(30f, 30f));
            // The window's child array holds the badge at index 0, placed at (30, 30) under the
            // window.
            window.ChildTransformArray = new Transform[] { badge };
            var widget = new GameObject("Widget", typeof(RectTransform)).AddComponent<VELNOZOWidgetBase>();
            RectTransform slot = MakeRect("Slot", widget.transform, new Vector2(20f, 20f), new Vector2(50f, 0f));
            // The widget's child 0 is the slot at (50, 0).
            widget.ChildTransformArray = new Transform[] { slot };

            widget.SetParentWindowLua(window);
            // With both indices 0, the badge is moved under the slot and its local position
            // becomes zero, whatever it was under the window.
            widget.SetChildWithParentTransform(0, 0);
            Assert.Same(slot, badge.parent);
            Assert.Equal(Vector3.zero, badge.localPosition);
        }

        [Fact]
        public void TheWidgetListShowsAReusedCellLastAndNoCellAfterClearing()
        {
            var list = new GameObject("List", typeof(RectTransform)).AddComponent<VELNOZOWidgetList>();
            // Cells are created under the list's own transform.
            list.Context = list.transform;
            list.ItemPrefab = new GameObject("Item", typeof(RectTransform), typeof(VELNOZOWidgetBase));
            // Three cells are made; cell 1 is kept so it can be followed after removal.
            list.SetListCount(3);
            VELNOZOWidgetBase removed = list.GetListItem(1);

            list.RemoveListItem(1);
            // The removed cell is expected to come back as the added one and sit last among the
            // three siblings.
            list.AddListItem(2).gameObject.SetActive(true);
            Assert.Equal(2, removed.transform.GetSiblingIndex());
            // After the cache is cleared, not even index 0 has a cell.
            list.ClearCache();
            Assert.Null(list.GetListItem(0));
        }

        [Fact]
        public void LimitRangeKeepsBothAxesInsideItsBoundsWhileDraggedOut()
        {
            var limit = new GameObject("Limited").AddComponent<VELNOZOLimitRange>();
            limit.SetLimitRangeArgs(0, -10f, 10f, 5f, -5f);
            for (int i = 0; i < 3; i++)
            {
                // Moving the object back to (20, 20) before every frame checks that the limits
                // apply each frame, holding x at 10 and y at 5.
                limit.transform.localPosition = new Vector3(20f, 20f, 0f);
                EngineLoop.Step();
            }
            Assert.Equal(new Vector3(10f, 5f, 0f), limit.transform.localPosition);
        }

        [Fact]
        public void AnObjectHiddenByAWindowMaskShowsAgainWhenThatTypeIsUnmasked()
        {
            var manager = new GameObject("MaskManager").AddComponent<VELNOZOMaskManager>();
            var hud = new GameObject("HUD").AddComponent<GUIMaskGameObject>();
            hud.windowType = (int)GUIWindowType.HUDName;
            // One frame passes so both components have started before masking.
            EngineLoop.Step();

            // Masking HUDName deactivates the object with that window type, and unmasking
            // reactivates it.
            manager.MaskWindow(GUIWindowType.HUDName);
            Assert.False(hud.gameObject.activeSelf);
            manager.UnMaskWindow(GUIWindowType.HUDName);
            Assert.True(hud.gameObject.activeSelf);
        }

        [Fact]
        public void TheBagViewAddsTheNextRowWhenEveryGridOfItsCountIsUsed()
        {
            var bag = new GameObject("Bag", typeof(RectTransform)).AddComponent<BagScrollView>();
            bag.ContentRectTransform = MakeRect("Content", bag.transform, new Vector2(520f, 0f), Vector2.zero);
            bag.content = bag.ContentRectTransform.gameObject;
            bag.slotItem = new GameObject("Slot", typeof(RectTransform), typeof(BagGridItem));
            bag.CreateGridsWithNum(5, 10);
            foreach (GameObject used in bag.GetAllGrid())
                used.GetComponent<BagGridItem>().series = 1;

            GameObject grid = bag.AddGridBySeries(2);
            Assert.NotNull(grid);
            // Indices count from 1, so the new grid is the 11th.
            Assert.Equal(11, grid.GetComponent<BagGridItem>().index);
            Assert.Equal(-104f * 2 - 3f, grid.transform.localPosition.y);

            bag.SetDataVisible(5, true);
            bag.AddExpandRow(1);
            // After SetDataVisible and one expand row, slot 15 holds index 16. Indices 11 and 16
            // differ by 5, and their expected y values differ by exactly one step of 104.
            grid = bag.GetAllGrid()[15];
            Assert.Equal(16, grid.GetComponent<BagGridItem>().index);
            Assert.Equal(-104f * 3 - 3f, grid.transform.localPosition.y);
        }

        [Fact]
        public void ARollingNumberShowsASmallerValueSetDuringTheRoll()
        {
            var text = new GameObject("Num", typeof(RectTransform)).AddComponent<Text>();
            var roll = text.gameObject.AddComponent<RollNumText>();
            roll.SetValue(0);
            // Setting 100 after 0 starts a roll; one frame in, 50 is set while it runs. After
            // sixty frames the text must show 50, not 100 or a value in between.
            roll.SetValue(100);
            EngineLoop.Step();
            roll.SetValue(50);
            EngineLoop.Run(60);
            Assert.Equal("50", text.text);
        }
    }
}
