using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace VELNOZO
{
    /// <summary>
    /// A row of stars: total count, how many are solid, shown or not.
    /// </summary>
    public interface IStarLabel
    {
        void InitStar(int totalStar, int solidStar);
        void SetStarLabel(int totalStar, int solidStar);
        void SetStarNum(int number);
        void SetStarActive(bool active);
    }

    /// <summary>
    /// One line of a rolling text view: its text and how it is placed and faded.
    /// </summary>
    public interface ITextArea
    {
        string text { get; set; }
        float alpha { get; set; }
        float preferredHeight { get; }
        Vector3 anchoredPosition { get; set; }
        Vector3 localScale { get; set; }
    }

    /// <summary>
    /// The view that scrolls item widgets; while it scrolls, their clicks are ignored.
    /// </summary>
    public interface ICSGUIItemBaseScroller
    {
        bool IsScrolling { get; }
    }

    /// <summary>
    /// A component that takes pointer down, up and click from the event system.
    /// </summary>
    public interface CSGUIIPointerClickEvent : IPointerClickHandler, IPointerDownHandler, IPointerUpHandler
    {
    }

    /// <summary>
    /// A component that takes begin drag, drag and end drag from the event system.
    /// </summary>
    public interface CSGUIIDragEvent : IBeginDragHandler, IDragHandler, IEndDragHandler
    {
    }

    /// <summary>
    /// Marks a component that is attached to a UI node from outside (effects, HUD flows).
    /// </summary>
    public interface IAttachComponent
    {
    }

    /// <summary>
    /// Marks a window that shows a 3D view.
    /// </summary>
    public interface I3DGUIWidget
    {
    }
}
