///
///GUI属性组件，继承于GameDLLProperty
///主要管理解析UI中挂件包含的动画片段属性
///

using UnityEngine;

namespace GameDLLBridge
{
    /// <summary>
    /// Adds sprite and SpriteAnimation arrays to the colour and TextAsset arrays inherited from
    /// GameDLLPropertyExtra.
    /// </summary>
    public class GameDLLGUIProperty : GameDLLPropertyExtra
    {
        public Sprite[] m_sprite_data;
        public SpriteAnimation[] m_sprite_animation_data;
    }
}
