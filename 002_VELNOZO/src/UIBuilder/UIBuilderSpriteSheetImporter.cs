/*
 * ScriptableObject asset that stores sprite-sheet import settings: four booleans and three
 * strings, with ignoreFiles defaulting to empty.
 */
using UnityEngine;

namespace UIBuilder
{
    public class UIBuilderSpriteSheetImporter : ScriptableObject
    {
        public bool hasGuest = false;

        public bool isRES_PAK = true;
        public bool hasSubPath = true;
        public bool removeSubPath = true;

        public string tpsPath;
        public string artworkPathName;
        public string ignoreFiles = "";
    }
}
