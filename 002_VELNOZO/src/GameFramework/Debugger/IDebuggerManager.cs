namespace GameFramework.Debugger
{
    /// <summary>
    /// 调试器管理器接口。
    /// </summary>
    public interface IDebuggerManager
    {
        /// <summary>
        /// 获取或设置是否激活调试器窗口。
        /// </summary>
        bool ActiveWindow
        {
            // Turns whether the debugger window is shown on or off.
            get;
            set;
        }

        /// <summary>
        /// 获取调试器窗口树根。
        /// </summary>
        IDebuggerWindowGroup DebuggerWindowRoot
        {
            // Root of the window tree; paths passed to the methods below are resolved from it.
            get;
        }

        /// <summary>
        /// 注册调试器窗口。
        /// </summary>
        /// <param name="path">调试器窗口路径，以“/”分隔每一级调试器窗口的名称。</param>
        /// <param name="debuggerWindow">要注册的调试器窗口。</param>
        /// <param name="args">初始化调试器窗口参数。</param>
        void RegisterDebuggerWindow(string path, IDebuggerWindow debuggerWindow, params object[] args);

        /// <summary>
        /// 反注册调试器窗口。
        /// </summary>
        /// <param name="path">调试器窗口路径，以“/”分隔每一级调试器窗口的名称。</param>
        /// <returns>是否反注册调试器窗口成功。</returns>
        bool UnregisterDebuggerWindow(string path);

        /// <summary>
        /// 获取调试器窗口。
        /// </summary>
        /// <param name="path">调试器窗口路径，以“/”分隔每一级调试器窗口的名称。</param>
        /// <returns>要获取的调试器窗口。</returns>
        IDebuggerWindow GetDebuggerWindow(string path);

        /// <summary>
        /// 选中调试器窗口。
        /// </summary>
        /// <param name="path">调试器窗口路径，以“/”分隔每一级调试器窗口的名称。</param>
        /// <returns>调试器窗口是否选中成功。</returns>
        bool SelectDebuggerWindow(string path);
    }
}
