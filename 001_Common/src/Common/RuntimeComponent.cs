/*
 * Adds a component, chosen by type name, to this GameObject at the lifecycle point picked by
 * m_loadFlag: Awake, Start or OnEnable.
 */
using UnityEngine;

namespace Common
{
    public class RuntimeComponent : MonoBehaviour
    {
        public RuntimeComponentLoadFlag m_loadFlag;
        public string m_loadClassName;

        [SerializeField]
        public Object[] m_serializeObject;

        [SerializeField]
        public Transform[] m_prefabs;

        public Component m_loadedComponent;

        protected bool m_loaded = false;

        void Awake()
        {
            if(m_loadFlag == RuntimeComponentLoadFlag.Awake)
            {
                Load(m_loadClassName);
            }
        }

        void Start()
        {
            if (m_loadFlag == RuntimeComponentLoadFlag.Start)
            {
                Load(m_loadClassName);
            }
        }

        void OnEnable()
        {
            if (m_loadFlag == RuntimeComponentLoadFlag.OnEnable)
            {
                Load(m_loadClassName);
            }
        }

        /// <summary>
        /// Setting the flag to Loaded stops later OnEnable calls from adding a second copy. A null
        /// argument falls back to m_loadClassName. Type.GetType resolves a bare name only in the
        /// calling assembly and mscorlib.
        /// </summary>
        public void Load(string className)
        {
            if (className == null)
                className = m_loadClassName;
            m_loadFlag = RuntimeComponentLoadFlag.Loaded;
            m_loadedComponent = gameObject.AddComponent(System.Type.GetType(className));
        }
    }
}
