/*
 * Declares an empty VELNOZOItemModule class and a serializable class pairing a Sprite with an
 * isSetNativeSize flag.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using DG.Tweening;
using Lua;
using TMPro;

namespace VELNOZO
{
    public class VELNOZOItemModule
    {

    }

    [System.Serializable]
    public class VELNOZOItemSpriteTemplateData
    {
        public Sprite sprite;
        public bool isSetNativeSize;
    }
}
