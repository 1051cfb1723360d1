using UnityEngine;
using UnityEngine.UI;
using CSZFramework;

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
