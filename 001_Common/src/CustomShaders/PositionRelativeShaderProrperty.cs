/*
 * Each frame, while EnableProperty is on and the cached ID is nonzero, this writes the object's
 * world position to the global shader vector named by PropertyName, in the editor too because of
 * ExecuteAlways. Setting EnableProperty looks the ID up again from the current name, so change
 * PropertyName before enabling.
 */
using UnityEngine;
namespace CustomShaders
{
    [ExecuteAlways]
    public class PositionRelativeShaderProrperty : MonoBehaviour
    {

        [SerializeField]
        public string PropertyName = "CurvedWorld_PivotPoint";

        int m_PropertyID = 0;

        [SerializeField, HideInInspector]
        bool m_EnableProperty = false;

        public bool EnableProperty
        {
            set
            {
                m_PropertyID = Shader.PropertyToID(PropertyName);
                Debug.Log($"{m_PropertyID} {PropertyName}");
                m_EnableProperty = value;
            }
            get
            {
                return m_EnableProperty;
            }
        }

        void Start()
        {
            m_PropertyID = Shader.PropertyToID(PropertyName);
        }

        // Update is called once per frame
        void Update()
        {
            if (EnableProperty && m_PropertyID != 0)
            {
                Shader.SetGlobalVector(m_PropertyID, transform.position);
            }
        }

    }
}
