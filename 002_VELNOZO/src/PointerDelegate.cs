/*
 * Defines a void callback that receives Unity's PointerEventData.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public delegate void PointerDelegate(PointerEventData eventData);
