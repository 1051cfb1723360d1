/*
 * Sets the text of legacy Text and TextMeshPro components on Awake, giving each component the
 * string at the same index in its paired array.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Locale
{
    public class UILocale : MonoBehaviour
    {
        //Text
        public Text[] textArray;
        public string[] textStringArray;
        //TMPro
        public TMPro.TextMeshProUGUI[] textMeshProUGUIArray;
        public string[] textMeshProUGUIStringArray;

        public void Awake()
        {
            if (textArray != null)
            {
                for (int i = 0; i < textArray.Length; i++)
                {
                    // The string array is indexed by the component's position, so it needs at
                    // least as many entries as textArray.
                    textArray[i].text = textStringArray[i];
                }
            }

            if (textMeshProUGUIArray != null)
            {
                for (int i = 0; i < textMeshProUGUIArray.Length; i++)
                {
                    textMeshProUGUIArray[i].text = textMeshProUGUIStringArray[i];
                }
            }
        }
    }
}
