/*
 * Unity component offering a public SetNumber(int) entry point and a private
 * SpawnSpriteText(string) helper; as shown, every body is empty.
 */
using UnityEngine;
using UnityEngine.UI;

namespace VELNOZO
{
    public class CSGUICNNumberSpriteTextBar : MonoBehaviour
    {
        void Awake()
        {
        }

        public void SetNumber(int number)
        {
        }

        private void SpawnSpriteText(string cnNumber)
        {
        }
    }
}
