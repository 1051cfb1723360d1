/*
 * Static hub for WebGL file access and asset-bundle rules. File work goes through delegate fields
 * that must be assigned before use, since invoking a null one throws. SetWriteABGroup fills the
 * group ids that IsAllowWriteABFile forces to write. SetNoAutoDownloadDict fills the bundle names
 * that IsNotAllowAutoDown excludes from automatic download. Each setter clears its table first, so
 * a call replaces earlier data rather than merging.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using System.Collections.Generic;
using Object = UnityEngine.Object;

public static class WebGLManager {
    public static string writeFilePath;
    public static string writeFilePathUrl;
    public static Func<string, bool, string> mkDirSync;

    public static Func<string, bool, string> rmDirSync;
    public static Func<string, string, string, string> writeTextSync;

    public static Func<string, byte[], string, string> writeDataSync;
    public static Action<string, byte[], Action<bool, string>, string> writeDataAsync;

    public static Func<string, string, string> readTextSync;
    public static Func<string, byte[]> readDataSync;
    public static Action<string, Action<bool, byte[], string>> readDataAsync;

    public static Func<string, bool> isFileExists;
    public static Func<string, bool> isDirectoryExists;

    public static Func<string, string, string> copyFileSync;
    public static Func<string, string> deleteFileSync;
    public static Action<string, string, bool, string> appendFile;

    public static bool enableABWriteFile = true;
    public static bool checkLoadGroupVersion = true;



    private static readonly Dictionary<string, bool> noAutoDownloadDict = new Dictionary<string, bool>();

    public static void SetWriteABGroup(List<int> datas) {
        mustWriteABGroup.Clear();
        foreach (var data in datas) {
            Debug.Log($"资源组{data}开启写文件");
            // Add throws on a repeated group id, which leaves the table partly filled after the
            // Clear above.
            mustWriteABGroup.Add(data, true);
        }

    }

    public static bool IsAllowWriteABFile(int group)
    {
        // enableABWriteFile starts true and then allows every group, so the forced set only
        // matters once it is off.
        if( enableABWriteFile
            || mustWriteABGroup.ContainsKey(group)
            ) {
                return true;
        }

        return false;
    }



    private static readonly Dictionary<int, bool> mustWriteABGroup = new Dictionary<int, bool>();

    public static void SetNoAutoDownloadDict(string[] datas)
    {
        noAutoDownloadDict.Clear();
        foreach (var data in datas) {
            // The indexer tolerates repeated names, unlike Add above.
            noAutoDownloadDict[data] = true;
        }

    }

    public static bool IsNotAllowAutoDown(string abName) {
        return noAutoDownloadDict.ContainsKey(abName);
    }

    public static int screenOrientation = 3;
}
