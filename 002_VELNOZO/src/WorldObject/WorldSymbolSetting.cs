/*
 * Describes a symbol. index picks the widget the WorldObjectManager creates, background picks the
 * child GameObject used as its background, and angel is added to its rotation.
 */
using VELNOZO;
using UnityEngine;

namespace WorldObject
{
    public class WorldSymbolSetting
    {
        public int index;
        public int background;
        public float angel;

        public WorldSymbolSetting(int i, int b, float a)
        {
            index = i;
            background = b;
            angel = a;
        }

        public GameObject CreateObject()
        {
            return Common.SharedSingletonBehaviour<WorldObjectManager>.Instance.CreateSymbol(index);
        }

        public GameObject GetBackground(VELNOZOWidgetBase root)
        {
            return root.GetChildGameObject(background);
        }
    }
}
