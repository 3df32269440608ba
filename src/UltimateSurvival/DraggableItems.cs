/*
 * Declares callback signatures for dragging, which carries the pointer event, slot and container,
 * and for dropping, which carries the source container, slot and item.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UltimateSurvival.GUISystem;

namespace UltimateSurvival
{
    public delegate void DragAction(PointerEventData data, Slot slot, ItemContainer collection);
    public delegate void DropAction(ItemContainer initialCollection, Slot initialSlot, SavableItem item);
}
