namespace UnityGameFramework.Runtime
{
    /// <summary>
    /// 开发者选项激活窗口类型
    /// </summary>
    public enum DebuggerActiveWindowType : byte
    {
        /// <summary>
        /// 始终处于开启状态
        /// </summary>
        AlwaysOpen = 0,

        /// <summary>
        /// 仅在开发包功能开启
        /// </summary>
        OnlyOpenWhenDevelopment,

        /// <summary>
        /// 仅在编辑器状态下开启
        /// </summary>
        OnlyOpenInEditor,

        /// <summary>
        /// 始终处于不开启状态
        /// </summary>
        AlwaysClose,
    }
}
