/*
 * Declares the event-system vocabulary for UI input: a flags enum recording whether an event was
 * consumed, an enum naming each trigger kind, one handler interface per kind, and the four move
 * directions. Each of the seventeen EventTriggerType members has a handler interface of the same
 * name. Every handler interface extends IEventSystemHandler and declares one callback. Pointer and
 * drag handlers receive PointerEventData, the move handler receives AxisEventData, and selection,
 * submit and cancel handlers receive the more general BaseEventData.
 */
using System;

namespace UnityEngine.EventSystems
{
    /// <summary>
    /// Because this is a flags enum, values combine bitwise; Unused is 0, the empty set, and Used
    /// is the single bit 1, so a test such as (h &amp; EventHandle.Used) != 0 tells whether an
    /// event was consumed.
    /// </summary>
    [Serializable]
    [Flags]
    public enum EventHandle
    {
        Unused = 0,
        Used = 1
    }

    /// <summary>
    /// Members take implicit values from 0 in declaration order, PointerEnter 0 through Cancel 16,
    /// so inserting or reordering members shifts the number of every later member wherever these
    /// are kept as integers.
    /// </summary>
    public enum EventTriggerType
    {
        PointerEnter,
        PointerExit,
        PointerDown,
        PointerUp,
        PointerClick,
        Drag,
        Drop,
        Scroll,
        UpdateSelected,
        Select,
        Deselect,
        Move,
        InitializePotentialDrag,
        BeginDrag,
        EndDrag,
        Submit,
        Cancel
    }

    public interface IBeginDragHandler : IEventSystemHandler
    {
        void OnBeginDrag(PointerEventData eventData);
    }

    public interface ICancelHandler : IEventSystemHandler
    {
        void OnCancel(BaseEventData eventData);
    }

    public interface IDeselectHandler : IEventSystemHandler
    {
        void OnDeselect(BaseEventData eventData);
    }

    public interface IDragHandler : IEventSystemHandler
    {
        void OnDrag(PointerEventData eventData);
    }

    public interface IDropHandler : IEventSystemHandler
    {
        void OnDrop(PointerEventData eventData);
    }

    public interface IEndDragHandler : IEventSystemHandler
    {
        void OnEndDrag(PointerEventData eventData);
    }

    public interface IInitializePotentialDragHandler : IEventSystemHandler
    {
        void OnInitializePotentialDrag(PointerEventData eventData);
    }

    public interface IMoveHandler : IEventSystemHandler
    {
        void OnMove(AxisEventData eventData);
    }

    public interface IPointerClickHandler : IEventSystemHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public interface IPointerDownHandler : IEventSystemHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerEnterHandler : IEventSystemHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }

    public interface IPointerExitHandler : IEventSystemHandler
    {
        void OnPointerExit(PointerEventData eventData);
    }

    public interface IPointerUpHandler : IEventSystemHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }

    public interface IScrollHandler : IEventSystemHandler
    {
        void OnScroll(PointerEventData eventData);
    }

    public interface ISelectHandler : IEventSystemHandler
    {
        void OnSelect(BaseEventData eventData);
    }

    public interface ISubmitHandler : IEventSystemHandler
    {
        void OnSubmit(BaseEventData eventData);
    }

    public interface IUpdateSelectedHandler : IEventSystemHandler
    {
        void OnUpdateSelected(BaseEventData eventData);
    }

    /// <summary>
    /// Implicit values run Left 0, Up 1, Right 2, Down 3, with None last at 4, so a
    /// zero-initialized MoveDirection reads as Left rather than None.
    /// </summary>
    public enum MoveDirection
    {
        Left,
        Up,
        Right,
        Down,
        None
    }
}
