/*
 * Lets Lua scripts and WebGLManager reach the local file system and a few platform services
 * through one static API. InitSetting copies Lua-supplied settings into WebGLManager. Init points
 * WebGLManager's writable path at Unity's persistent data folder and binds the file methods below
 * to WebGLManager's delegates, so it must run before WebGLManager does any file I/O. All file
 * operations use System.IO synchronously, including those named Async, so their callbacks fire
 * before the call returns. Most platform, device and memory queries return fixed empty strings,
 * zeros or failure results.
 */
using LuaInterface;
using Newtonsoft.Json;
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

[APILevel(64, "2024.5.20 王明 导出脚本", null)]

public static class WXInterface
{
    #region 变量

    /// <summary>
    /// Set through SetFileWriteErrorHandleFunction; stays null until that call.
    /// </summary>
    private static LuaFunction fileWriteErrorHandleFunc = null;

    public static string USER_DATA_PATH
    {
        get
        {
            return Application.persistentDataPath;
        }
    }

    // -------filesystem-------
    const int fst_write_text_sync = 0;
    const int fst_write_text_async = 1;
    const int fst_write_data_sync = 2;
    const int fst_write_data_async = 3;
    const int fst_copy_file_sync = 4;
    const int fst_append_file = 5;
    #endregion

    #region 初始化
    //设置参数
    public static void InitSetting(LuaTable setting)
    {
        // 检查是否开启AB写入文件系统
        bool bEnableABWriteFile = (bool)setting["enableABWriteFile"];
        // The cast above needs the setting to hold a boolean under enableABWriteFile; a missing
        // key gives null and the unboxing throws.
        Debug.Log(bEnableABWriteFile ? "开启AB写文件" : "关闭AB写文件");
        WebGLManager.enableABWriteFile = bEnableABWriteFile;
        // 写入AB的分组
        LuaTable tWriteABGroup = setting["writeABGroup"] as LuaTable;
        // writeABGroup is optional; when it is absent, WebGLManager's write group is left as it
        // was.
        if (tWriteABGroup != null)
        {
            // Lua numbers arrive boxed as double, so they are unboxed to double and then truncated
            // to int. The count comes from the separate writeABGroupLength field, not from the
            // table: a value of 3 reads indices 1, 2 and 3, because Lua arrays start at 1.
            int count = (int)(double)setting["writeABGroupLength"];
            List<int> group = new List<int>();
            for (int i = 1; i <= count; i++)
            {
                // An entry of 2.0 becomes 2; an index beyond the real table yields null and the
                // cast throws.
                group.Add((int)(double)tWriteABGroup[i]);
            }
            WebGLManager.SetWriteABGroup(group);
        }
    }

    public static void SetNoAutoDownloadData(string[] datas)
    {
        WebGLManager.SetNoAutoDownloadDict(datas);
    }

    public static void SetCheckLoadGroupVersion(bool check)
    {
        // Takes effect for later downloads only; the warning logs whether the check was turned on
        // or off.
        WebGLManager.checkLoadGroupVersion = check;
        Debug.LogWarning((check ? "开启" : "关闭") + "下载版本检测");
    }

    public static void SetScreenOrientation(int orientation)
    {
        WebGLManager.screenOrientation = orientation;
    }

    /// <summary>
    /// Reports success with code 0 synchronously; callback must be non-null or the call throws.
    /// </summary>
    public static void InitSDK(Action<int> callback)
    {
        // 直接触发成功
        callback.Invoke(0);
    }

    public static void Init()
    {
        // 初始化可写路径
        WebGLManager.writeFilePath = USER_DATA_PATH;
        WebGLManager.writeFilePathUrl = "file://" + USER_DATA_PATH;

        // 接口定义
        WebGLManager.mkDirSync = MkdirSync;
        WebGLManager.rmDirSync = RmdirSync;
        WebGLManager.writeTextSync = WriteFileSync;
        WebGLManager.writeDataSync = WriteFileByByteArraySync;
        WebGLManager.writeDataAsync = WriteFileByByteArray;
        WebGLManager.readTextSync = ReadFileSync;
        WebGLManager.readDataSync = ReadFileToByteArraySync;
        WebGLManager.readDataAsync = ReadFileToByteArray;
        WebGLManager.isDirectoryExists = IsDirectoryExists;
        WebGLManager.isFileExists = IsFileExists;
        WebGLManager.copyFileSync = CopyFileSync;
        WebGLManager.deleteFileSync = UnlinkSync;
        WebGLManager.appendFile = AppendFile;
    }

    #endregion

    #region SystemInfo相关
    public static bool IsRunInIOS()
    {
        return false;
    }

    public static bool IsRunInAndroid()
    {
        return false;
    }

    public static string GetSystemInfoSync()
    {
        return "";
    }

    public static string GetSafeArea()
    {
        return "";
    }

    [APILevel(65, "2024.5.13 王明 获取账号信息", null)]
    public static string GetAccountInfoSync()
    {
        return "";
    }

    [APILevel(65, "2024.5.13 王明 获取APP信息", null)]
    public static string GetAppBaseInfo()
    {
        return "";
    }

    [APILevel(65, "2024.5.13 王明 获取设备信息", null)]
    public static string GetDeviceInfo()
    {
        return "";
    }

    [APILevel(70, "2024.5.29 王明 获取启动信息", null)]
    public static string GetLaunchOptionsSync()
    {
        return "";
    }

    public static void GetLaunchOptions(LuaFunction callback)
    {
        return;
    }

    [APILevel(68, "2024.5.28 王明 获取运行信息", null)]
    public static string GetRuntimeInfo()
    {
        return "";
    }
    #endregion


    #region 跨小程序相关
    public static void RestartMiniProgram(string path, LuaFunction success, LuaFunction fail)
    {
        return;
    }

    public static void ExitMiniProgram(LuaFunction success, LuaFunction fail)
    {
        return;
    }

    public static void NavigateToMiniProgram(string appid, string paramKey, string paramJson, LuaFunction callback)
    {
        return;
    }

    public static void OpenURL(string url, LuaFunction callback)
    {
        return;
    }

    public static void SetEnableDebug(bool enable)
    {
        return;
    }
    public static void SetDataCDN(string path)
    {
        return;
    }

    public static void SetKeepScreenOn(bool keepScreenOn, LuaFunction success, LuaFunction fail)
    {
        return;
    }

    public static void OnDeviceOrientationChange(LuaFunction callback)
    {
        return;
    }

    public static void OnMemoryWarning(LuaFunction callback)
    {
        return;
    }

    [APILevel(64, "2024.5.11 王明 滚轮支持", null)]
    public static void OnWheel(LuaFunction callback)
    {
        return;
    }

    [APILevel(100, "2024.7.31 王明 按键支持", null)]
    public static void OnKeyDown(LuaFunction callback)
    {
        return;
    }

    [APILevel(100, "2024.7.31 王明 按键支持", null)]
    public static void OnKeyUp(LuaFunction callback)
    {
        return;
    }

    [APILevel(65, "2024.5.14 王明 切回到前台事件", null)]
    public static void OnShow(LuaFunction callback)
    {
        return;
    }

    [APILevel(65, "2024.5.14 王明 隐藏到后台事件", null)]
    public static void OnHide(LuaFunction callback)
    {
        return;
    }

    [APILevel(120, "2024.8.13 王明 创建快捷方式", null)]
    public static void CreateShortcut(bool showTips, LuaFunction callback)
    {
        return;
    }

    [APILevel(120, "2024.8.13 王明 快捷方式是否已经创建", null)]
    public static void IsShortcutExist(LuaFunction callback)
    {
        return;
    }

    [APILevel(64, "2024.5.11 王明 粘贴板支持", null)]
    public static void SetClipboardData(string data, LuaFunction success, LuaFunction fail)
    {
        // The text goes straight to the system clipboard; neither success nor fail is called.
        GUIUtility.systemCopyBuffer = data;
    }

    [APILevel(64, "2024.5.11 王明 粘贴板支持", null)]
    public static void GetClipboardData(LuaFunction success, LuaFunction fail)
    {
        // Only success is called, with the current clipboard text; a null success is skipped.
        success?.Call(GUIUtility.systemCopyBuffer);
    }
    #endregion

    #region 性能统计
    public static void ReportGameStart()
    {

    }

    public static void ReportGameSceneError(int sceneId, int errorType, string errStr, string extJsonStr)
    {

    }
    #endregion

    #region 文件操作
    /// <summary>
    /// encoding is ignored because the bytes are written unchanged.
    /// </summary>
    public static void WriteFileByByteArray(string filePath, byte[] data, Action<bool, String> callback, string encoding = "utf-8")
    {
        WriteAllBytesAsync(filePath, data, callback);
    }

    private static void WriteAllBytesAsync(string filePath, byte[] data, Action<bool, String> callback)
    {
        try
        {
            // Creates or overwrites the file; a missing parent directory throws and is reported as
            // (false, message).
            File.WriteAllBytes(filePath, data);
            callback.Invoke(true, "");
        }
        catch (Exception ex)
        {
            callback.Invoke(false, ex.Message);
        }
    }

    public static void ReadFileToByteArray(string filePath, Action<bool, byte[], String> callback)
    {
        ReadAllBytesAsync(filePath, callback);
    }

    private static void ReadAllBytesAsync(string filePath, Action<bool, byte[], String> callback)
    {
        try
        {
            byte[] content = File.ReadAllBytes(filePath);
            callback.Invoke(true, content, "");
        }
        catch (Exception ex)
        {
            // On failure the callback gets null bytes plus the exception message.
            callback.Invoke(false, null, ex.Message);
        }
    }

    /// <summary>
    /// recursive is ignored, since CreateDirectory creates every missing parent anyway. An existing
    /// directory is left alone. Errors propagate to the caller; success returns "".
    /// </summary>
    public static string MkdirSync(string dirPath, bool recursive)
    {
        if (!Directory.Exists(dirPath))
        {
            Directory.CreateDirectory(dirPath);
        }
        return "";
    }

    /// <summary>
    /// A missing directory is a no-op. With recursive false, a non-empty directory makes Delete
    /// throw to the caller.
    /// </summary>
    public static string RmdirSync(string dirPath, bool recursive)
    {
        if (Directory.Exists(dirPath))
        {
            Directory.Delete(dirPath, recursive);
        }
        return "";
    }

    public static string CopyFileSync(string srcPath, string destPath)
    {
        // Overwrite is on, so an existing destination is replaced; a missing source throws to the
        // caller.
        File.Copy(srcPath, destPath, true);
        return "";
    }

    public static string AccessSync(string path)
    {
        return "";
    }

    public static bool IsExists(string path)
    {
        // True when the path names either a file or a directory.
        return File.Exists(path) || Directory.Exists(path);
    }

    public static bool IsFileExists(string path)
    {
        return File.Exists(path);
    }

    public static bool IsDirectoryExists(string path)
    {
        return Directory.Exists(path);
    }

    /// <summary>
    /// checkAndCreate is ignored. AppendAllText creates a missing file but not its parent
    /// directories. The encoding name is resolved by Encoding.GetEncoding, so an unknown name
    /// throws.
    /// </summary>
    public static void AppendFile(string path, string content, bool checkAndCreate, string encoding = "utf-8")
    {
        File.AppendAllText(path, content, Encoding.GetEncoding(encoding));
    }
    public static string WriteFileSync(string filePath, string data, string encoding = "utf-8")
    {
        // Replaces any existing content; errors, including a bad encoding name, reach the caller.
        File.WriteAllText(filePath, data, Encoding.GetEncoding(encoding));
        return "";
    }

    public static string WriteFileByByteArraySync(string filePath, byte[] data, string encoding = "utf-8")
    {
        File.WriteAllBytes(filePath, data);
        return "";
    }

    public static void WriteFile(string filePath, string data, LuaFunction callback, string encoding = "utf-8")
    {
        // The Lua callback receives (true, "") or (false, message).
        WriteAllTextAsync(filePath, data, callback, encoding);
    }

    private static void WriteAllTextAsync(string filePath, string data, LuaFunction callback, string encoding = "utf-8")
    {
        try
        {
            // GetEncoding sits inside the try, so a bad encoding name is also reported through the
            // callback rather than thrown.
            File.WriteAllText(filePath, data, Encoding.GetEncoding(encoding));
            callback.Call(true, "");
        }
        catch (Exception ex)
        {
            callback.Call(false, ex.Message);
        }
    }

    public static string ReadFileSync(string filePath, string encoding = "utf-8")
    {
        try
        {
            // Errors are logged and turned into "", so callers cannot tell a failed read from an
            // empty file.
            return File.ReadAllText(filePath, Encoding.GetEncoding(encoding));
        }
        catch (Exception e)
        {
            Debug.LogError(e);
            return "";
        }
    }

    public static byte[] ReadFileToByteArraySync(string filePath)
    {
        try
        {
            // Returns null on any read error after logging it.
            return File.ReadAllBytes(filePath);
        }
        catch (Exception e)
        {
            Debug.LogError(e);
            return null;
        }
    }

    public static void ReadFile(string filePath, LuaFunction callback, string encoding = "utf-8")
    {
        ReadAllTextAsync(filePath, callback, encoding);
    }

    private static void ReadAllTextAsync(string filePath, LuaFunction callback, string encoding = "utf-8")
    {
        try
        {
            string content = File.ReadAllText(filePath, Encoding.GetEncoding(encoding));
            // A success passes the text with an empty error string; a failure passes an empty text
            // with the message.
            callback.Call(true, content, "");
        }
        catch (Exception ex)
        {
            callback.Call(false, "", ex.Message);
        }
    }

    public static string UnlinkSync(string filePath)
    {
        // File.Delete does not throw for a missing file, but it does throw when the directory is
        // missing.
        File.Delete(filePath);
        return "";
    }

    public static void Unlink(string filePath, LuaFunction callback)
    {
        // Not wrapped in try, so a failing delete throws before the callback is reached.
        File.Delete(filePath);
        callback.Call(true, "");
    }
    #endregion

    #region 硬件信息

    public static void GetBatteryInfo(LuaFunction callback)
    {
        // Reports failure at once with fixed values, in the argument order Lua expects.
        callback.Call(false, false, 0, "");
    }

    public static void GetNetworkType(LuaFunction callback)
    {
        callback.Call(false, false, "", 0, "");
    }

    public static void SetPreferredFramesPerSecond(float fps)
    {
        // The float is truncated, so 59.9 becomes 59.
        Application.targetFrameRate = (int)fps;
    }

    public static float GetDPI()
    {
        return 0;
    }

    public static float GetDPR()
    {
        return 0;
    }

    public static float GetFPS()
    {
        return 0;
    }

    public static void SetDPI(float value, bool limitDPR = true)
    {

    }

    public static void SetDPR(float value, bool limitDPR = true)
    {

    }

    public static void EnableAutoSetDPR(bool bEnable)
    {

    }

    public static uint GetTotalMemorySize()
    {
        return 0;
    }

    public static uint GetTotalStackSize()
    {
        return 0;
    }

    public static uint GetStaticMemorySize()
    {
        return 0;
    }

    public static uint GetDynamicMemorySize()
    {
        return 0;
    }

    public static uint GetUsedMemorySize()
    {
        return 0;
    }

    public static uint GetUnAllocatedMemorySize()
    {
        return 0;
    }

    public static void LogUnityHeapMem()
    {

    }

    public static void TriggerGC()
    {

    }

    [APILevel(291, "2024.12.11 王明 获取缓存模式值", null)]
    public static int GetFileCacheMode()
    {
        return 0;
    }

    [APILevel(310, "2025.1.7 王明 设置文件写入错误回调", null)]
    public static void SetFileWriteErrorHandleFunction(LuaFunction function)
    {
        // Replaces any earlier handler; passing null clears it.
        fileWriteErrorHandleFunc = function;
    }

    private static string CombinePath(string pathA, string pathB)
    {
        // Joins with exactly one slash when pathA has no trailing slash: ("a", "b") and ("a",
        // "/b") both give "a/b". A trailing slash on pathA is not checked, so ("a/", "b") gives
        // "a//b".
        return pathB.StartsWith('/') ?
            pathA + pathB :
            pathA + "/" + pathB;
    }

    public static void SetFileCacheOption(int checkSize, int clearSize, string[] ignoreArr, bool countCurrSize = false, int clearLimit = 0)
    {
        return;
    }

    private static int GetFileCacheSize(string path)
    {
        return 0;
    }

    private static void CheckAndAutoClearFileCache(string path, bool isAdd = true)
    {
      
    }

    public static void HandleExecuteRemoveCacheFile()
    {
       
    }

    private static void HandleClearFileCache()
    {
       
    }

    public static void ClearFileCache(string path, int targetSize)
    {
       
    }
    #endregion
}
