///
///GameDLLComponent
///用于挂载在游戏中，动态运行游戏库中的脚本
///

using UnityEngine;

namespace GameDLLBridge
{
    public class GameDLLComponent : MonoBehaviour
    {
        /// <summary>
        /// Chooses which of Awake, Start or OnEnable calls Load. Load then sets the flag to Loaded,
        /// so no later callback matches and re-enabling the object does not add the component
        /// twice.
        /// </summary>
        public GameDLLComponentLoadFlag m_loadFlag;
        public string m_loadClassName;

        /// <summary>
        /// 需要序列化的属性值；
        /// 运行时脚本动态挂载后，需要将该属性值获取出来使用；
        /// 以减小游戏和游戏库的交互；
        /// 内容由根据游戏逻辑情况由编辑插件自动汇集；
        /// </summary>
        [SerializeField]
        public Object[] m_serializeObject;

        [SerializeField]
        public Transform[] m_prefabs;

        /// <summary>
        /// 本地给与的默认挂载脚本，
        /// 不能为空，派生类一定要声明该类型变量
        /// 在基类Load函数中，由子类赋值
        /// </summary>
        public Component[] m_localComponent;

        /// <summary>
        /// 已经挂载的脚本实体
        /// </summary>
        public Component m_loadedComponent;

        //内部参数
        protected bool m_loaded;

        private void Awake()
        {
            if (m_loadFlag == GameDLLComponentLoadFlag.Awake)
            {
                Load(m_loadClassName);
            }
        }

        private void Start()
        {
            if (m_loadFlag == GameDLLComponentLoadFlag.Start)
            {
                Load(m_loadClassName);
            }
        }

        private void OnEnable()
        {
            if (m_loadFlag == GameDLLComponentLoadFlag.OnEnable)
            {
                Load(m_loadClassName);
            }
        }

        /// <summary>
        /// 如果传参为空，将使用该组件已缓存的加载类名
        /// </summary>
        /// <param name="className"></param>
        public void Load(string className)
        {
            // Only null falls back to the cached name; an empty string is passed on unchanged.
            if (className == null)
            {
                className = m_loadClassName;
            }

            // The flag is set before the type lookup, so a class name that cannot be found still
            // leaves the component marked Loaded, and the callbacks will not try again.
            m_loadFlag = GameDLLComponentLoadFlag.Loaded;

            // GameDLLLoader.GetType resolves the name from the downloaded assembly when one is
            // loaded, and otherwise from the running assemblies.
            m_loadedComponent = gameObject.AddComponent(GameDLLLoader.GetType(className));
        }
    }
}
