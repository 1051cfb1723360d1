namespace GameFramework.Debugger
{
    /// <summary>
    /// 调试器窗口组接口。
    /// </summary>
    public interface IDebuggerWindowGroup : IDebuggerWindow
    {
        /// <summary>
        /// 获取调试器窗口数量。
        /// </summary>
        int DebuggerWindowCount
        {
            // Counts only the direct children of this group.
            get;
        }

        /// <summary>
        /// 获取或设置选中的调试器窗口的索引值。
        /// </summary>
        int SelectedIndex
        {
            get;
            // Index into this group's children in registration order, the same order as
            // GetDebuggerWindowNames.
            set;
        }

        /// <summary>
        /// 获取当前选中的调试器窗口。
        /// </summary>
        IDebuggerWindow SelectedWindow
        {
            // Child window at SelectedIndex.
            get;
        }

        /// <summary>
        /// 获取所有调试器窗口的名称。
        /// </summary>
        /// <returns>所有调试器窗口的名称。</returns>
        string[] GetDebuggerWindowNames();

        /// <summary>
        /// 获取调试器窗口。
        /// </summary>
        /// <param name="path">调试器窗口路径，以“/”分隔每一级调试器窗口的名称。</param>
        /// <returns>要获取的调试器窗口。</returns>
        IDebuggerWindow GetDebuggerWindow(string path);

        /// <summary>
        /// 注册调试器窗口。
        /// </summary>
        /// <param name="path">调试器窗口路径，以“/”分隔每一级调试器窗口的名称。</param>
        /// <param name="debuggerWindow">要注册的调试器窗口。</param>
        void RegisterDebuggerWindow(string path, IDebuggerWindow debuggerWindow);
    }
}
