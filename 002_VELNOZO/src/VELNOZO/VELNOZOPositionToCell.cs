/*
 * Pins a UI element over a map cell and can relay drags to script functions. Each frame it takes
 * the world centre of cellPos on map mapId, turns it into a screen point, converts that into the
 * parent RectTransform's local space through the UI camera, and moves the element there. While
 * useDrag is set, begin drag, drag and end drag call the named functions on rootWin with the
 * pointer's screen position. Drag also passes the frame time.
 */
using IsoTilemapGame;
using Lua;
using UnityEngine;
using UnityEngine.EventSystems;

namespace VELNOZO
{
    public class VELNOZOPositionToCell : MonoBehaviour, IBeginDragHandler, IEndDragHandler, IDragHandler
    {
        public int mapId = 1;
        public Vector3Int cellPos = Vector3Int.zero;

        //拖拽事件开关
        public bool useDrag = false;

        public VELNOZOWindowLua rootWin;

        public string beginDragFunc;
        public string endDragFunc;
        public string dragFunc;

        private void Update()
        {
            UpdatePos();
        }

        void UpdatePos()
        {
            Vector3 screenPos = MapManagerInterface.WorldToScreenPoint(MapManager.GetCellCenterWorld(mapId, cellPos));
            // The parent must be a RectTransform for this conversion, since the result is used as
            // a local position under it.
            RectTransformUtility.ScreenPointToLocalPointInRectangle(this.transform.parent as RectTransform, screenPos, VELNOZOManager.Instance.UICamera, out Vector2 localPoint);
            this.transform.localPosition = localPoint;
        }

        public void OnBeginDrag(PointerEventData eventData)
        {
            if (useDrag)
            {
                rootWin.Call(beginDragFunc, eventData.position);
            }
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            if (useDrag)
            {
                rootWin.Call(endDragFunc, eventData.position);
            }
        }

        public void OnDrag(PointerEventData eventData)
        {
            if (useDrag)
            {
                rootWin.Call(dragFunc, eventData.position, Time.deltaTime);
            }
        }
    }
}
