using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using VELNOZO;
using Xunit;

namespace Tests
{
    public class UITests
    {
        public UITests()
        {
            EngineLoop.Reset();
            Screen.width = 800;
            Screen.height = 600;
        }

        // An overlay canvas with a raycaster and an event system with its input module.
        static Canvas MakeCanvas()
        {
            new GameObject("EventSystem", typeof(EventSystem), typeof(StandaloneInputModule));
            var canvas = new GameObject("Canvas", typeof(RectTransform), typeof(Canvas), typeof(GraphicRaycaster)).GetComponent<Canvas>();
            return canvas;
        }

        static RectTransform MakeRect(string name, Transform parent, Vector2 size, Vector2 position)
        {
            var rt = new GameObject(name, typeof(RectTransform)).GetComponent<RectTransform>();
            rt.SetParent(parent, false);
            rt.sizeDelta = size;
            rt.anchoredPosition = position;
            return rt;
        }

        static void Click(Vector2 screenPoint)
        {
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
            EngineLoop.Step();

            Click(new Vector2(400f + 50f + 40f, 300f + 15f));
            Assert.Equal(new[] { "down", "up", "click" }, calls);

            calls.Clear();
            Click(new Vector2(400f - 20f, 300f));
            Assert.Empty(calls);
        }

        [Fact]
        public void ButtonClickOnAChildReachesTheButtonOnlyWhenInteractable()
        {
            Canvas canvas = MakeCanvas();
            RectTransform rt = MakeRect("Button", canvas.transform, new Vector2(200f, 100f), Vector2.zero);
            rt.gameObject.AddComponent<Image>();
            var button = rt.gameObject.AddComponent<ScaleButton>();
            RectTransform label = MakeRect("Label", rt, new Vector2(50f, 20f), Vector2.zero);
            label.gameObject.AddComponent<Text>();
            int clicks = 0;
            button.onClick.AddListener(() => clicks++);
            EngineLoop.Step();

            Click(new Vector2(400f, 300f));
            Assert.Equal(1, clicks);
            button.interactable = false;
            Click(new Vector2(400f, 300f));
            Assert.Equal(1, clicks);
        }

        [Fact]
        public void RaycastAllPutsTheCanvasDrawnLastFirst()
        {
            Canvas back = MakeCanvas();
            back.sortingOrder = 1;
            var front = new GameObject("Front", typeof(RectTransform), typeof(Canvas), typeof(GraphicRaycaster)).GetComponent<Canvas>();
            front.sortingOrder = 5;
            MakeRect("A", back.transform, new Vector2(100f, 100f), Vector2.zero).gameObject.AddComponent<Image>();
            Image b = MakeRect("B", front.transform, new Vector2(100f, 100f), Vector2.zero).gameObject.AddComponent<Image>();
            Image c = MakeRect("C", front.transform, new Vector2(100f, 100f), Vector2.zero).gameObject.AddComponent<Image>();
            RectTransform nested = MakeRect("Nested", front.transform, new Vector2(100f, 100f), Vector2.zero);
            nested.gameObject.AddComponent<Canvas>();
            MakeRect("D", nested, new Vector2(100f, 100f), Vector2.zero).gameObject.AddComponent<Image>();
            var results = new List<RaycastResult>();

            EventSystem.current.RaycastAll(new PointerEventData(EventSystem.current) { position = new Vector2(400f, 300f) }, results);
            Assert.Equal(new[] { "C", "B", "A" }, results.ConvertAll(r => r.gameObject.name));
            nested.gameObject.AddComponent<GraphicRaycaster>();
            EventSystem.current.RaycastAll(new PointerEventData(EventSystem.current) { position = new Vector2(400f, 300f) }, results);
            Assert.Equal(new[] { "D", "C", "B", "A" }, results.ConvertAll(r => r.gameObject.name));
            nested.gameObject.SetActive(false);

            c.raycastTarget = false;
            b.gameObject.AddComponent<CanvasGroup>().blocksRaycasts = false;
            EventSystem.current.RaycastAll(new PointerEventData(EventSystem.current) { position = new Vector2(400f, 300f) }, results);
            Assert.Equal(new[] { "A" }, results.ConvertAll(r => r.gameObject.name));
        }

        [Fact]
        public void ACameraCanvasLiesBeforeItsCameraAndMapsScreenPointsToIt()
        {
            MakeCanvas();
            var camera = new GameObject("Camera").AddComponent<Camera>();
            camera.transform.position = new Vector3(10f, 0f, -50f);
            camera.orthographic = true;
            camera.orthographicSize = 3f;
            var canvas = new GameObject("CameraCanvas", typeof(RectTransform), typeof(Canvas), typeof(GraphicRaycaster)).GetComponent<Canvas>();
            canvas.renderMode = RenderMode.ScreenSpaceCamera;
            canvas.worldCamera = camera;
            RectTransform rt = MakeRect("Item", canvas.transform, new Vector2(100f, 100f), new Vector2(200f, 0f));
            rt.gameObject.AddComponent<Image>();
            var results = new List<RaycastResult>();

            EventSystem.current.RaycastAll(new PointerEventData(EventSystem.current) { position = new Vector2(620f, 320f) }, results);
            Vector2 local;
            RectTransformUtility.ScreenPointToLocalPointInRectangle(rt, new Vector2(630f, 310f), camera, out local);

            Assert.Equal(new Vector3(10f, 0f, 50f), canvas.transform.position);
            Assert.Single(results);
            Assert.True(local == new Vector2(30f, 10f));
            Assert.True(RectTransformUtility.WorldToScreenPoint(camera, rt.position) == new Vector2(600f, 300f));
        }

        [Fact]
        public void UnityEventCallsListenersInOrderAndForgetsRemovedOnes()
        {
            var e = new OnNumberHandler();
            var seen = new List<string>();
            UnityAction<int> first = x => seen.Add("first" + x);
            UnityAction<int> second = null;
            second = x => { seen.Add("second" + x); e.RemoveListener(second); };
            e.AddListener(first);
            e.AddListener(second);

            e.Invoke(1);
            e.Invoke(2);
            e.RemoveAllListeners();
            e.Invoke(3);

            Assert.Equal(new[] { "first1", "second1", "first2" }, seen);
        }

        [Fact]
        public void RectFollowsAnchorsAndKeepsAnchoredPositionWhenTheParentResizes()
        {
            var parent = new GameObject("Parent", typeof(RectTransform)).GetComponent<RectTransform>();
            parent.sizeDelta = new Vector2(200f, 100f);
            RectTransform child = MakeRect("Child", parent, new Vector2(-20f, 10f), Vector2.zero);
            child.anchorMin = new Vector2(0f, 1f);
            child.anchorMax = new Vector2(1f, 1f);
            child.pivot = new Vector2(0f, 1f);
            child.anchoredPosition = new Vector2(10f, -5f);

            Assert.Equal(new Rect(0f, -10f, 180f, 10f), child.rect);
            Assert.Equal(new Vector3(-90f, 45f, 0f), child.localPosition);

            parent.sizeDelta = new Vector2(400f, 300f);
            Assert.Equal(380f, child.rect.width);
            Assert.Equal(new Vector2(10f, -5f), child.anchoredPosition);
            Assert.Equal(new Vector3(-190f, 145f, 0f), child.localPosition);

            child.offsetMin = new Vector2(20f, -25f);
            Assert.Equal(new Vector2(20f, -25f), child.offsetMin);
            Assert.Equal(new Vector2(-10f, -5f), child.offsetMax);
            child.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, 50f);
            Assert.Equal(50f, child.rect.width);
        }

        [Fact]
        public void TogglesInAGroupSwitchEachOtherOff()
        {
            var groupObject = new GameObject("Group", typeof(RectTransform), typeof(ToggleGroup));
            var group = groupObject.GetComponent<ToggleGroup>();
            var a = new GameObject("A", typeof(RectTransform)).AddComponent<Toggle>();
            var b = new GameObject("B", typeof(RectTransform)).AddComponent<Toggle>();
            a.group = group;
            b.group = group;
            var changes = new List<string>();
            a.onValueChanged.AddListener(on => changes.Add("a" + on));
            b.onValueChanged.AddListener(on => changes.Add("b" + on));

            a.isOn = true;
            b.isOn = true;
            b.isOn = false;

            Assert.False(a.isOn);
            Assert.True(b.isOn);
            Assert.Equal(new[] { "aTrue", "aFalse", "bTrue", "bTrue" }, changes);
            group.allowSwitchOff = true;
            b.isOn = false;
            Assert.False(b.isOn);
        }

        [Fact]
        public void SliderClampsItsValueAndReportsChanges()
        {
            var slider = new GameObject("Slider", typeof(RectTransform)).AddComponent<Slider>();
            var values = new List<float>();
            slider.onValueChanged.AddListener(values.Add);

            slider.minValue = 10f;
            slider.maxValue = 20f;
            slider.value = 25f;
            slider.value = 20f;
            slider.wholeNumbers = true;
            slider.value = 12.4f;

            Assert.Equal(new[] { 10f, 20f, 12f }, values);
            Assert.Equal(12f, slider.value);
        }

        [Fact]
        public void InputFieldLimitsItsTextAndEndsTheEditOnDeselect()
        {
            MakeCanvas();
            var input = new GameObject("Input", typeof(RectTransform)).AddComponent<InputFieldEx>();
            var label = new GameObject("Text", typeof(RectTransform)).AddComponent<Text>();
            input.textComponent = label;
            input.characterLimit = 5;
            var changed = new List<string>();
            var ended = new List<string>();
            input.onValueChanged.AddListener(changed.Add);
            input.onEndEdit.AddListener(ended.Add);

            input.text = "ab\ncdefg";
            EventSystem.current.SetSelectedGameObject(input.gameObject);
            EventSystem.current.SetSelectedGameObject(null);

            Assert.Equal("abcde", input.text);
            Assert.Equal("abcde", label.text);
            Assert.Equal(new[] { "abcde" }, changed);
            Assert.Equal(new[] { "abcde" }, ended);
        }

        [Fact]
        public void DraggingAScrollViewToItsBottomRaisesTheGameEdgeEventAndKeepsItsPosition()
        {
            Canvas canvas = MakeCanvas();
            RectTransform view = MakeRect("View", canvas.transform, new Vector2(100f, 100f), Vector2.zero);
            view.pivot = new Vector2(0.5f, 1f);
            view.anchoredPosition = new Vector2(0f, 50f);
            view.gameObject.SetActive(false);
            var scroll = view.gameObject.AddComponent<ScrollRect>();
            RectTransform content = MakeRect("Content", view, new Vector2(100f, 500f), Vector2.zero);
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
            foreach (float y in new[] { 300f, 330f, 500f, 720f })
            {
                Input.mousePosition = new Vector2(400f, y);
                EngineLoop.Step();
            }
            Input.SetMouseButton(0, false);
            for (int i = 0; i < 120; i++)
                EngineLoop.Step();

            Assert.Equal(1, edges);
            Assert.NotEmpty(moves);
            Assert.Equal(400f, content.localPosition.y, 1);
            Assert.Equal(0f, scroll.verticalNormalizedPosition, 3);
            scroll.verticalNormalizedPosition = 0.25f;
            Assert.Equal(300f, content.localPosition.y, 3);
        }

        [Fact]
        public void GameLayoutTextSizesItselfToItsWrappedText()
        {
            var text = new GameObject("Label", typeof(RectTransform)).AddComponent<LayoutText>();
            text.fontSize = 20;
            text.mWidth = 100f;
            text.isLayoutWidth = true;

            text.text = "abcd";
            Assert.Equal(new Vector2(40f, 20f), text.rectTransform.sizeDelta);
            text.text = "abcdefghijklmnopqrstuvwxyz";
            Assert.Equal(new Vector2(100f, 60f), text.rectTransform.sizeDelta);
        }

        [Fact]
        public void GridLayoutPlacesTheGameListViewItemsInRows()
        {
            var list = new GameObject("List", typeof(RectTransform)).AddComponent<ListView>();
            var rt = list.GetComponent<RectTransform>();
            rt.sizeDelta = new Vector2(250f, 300f);
            list.cellSize = new Vector2(100f, 50f);
            list.spacing = new Vector2(10f, 5f);
            var items = new List<RectTransform>();
            for (int i = 0; i < 3; i++)
                items.Add(MakeRect("Item" + i, rt, Vector2.zero, Vector2.zero));
            items[1].gameObject.SetActive(false);

            LayoutRebuilder.ForceRebuildLayoutImmediate(rt);

            Assert.Equal(new Vector2(100f, 50f), items[0].rect.size);
            Assert.Equal(new Vector2(50f, -25f), items[0].anchoredPosition);
            Assert.Equal(new Vector2(160f, -25f), items[2].anchoredPosition);
            Assert.Equal(50f, list.minHeight);
        }
    }
}
