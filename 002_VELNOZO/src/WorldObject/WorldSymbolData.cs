/*
 * Builds and places the UI symbol for a world object when a symbol setting is present.
 * CreateObject instantiates the widget only once, names it by key, looks up its background child
 * and positions it. SetPosition then maps the world position through the WorldObjectManager to
 * anchored UI coordinates.
 */
using VELNOZO;
using UnityEngine;
using UnityEngine.UI;

namespace WorldObject
{
    public class WorldSymbolData
    {
        public WorldSymbolSetting Setting { get; protected set; }
        public VELNOZOWidgetBase Symbol { get; protected set; }
        public GameObject SymbolBg { get; protected set; }

        public bool IsAvailable { get; protected set; }
        public bool HasObject { get; protected set; }
        
        public void DoSetting(WorldSymbolSetting s)
        {
            Setting = s;
            IsAvailable = s != null;
        }

        public bool CreateObject(string key, Vector3 worldPos)
        {
            if (IsAvailable && !HasObject)
            {
                Symbol = Setting.CreateObject().GetComponent<VELNOZOWidgetBase>();
                Symbol.name = key;
                SymbolBg = Setting.GetBackground(Symbol);
                HasObject = true;
                SetPosition(worldPos);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Only the widget is destroyed and cleared. The return value says whether there was one,
        /// which decides whether the Lua destroy callback runs.
        /// </summary>
        public bool DisposeObject()
        {
            if (HasObject)
            {
                Object.Destroy(Symbol.gameObject);
                Symbol = null;
                HasObject = false;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Hides the symbol when the manager's CheckSymbolPos returns true, and changes the active
        /// state only when it differs. While visible, the symbol moves to the screen position, and
        /// its child is rotated around z by that position's z plus the setting's angel.
        /// </summary>
        public void SetPosition(Vector3 worldPos)
        {
            if (HasObject)
            {
                var symbolPos = Common.SharedSingletonBehaviour<WorldObjectManager>.Instance.GetSymbolAnchoredPos(worldPos);
                var visible = !Common.SharedSingletonBehaviour<WorldObjectManager>.Instance.CheckSymbolPos(symbolPos);
                if (Symbol.gameObject.activeSelf && !visible || !Symbol.gameObject.activeSelf && visible)
                {
                    Symbol.gameObject.SetActive(visible);
                }

                if (visible)
                {
                    var scrPos = Common.SharedSingletonBehaviour<WorldObjectManager>.Instance.GetSymbolPos(symbolPos);
                    Symbol.rectTransform().anchoredPosition = scrPos;
                    Symbol.SetChildRotation(0, 0, 0, scrPos.z + Setting.angel);
                }
            }
        }
    }
}
