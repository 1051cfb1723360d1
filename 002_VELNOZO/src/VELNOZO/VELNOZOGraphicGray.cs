/*
 * Switches a UI Graphic between its own material and a gray one. Init caches the Graphic and the
 * material it has at the first call, taking the gray material from GUIConfig when none is
 * assigned; SetGray runs Init itself, so it also works when called before Awake.
 */
using UnityEngine;
using UnityEngine.UI;

namespace VELNOZO
{
    public class VELNOZOGraphicGray : MonoBehaviour
    {
        public Material grayMaterial;
        public bool setOnAwake;
        private Graphic m_Graphic;
        private Material m_OrginalMaterial;
        private   bool   m_IsInit;
        
        void Awake()
        {
            Init();
            if (setOnAwake)
            {
                SetGray(true);
            }
        }

        void Init()
        {
            if (m_IsInit)
            {
                return;
            }

            m_Graphic = GetComponent<Graphic>();
            m_OrginalMaterial = m_Graphic.material;
            if (grayMaterial == null)
            {
                grayMaterial = GUIConfig.Instance.uiGrayMat;
            }

            m_IsInit = true;
        }


        public void SetGray(bool gray)
        {
            if (!m_IsInit)
            {
                Init();
            }

            m_Graphic.material = gray ? grayMaterial : m_OrginalMaterial;
        }
    }
}
