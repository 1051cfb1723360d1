// Stand-in for UnityEngine.UI.GraphicRaycaster and GraphicRegistry: the raycaster on a canvas finds
// the raycast-target graphics of that canvas (not of canvases nested in it) under a screen point,
// drawn last first; the registry lists a canvas's active graphics in drawing order.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(Canvas))]
    public partial class GraphicRaycaster : BaseRaycaster
    {
        Canvas canvas
        {
            get { return GetComponent<Canvas>(); }
        }

        public override Camera eventCamera
        {
            get
            {
                Canvas c = canvas;
                return c != null ? c.eventCamera : null;
            }
        }

        // Overlay canvases sort among themselves by their sorting order.
        public override int sortOrderPriority
        {
            get
            {
                Canvas c = canvas;
                return c != null && c.rootCanvas.renderMode == RenderMode.ScreenSpaceOverlay ? c.drawOrder : int.MinValue;
            }
        }

        public override void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList)
        {
            Canvas c = canvas;
            if (c == null || !c.isActiveAndEnabled)
                return;
            Camera cam = eventCamera;
            Vector2 point = eventData.position;
            Ray ray = cam != null ? cam.ScreenPointToRay(point) : new Ray(new Vector3(point.x, point.y, -100f), Vector3.forward);
            var hits = new List<KeyValuePair<Graphic, int>>();
            List<Graphic> drawn = GraphicRegistry.DrawOrder(c);
            foreach (Graphic graphic in GraphicRegistry.GetGraphicsForCanvas(c))
            {
                if (!graphic.raycastTarget)
                    continue;
                if (Vector3.Dot(graphic.transform.rotation * Vector3.forward, ray.direction) <= 0f)
                    continue;
                if (!RectTransformUtility.RectangleContainsScreenPoint(graphic.rectTransform, point, cam))
                    continue;
                if (graphic.Raycast(point, cam))
                    hits.Add(new KeyValuePair<Graphic, int>(graphic, drawn.IndexOf(graphic)));
            }
            hits.Sort((a, b) => b.Value.CompareTo(a.Value));
            for (int i = 0; i < hits.Count; i++)
            {
                Graphic graphic = hits[i].Key;
                Vector3 forward = graphic.transform.rotation * Vector3.forward;
                float distance = cam == null ? 0f
                    : Vector3.Dot(forward, graphic.transform.position - ray.origin) / Vector3.Dot(forward, ray.direction);
                if (distance < 0f)
                    continue;
                resultAppendList.Add(new RaycastResult
                {
                    gameObject = graphic.gameObject,
                    module = this,
                    distance = distance,
                    screenPosition = point,
                    depth = hits[i].Value,
                    sortingOrder = c.drawOrder,
                });
            }
        }
    }

    public partial class GraphicRegistry
    {
        // The active, enabled graphics whose nearest canvas is this one, in hierarchy (drawing)
        // order.
        public static IList<Graphic> GetGraphicsForCanvas(Canvas canvas)
        {
            var graphics = new List<Graphic>();
            if (canvas != null && canvas.isActiveAndEnabled)
                Collect(canvas.transform, canvas, graphics, c => false);
            return graphics;
        }

        // The graphics drawn together with the canvas's, in drawing order: those of its sorting
        // root and of the canvases nested in it that do not sort on their own.
        internal static List<Graphic> DrawOrder(Canvas canvas)
        {
            var graphics = new List<Graphic>();
            Canvas root = canvas.sortingRoot;
            Collect(root.transform, root, graphics, c => !c.overrideSorting);
            return graphics;
        }

        static void Collect(Transform t, Canvas canvas, List<Graphic> graphics, System.Predicate<Canvas> enter)
        {
            if (!t.gameObject.activeInHierarchy)
                return;
            Canvas own = t.GetComponent<Canvas>();
            if (own != null && own != canvas && own.enabled && !enter(own))
                return;
            foreach (Graphic graphic in t.GetComponents<Graphic>())
            {
                if (graphic.enabled)
                    graphics.Add(graphic);
            }
            for (int i = 0; i < t.childCount; i++)
                Collect(t.GetChild(i), canvas, graphics, enter);
        }
    }
}
