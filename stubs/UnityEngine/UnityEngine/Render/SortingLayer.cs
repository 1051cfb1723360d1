// Stand-in for UnityEngine.SortingLayer. The layers are project settings, which are not in the source:
// "Default" is id 0, and every other name the game uses is a layer, numbered in the order first named.
using System.Collections.Generic;

namespace UnityEngine
{
    public partial struct SortingLayer
    {
        static readonly List<string> s_Names = new List<string> { "Default" };

        public static int NameToID(string name)
        {
            if (string.IsNullOrEmpty(name))
                return 0;
            int i = s_Names.IndexOf(name);
            if (i < 0)
            {
                i = s_Names.Count;
                s_Names.Add(name);
            }
            return i;
        }

        public static string IDToName(int id) => id >= 0 && id < s_Names.Count ? s_Names[id] : "<unknown layer>";

        public static bool IsValid(int id) => id >= 0 && id < s_Names.Count;

        // The layer's place in the drawing order.
        public static int GetLayerValueFromID(int id) => IsValid(id) ? id : 0;
    }
}
