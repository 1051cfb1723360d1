///
///GameDLLProperty属性组件基类
///主要负责传递组件中序列化属性用于寻址
///

using UnityEngine;

namespace GameDLLBridge
{
    public class GameDLLProperty : ScriptableObject
    {
        public short m_editor_type; //unity 编辑器属性；不可删除！

        public Vector4[] m_vector3_data;
        public string[] m_string_data;
    }

    /// <summary>
    /// Adds colour and TextAsset arrays to the base vector and string arrays; GameDLLGUIProperty
    /// builds on this class.
    /// </summary>
    public class GameDLLPropertyExtra : GameDLLProperty
    {
        //因为ScriptableObjcet的限制，遂产生的扩充该so的实体
        //CND下载的DLL将会使用这个扩充父类
        //本地DLL将使用原始父类

        public Color[] m_color_data;
        /// <summary>
        /// Together with the inherited arrays, these are the serialized values a component passes
        /// on by index.
        /// </summary>
        public TextAsset[] m_textAsset_data;
    }
}
