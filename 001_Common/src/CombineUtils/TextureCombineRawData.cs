/*
 * Lazily created singleton of the base block-array combiner. The getter does not call Initialize,
 * unlike TextureCombineLowLevel.
 */
using UnityEngine;
using UnityEngine.UI;

namespace CombineUtils
{
    public class TextureCombineRawData : TextureCombineBase
    {
        private static TextureCombineRawData s_Instance;

        public static TextureCombineRawData Instance
        {
            get
            {
                if (s_Instance == null)
                {
                    s_Instance = new TextureCombineRawData();
                }
                return s_Instance;
            }
        }
    }
}
