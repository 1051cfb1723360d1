/*
 * Static facade that forwards script calls to the download, update, HTTP, decompression and
 * asset-loading subsystems, adapting arguments and callbacks on the way. Most methods pass
 * straight through to a singleton or set a static field. The ones with logic turn flat key/value
 * string arrays into dictionaries, wrap decompress callbacks so they are skipped after the game
 * quits, run the direct-download and ping coroutines, and keep a static prefab cache. That cache
 * is filled by LoadPrefab through LoadPrefabCallback, read by CloneGameObject(string), and emptied
 * by UnloadPrefab and UnloadAllPrefab; each entry holds one retain on its asset reference until it
 * is recycled.
 */
namespace Helpers
{
    using AssetBundleSystem;
    using AssetBundleSystem.Loader;
    using Common;
    using ConfigData;
    using DG.Tweening;
    using DragonBones;
    using FileSystem;
    using FileSystem.Compress;
    using GameDLL;
    using ICSharpCode.SharpZipLib.Checksums;
    using Lua;
    using Pools;
    using PoolSystem;
    using SpineSurport;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Threading;
    using UIModelCache;
    using UnityEngine;
    using UnityEngine.Networking;
    using UpdateSystem;


    public static class ResourceHelper
    {
        /// <summary>
        /// Shape of the result callback used by DownloadLarge and DownloadSmall: code is 0 on
        /// success and 1 on failure, stateCode carries the expected file length, customID carries
        /// the save path, and lastError is null or empty on success.
        /// </summary>
        public delegate void OnDownloadCallback(int code, int stateCode, string customID, string lastError);
        public delegate void OnHttpReceivedCallback(int state, bool response, int code, string message);

        /// <summary>
        /// Downloads a whole file in memory through the WaitForWWW coroutine, then writes it to
        /// disk. The CRC is passed as 0, so WaitForWWW never runs a CRC check for these calls. A
        /// fileLen of 0 also skips the size check.
        /// </summary>
        public static void DownloadLarge(string url, string savePath, string where, OnDownloadCallback OnDownload, Action<int, int> onProgress = null, int fileLen = 0, string fileCRC = null)
        {
            switch(where)
            {
                // For "bundle", savePath is treated as relative and DirectDownloadBundle combines
                // it with the writable asset bundle folder. Any other value writes to savePath
                // exactly as given.
                case "bundle":
                    {
                        DirectDownloadBundle(url, savePath, fileLen, 0, delegate(string filePath, string error)
                        {
                            // Maps the coroutine's error string to the 0/1 code. The third
                            // argument is the caller's savePath, not the combined path.
                            OnDownload(string.IsNullOrEmpty(error) ? 0 : 1, fileLen, savePath, error);
                        });
                        break;
                    }
                default:
                    {
                        DirectDownloadFile(url, savePath, savePath, fileLen, 0, delegate(string filePath, string error)
                        {
                            OnDownload(string.IsNullOrEmpty(error) ? 0 : 1, fileLen, savePath, error);
                        });
                        break;
                    }
            }
        }

        /// <summary>
        /// Reuses DownloadLarge with the arguments shifted: bundleName becomes the save path and
        /// customID becomes the "where" selector. Only a customID of "bundle" saves under the asset
        /// bundle folder.
        /// </summary>
        public static void DownloadSmall(string url, string bundleName, string customID,
                OnDownloadCallback OnDownload, Action<int, int> onProgress = null, int fileLen = 0, string fileCRC = null)
        {
            DownloadLarge(url, bundleName, customID, OnDownload, onProgress, fileLen, fileCRC);
        }

        /// <summary>
        /// Queues a zip extraction on DecompressManager and returns at once; finishCallback runs
        /// later with the result code.
        /// </summary>
        public static void Unzip(string zipFileName, string destFoldName, string fileCRC, Action<int> finishCallback)
        {
            Action<int> callback = null;

            //解压文件
            callback = (code) =>
            {
                if (GameFrame.IsQuitted)
                {
                    return;
                }

                finishCallback(code);
            };

            // isZip true marks this task as an extraction; FileCRC sends the same kind of task
            // with it false.
            CompressTask task = new CompressTask();
            task.zipFileName = zipFileName;
            task.destFoldName = destFoldName;
            task.fileCRC = fileCRC;
            task.isZip = true;
            task.finishCallback = callback;
            DecompressManager.Instance.SendTask(task);
        }

        /// <summary>
        /// Same as the path-based Unzip, but the archive comes from memory. zipFileName is set to
        /// null and the bytes are wrapped in a MemoryStream that the task exposes through
        /// getMemoryStream.
        /// </summary>
        public static void Unzip(string zipFileName, byte[] zipfileContent, string destFoldName, string fileCRC, Action<int> finishCallback)
        {
            Action<int> callback = null;
            
            //解压文件
            callback = (code) =>
            {
                if (GameFrame.IsQuitted)
                {
                    return;
                }

                finishCallback(code);
            };

            CompressTask task = new CompressTask();
            task.zipFileName = null;
            // The MemoryStream wraps the caller's array without copying it, so the array must not
            // be changed until the task finishes.
            task.zipfileContent = new MemoryStream(zipfileContent);
            task.destFoldName = destFoldName;
            task.fileCRC = fileCRC;
            task.isZip = true;
            task.finishCallback = callback;
            DecompressManager.Instance.SendTask(task);
        }

        /// <summary>
        /// Queues a task on the same DecompressManager queue with isZip false, using the file name,
        /// destination and expected CRC. The result code arrives through the same quit-guarded
        /// wrapper.
        /// </summary>
        public static void FileCRC(string zipFileName, string destFoldName, string fileCRC, Action<int> finishCallback)
        {
            Action<int> callback = null;

            callback = (code) =>
            {
                if (GameFrame.IsQuitted)
                {
                    return;
                }

                finishCallback(code);
            };

            CompressTask task = new CompressTask();
            task.zipFileName = zipFileName;
            task.destFoldName = destFoldName;
            task.fileCRC = fileCRC;
            task.isZip = false;
            task.finishCallback = callback;
            DecompressManager.Instance.SendTask(task);
        }

        /// <summary>
        /// Carries one request to DecompressManager and exposes its fields through the
        /// IDecompressTask getters. It holds either a file name or an in-memory stream, depending
        /// on which Unzip overload built it.
        /// </summary>
        public class CompressTask : IDecompressTask
        {
            public string zipFileName;
            public string destFoldName;

            public string fileCRC;
            public bool isZip;
            public MemoryStream zipfileContent;
            public Action<int> finishCallback;


            public string getZipFileName()
            {
                return zipFileName;
            }

            public string getDestFoldName()
            {
                return destFoldName;
            }

            public string getFileCRC()
            {
                return this.fileCRC;
            }

            public bool IsZip()
            {
                return this.isZip;
            }

            public MemoryStream getMemoryStream()
            {
                return this.zipfileContent;
            }

            /// <summary>
            /// Turns the CommonStateCode into the plain int the callers expect, then clears
            /// finishCallback so the finished task no longer holds the wrapper closure.
            /// </summary>
            public void OnFinishDecompress(CommonStateCode eCode)
            {
                this.finishCallback((int)(eCode));
                this.finishCallback = null;
            }
        }


        /// <summary>
        /// The returned int comes straight from WWWRequest; callback receives two strings from it.
        /// </summary>
        public static int HttpGetRequest(string url, Action<string, string> callback = null)
        {
            return WWWRequest.Instance.HttpGetRequest(url, callback);
        }

        [APILevel(38, "Web请求可以单独设置超时时间")]
        public static int HttpGetRequestEx(string url, int timeout , Action<string, string> callback = null)
        {
            return WWWRequest.Instance.HttpGetRequestEx(url,timeout,callback);
        }

        /// <summary>
        /// headArgs is a flat array of alternating keys and values:
        /// ["Accept","application/json","X-Id","7"] becomes {Accept: application/json, X-Id: 7}. A
        /// null or empty array sends a null header dictionary.
        /// </summary>
        [APILevel(160, "valtavo 20240914")]
        public static int HttpGetRequestWithHeader(string url, int timeout, string[] headArgs, Action<string, string> callback = null)
        {
            Dictionary<string, string> heads_ = null;
            if (headArgs != null && headArgs.Length > 0)
            {
                heads_ = new Dictionary<string, string>();
                // Steps by two over the pairs. An odd length throws IndexOutOfRangeException on
                // the last key, and a repeated key makes Dictionary.Add throw ArgumentException.
                for (int index = 0; index < headArgs.Length; index += 2)
                {
                    heads_.Add(headArgs[index], headArgs[index + 1]);
                }
            }
            return WWWRequest.Instance.HttpJsonGetRequest(url, timeout, heads_, callback);

        }

        /// <summary>
        /// Uploads the file at filePath through WWWRequestFile. headers_ and body_ are both flat
        /// key/value arrays, and both must be non-null because their Length is read without a
        /// check.
        /// </summary>
        [APILevel(160, "valtavo 20240918")]
        public static int HttpPostRequestFile(string url, string fileName, int timeout, string filePath, string IMME,string contentTitle, string[] headers_, string[] body_, Action<string, string> callback = null)
        {
            var heads_ = new Dictionary<string, string>();
            var body = new Dictionary<string, string>();
            // Same pairing rule as the GET variant: an odd length or a repeated key throws before
            // any request is sent.
            for (int index = 0; index < headers_.Length; index += 2)
            {
                heads_.Add(headers_[index], headers_[index + 1]);
            }
            for (int index = 0; index < body_.Length; index += 2)
            {
                body.Add(body_[index], body_[index + 1]);
            }
            return WWWRequestFile.Instance.UploadFile(url, fileName, timeout, filePath, IMME, contentTitle, heads_, body, callback);
        }
        /// <summary>
        /// Like HttpPostRequestFile, but the upload body is the content string rather than a file
        /// read from disk. It has the same non-null, even-length requirement on headers_ and body_.
        /// </summary>
        [APILevel(160, "valtavo 20240918")]
        public static int HttpPostRequestContent(string url, string fileName, int timeout,string content, string IMME, string contentTitle, string[] headers_, string[] body_, Action<string, string> callback = null)
        {
            var heads_ = new Dictionary<string, string>();
            var body = new Dictionary<string, string>();
            for (int index = 0; index < headers_.Length; index += 2)
            {
                heads_.Add(headers_[index], headers_[index + 1]);
            }
            for (int index = 0; index < body_.Length; index += 2)
            {
                body.Add(body_[index], body_[index + 1]);
            }
            return WWWRequestFile.Instance.UploadFileContent(url, fileName , timeout, content, IMME, contentTitle, heads_, body, callback);
        }
        /// <summary>
        /// args is a flat key/value array turned into the dictionary passed to
        /// WWWRequest.HttpPostRequest. Unlike the JSON variant, a null args throws here, while an
        /// empty array sends an empty dictionary.
        /// </summary>
        public static int HttpPostRequest(string url, string[] args, Action<string, string> callback = null)
        {
            Dictionary<string, string> heads_ = new Dictionary<string, string>();
            for (int index = 0; index < args.Length; index += 2)
            {
                heads_.Add(args[index], args[index + 1]);
            }
            return WWWRequest.Instance.HttpPostRequest(url, heads_, callback);
        }

        /// <summary>
        /// Null or empty headArgs sends a null header dictionary; otherwise the pairs are built as
        /// in HttpGetRequestWithHeader, with the same odd-length and duplicate-key failures.
        /// </summary>
        public static int HttpJsonPostRequest(string url, string[] headArgs, string json, Action<string, string> callback = null) 
        {
            Dictionary<string, string> heads_ = null;
            if (headArgs != null && headArgs.Length > 0) 
            {
                heads_ = new Dictionary<string, string>();
                for (int index = 0; index < headArgs.Length; index += 2)
                {
                    heads_.Add(headArgs[index], headArgs[index + 1]);
                }
            }
            return WWWRequest.Instance.HttpJsonPostRequest(url, heads_, json, callback);
        }

        /// <summary>
        /// Fire-and-forget form of HttpPostRequest: it builds the same dictionary but passes no
        /// callback, so only the returned id is visible to the caller.
        /// </summary>
        public static int HttpPostBI(string url, string[] args)
        {
            Dictionary<string, string> heads_ = new Dictionary<string, string>();
            for (int index = 0; index < args.Length; index += 2)
            {
                heads_.Add(args[index], args[index + 1]);
            }
            return WWWRequest.Instance.HttpPostRequest(url, heads_, null);
        }

        public static void CancelHttpRequest(int id)
        {
            WWWRequest.Instance.CancelHttpRequest(id);
        }

        public static void CancelAllHttpRequest()
        {
            WWWRequest.Instance.CancelAllHttpRequest();
        }

        /// <summary>
        /// Each reload method passes its callback to DataLoader, which decides when to run it.
        /// </summary>
        public static void ReLoadBinaryBundle(Action callback)
        {
            DataLoader.LoadBinaryBundle(callback);
        }
        public static void ReLoadConfigBundle(Action callback)
        {
            DataLoader.LoadConfigBundle(callback);
        }
        [APILevel(51, "重载BaseAB")]
        public static void ReloadBaseBundle(Action callback)
        {
            DataLoader.ReLoadBaseBundle(callback);
        }



        /// <summary>
        /// appSvnVersion is forwarded unchanged; the boolean answer comes from UpdateManager.
        /// </summary>
        public static bool CheckVersionDownloadBaseLua(int appSvnVersion)
        {
            return UpdateManager.Instance.CheckVersionDownloadBaseLua(appSvnVersion);
        }

        #region GroupUpdate

        /// <summary>
        /// 下载指定group
        /// </summary>
        /// <param name="checkFileExists">是否检查文件已经存在,如果存在,重新获取CRC，其实已经没用了，以前会去检查目录里边的文件，现在都不下载到磁盘</param>
        /// <param name="progress">进度回调</param>
        /// <param name="result">结果回调</param>
        public static int DownloadGroup(int groupid, bool checkFileExists, int maxDownloadCount, UpdateDefines.OnDownloadProgress progress, Action<string, int, int> result, out int fileCount)
        {
            // fileCount is filled by UpdateManager before this returns, and the int result is
            // passed back as is.
            return UpdateManager.Instance.DownloadGroup(groupid, checkFileExists, maxDownloadCount, progress, result, out fileCount);
        }

        /// <summary>
        /// Registers a group download with UpdateManager and returns its float result;
        /// StartDownloadGroup starts the actual downloads.
        /// </summary>
        public static float SetDownloadGroup(int groupid, bool checkFileExists, UpdateDefines.OnDownloadProgress progress, Action<string, int, int> result, out int fileCount)
        {
            return UpdateManager.Instance.SetDownloadGroup(groupid, checkFileExists, progress, result, out fileCount);
        }

        /// <summary>
        /// SetDownloadGroup with progress told by file count: the callback hears the share of the
        /// group's files downloaded (0 to 1), the current file and the speed.
        /// </summary>
        public static float SetDownloadGroupForFileCount(int groupid, bool checkFileExists, Action<float, string, float> progress, Action<string, int, int> result)
        {
            UpdateDefines.OnDownloadProgress onProgress = null;
            if (progress != null)
            {
                // Adapts the five-argument progress delegate to the three-argument one. Downloaded
                // count over total gives the share: 3 of 12 files reports 0.25. A total of 0
                // reports 1 instead of dividing by zero, and the file size argument is dropped.
                onProgress = (downloadCount, maxCount, filename, fileSize, speed) => progress(maxCount > 0 ? (float)downloadCount / maxCount : 1f, filename, speed);
            }
            int fileCount;
            // The file count from SetDownloadGroup is discarded here; callers who need it use
            // SetDownloadGroup directly.
            return SetDownloadGroup(groupid, checkFileExists, onProgress, result, out fileCount);
        }

        /// <summary>
        /// 开始下载Group
        /// </summary>
        /// <param name="maxDownload">最大并行下载数</param>
        public static bool StartDownloadGroup(int maxDownload)
        {
            return UpdateManager.Instance.StartDownloadGroup(maxDownload);
        }

        /// <summary>
        /// cancelWWW is passed to UpdateManager.Stop.
        /// </summary>
        public static void StopDownloadGroup(bool cancelWWW)
        {
            UpdateManager.Instance.Stop(cancelWWW);
        }

        #endregion

        /// <summary>
        /// Queues the files on UpdateCacheManager under downloadID. Count and total size come back
        /// through the out parameters.
        /// </summary>
        public static void DownloadFiles(string[] files, sbyte priority, string downloadID, out int fileCount, out uint fileSize)
        {
            UpdateCacheManager.Instance.DownloadFiles(files, priority, downloadID, out fileCount, out fileSize);
        }

        /// <summary>
        /// Resolves the group's asset bundle names, then queues them through DownloadFiles with the
        /// given priority and id.
        /// </summary>
        public static bool DownloadGroup(int groupID, sbyte priority, string downloadID, out int fileCount, out uint fileSize)
        {
            string[] files = UpdateManager.Instance.GetAssetbundlesByGroupID(groupID);

            // An unknown or empty group returns false with both outs zeroed and queues nothing, so
            // callers can tell "nothing to fetch" from "queued".
            if (files == null || files.Length == 0)
            {
                fileCount = 0;
                fileSize = 0;
                return false;
            }
            DownloadFiles(files, priority, downloadID, out fileCount, out fileSize);
            return true;
        }

        /// <summary>
        /// Sets the single finish callback on UpdateCacheManager; calling this again presumably
        /// replaces the earlier one, as it goes through a setter.
        /// </summary>
        public static void DownloadGroupCallback(Action<string, string, string, uint> callback)
        {
            UpdateCacheManager.Instance.SetDownloadFinishCallback(callback);
        }

        /// <summary>
        /// Writes two fields straight onto the WWWLoader singleton: the time-check interval and the
        /// limit on concurrent downloads.
        /// </summary>
        public static void SetDownloadParam(float checkinterval, int count)
        {
            WWWLoader.Instance.m_DownloadTimeCheckInterval = checkinterval;
            WWWLoader.Instance.m_DownloadingMax = count;
        }

        /// <summary>
        /// A static setting on UpdateManager, so it applies to every later update run.
        /// </summary>
        public static void SetUpdateParam(int GCInterval)
        {
            UpdateManager.GCInteval = GCInterval;
        }

        #region CDN

        public static void DownloadCDNData(string serverUrl, string[] args, Action<string, string> callback)
        {
            UpdateManager.Instance.DownloadCDNData(serverUrl, args, callback);
        }

        public static void SetCDNBaseURL(string url)
        {
            UpdateManager.Instance.SetCDNBaseURL(url);
        }

        public static void DownloadFileListManifest(string resUrl, string crc, Action<string, int> callback)
        {
            UpdateManager.Instance.DownloadFileListManifest(resUrl, crc, callback);
        }

        #endregion

        public static void UpdateManager_DeleteGroup(int groupid, int deleteFilePreframe, Action callback)
        {
            UpdateManager.Instance.DeleteGroup(groupid, deleteFilePreframe, callback);
        }

        /// <summary>
        /// INSTALL_FLAG is written to the version JSON before ReInstall runs, so the stored flag
        /// already matches flag when ReInstall and its callback execute.
        /// </summary>
        public static void UpdateManager_ReInstall(int flag, Action callback)
        {
            AppDataModel.SetVersionJsonByKey("INSTALL_FLAG", flag);
            UpdateManager.Instance.ReInstall(flag, callback);
        }

        public static void UpdateManager_DeleteAll(int deleteFilePreframe, Action callback)
        {
            UpdateManager.Instance.DeleteAll(deleteFilePreframe, callback);
        }

        /// <summary>
        /// Only the needDownload flag is returned; the AssetBundleInfo found by the search is
        /// discarded.
        /// </summary>
        public static bool IsNeedDownLoadAssetbundle(string assetBundleName)
        {
            bool needDownload;
            AssetBundleInfo info;
            AssetBundleCacheManager.Instance.SearchAssetbundleURL(assetBundleName, out needDownload, out info);
            return needDownload;
        }

        /// <summary>
        /// Three independent static switches: one for update downloads, one for cache downloads and
        /// one for asset bundle loads. Each can be turned on or off on its own.
        /// </summary>
        public static void SetDownloadCRCOptions(bool updateCRC, bool cacheCRC, bool assetCRC)
        {
            UpdateManager.IsCheckCRC = updateCRC;
            UpdateCacheManager.IsCheckCRC = cacheCRC;
            AssetBundleWWWLoader.IsCheckCRC = assetCRC;
        }

        public static void AssetBundleCacheManager_SetDependencies(string name, string[] dep)
        {
            AssetBundleCacheManager.SetDependencies(name, dep);
        }

        public static void AssetbundleProperty_MarkAssetBundleStatic(string name)
        {
            AssetbundleProperty.MarkAssetBundleStatic(name);
        }

        public static void AssetPoolLoader_Preload(string poolName, string assetBundle, string assetName)
        {
            AssetPoolLoader.Preload(poolName, assetBundle, assetName);
        }

        public static void AssetPoolLoader_SetCache(string poolName, string assetbundleName, string assetName, bool flag)
        {
            AssetPoolLoader.SetCache(poolName, assetbundleName, assetName, flag);
        }
        /// <summary>
        /// Same as AssetPoolLoader_Preload, but callback receives a string once the preload
        /// finishes.
        /// </summary>
        [APILevel(15, "预加载资源,加载成功后有回调")]
        public static void AssetPoolLoader_PreloadEx(string poolName, string assetBundle, string assetName, Action<string> callback)
        {
            AssetPoolLoader.Preload(poolName, assetBundle, assetName, callback);
        }

        public static void AssetPoolLoader_ClearCache(string poolName)
        {
            // A null or empty pool name clears every pool's cache instead of one.
            if (string.IsNullOrEmpty(poolName))
            {
                AssetPoolLoader.ClearAllCache();
            }
            else
            {
                AssetPoolLoader.ClearCache(poolName);
            }
        }

        public static void ReloadRawData(string key)
        {
            // The key must exist in s_RawDataDictAll; an unknown key makes the indexer throw
            // KeyNotFoundException.
            RawDataConfig.s_RawDataDictAll[key].ReadAll();
        }

        public static void ReloadAllRawData()
        {
            // Calls ReadAll on every registered collection in dictionary order.
            foreach (KeyValuePair<string, IRawDataCollection> kv in RawDataConfig.s_RawDataDictAll)
            {
                kv.Value.ReadAll();
            }
        }

        public static int GetNetworkReachability()
        {
            // Unity's NetworkReachability as an int: 0 not reachable, 1 carrier data network, 2
            // local area network.
            return (int)Application.internetReachability;
        }


        public static float UpdateManager_CheckDownloadInGroup(int groupid)
        {
            return UpdateManager.Instance.CheckDownloadInGroup(groupid);
        }

        public static float UpdateManager_GetGroupSize(int groupid)
        {
            return UpdateManager.Instance.GetGroupSize(groupid);
        }

        public static float UpdateManager_GetPackSize(int packId)
        {
            return UpdateManager.Instance.GetPackSize(packId);
        }
       
        public static float UpdateManager_CheckDownloadInPack(int packId)
        {
            return UpdateManager.Instance.CheckDownloadInPack(packId);
        }
        
        public static bool UpdateManager_CheckDownloadedAll()
        {
            return UpdateManager.Instance.CheckDownloadedAll();
        }
        
        public static int[] UpdateManager_GetNeedDownloadGroupInPack(int packId)
        {
            return UpdateManager.Instance.GetNeedDownloadGroupInPack(packId);
        }
        
        public static int[] UpdateManager_GetPackFileCount(int packId)
        {
            return UpdateManager.Instance.GetPackFileCount(packId);
        }
        
        public static float UpdateManager_GetFileSize(string abName)
        {
            return UpdateManager.Instance.GetFileSize(abName);
        }

        /// <summary>
        /// 初始化配置文本的包体信息
        /// </summary>
        public static void UpdateManager_InitPackInfo()
        {
            // Calls logicpackedconfig.InitPackInfo; despite the UpdateManager prefix,
            // UpdateManager itself is not involved.
            logicpackedconfig.InitPackInfo();
        }

        public static void UpdateManager_InitGroupList(int[] groupList)
        {
            UpdateManager.Instance.InitGroupList(groupList);
        }

        public static void UpdateManager_StartDownLoadPackage(int version, string content, Action<int, string, string> callback, Action<float> progressCallback)
        {
            UpdateManager.Instance.StartDownLoadPackage(version, content, callback, progressCallback);
        }

        /// <summary>
        /// range is forwarded unchanged to UpdateManager.SetRangeDownLoadPackage.
        /// </summary>
        [APILevel(3)]
        public static void UpdateManager_SetRangeDownLoadPackage(bool range)
        {
            UpdateManager.Instance.SetRangeDownLoadPackage(range);
        }

        public static void UpdateManager_StartDownLoadZipPackage(int version, string content, Action<int, string, string> callback, Action<float> progressCallback)
        {
        }

        public static void UpdateManager_StopDownLoadPackage()
        {
            UpdateManager.Instance.StopDownLoadPackage();
        }

        public static int[] UpdateManager_GetTotalNeedUpdatePackageSize(int packId, bool checkExist)
        {
            return UpdateManager.Instance.GetTotalNeedUpdatePackageSize(packId, checkExist);
        }

        public static long UpdateManager_GetTotalNeedUpdateGroupSize(int groupID, bool checkExist)
        {
            return UpdateManager.Instance.GetTotalNeedUpdateGroupSize(groupID, checkExist);
        }

        public static void FileWriteThread_UseThread(bool flag)
        {
            FileWriteThread.s_UseThread = flag;
        }

        /// <summary>
        /// ThreadPool.SetMaxThreads fails if either value is below the current minimum. Both values
        /// are raised to at least the minimums first: with a worker minimum of 8, a request for 4
        /// becomes 8.
        /// </summary>
        public static void ThreadPool_SetMaxThreads(int workerThreads, int completionPortThreads)
        {
            int workerThreadsMin, completionPortThreadsMin;
            ThreadPool.GetMinThreads(out workerThreadsMin, out completionPortThreadsMin);

            workerThreads = Mathf.Max(workerThreadsMin, workerThreads);
            completionPortThreads = Mathf.Max(completionPortThreadsMin, completionPortThreads);

            // Only success is logged; if the call still returns false, the previous limits stay
            // and nothing is reported.
            if (ThreadPool.SetMaxThreads(workerThreads, completionPortThreads))
            {
                Debug.LogFormat("ThreadPool.SetMaxThreads set {0} {1}", workerThreads, completionPortThreads);
            }
        }

        public static string[] WWWLoader_GetDownloading()
        {
            return WWWLoader.Instance.GetDownloading();
        }
        public static string[] WWWLoader_GetWaiting()
        {
            return WWWLoader.Instance.GetWaiting();
        }
        /// <summary>
        /// Two static timeouts: bundleTimeout is stored as the file list manifest timeout, and
        /// webTimeout as the general web request timeout.
        /// </summary>
        public static void UpdateDefine_SetTimeout(int bundleTimeout, int webTimeout)
        {
            UpdateDefines.downloadFileListManifestTimeout = bundleTimeout;
            UpdateDefines.webRequestTimeout = webTimeout;
        }



        /// <summary>
        /// Coroutine behind DirectDownloadFile: it fetches url fully into memory, validates it,
        /// writes it to savePath, and always ends by calling callback with filePath and an error
        /// string that is null on success.
        /// </summary>
        static IEnumerator WaitForWWW(string url, string filePath, string savePath, int fileSize, long crc, Action<string, string> callback)
        {
            string error = null;
            using (UnityWebRequest www = UnityWebRequest.Get(url))
            {
                yield return www.SendWebRequest();

                // IsUnityWebRequestFinishOK fills error when the request failed; in that case
                // validation and writing are skipped and the error goes straight to the callback.
                if (UpdateDefines.IsUnityWebRequestFinishOK(www, url, out error, false))
                {
                    byte[] data = www.downloadHandler.data;

                    // The size check runs only when fileSize is positive: expecting 1024 bytes and
                    // receiving 1000 sets a "wrong filesize" error and nothing is written.
                    if (fileSize > 0 && fileSize != data.Length)
                    {
                        error = string.Format("wrong filesize {0} {1} != {2}", url, fileSize, data.Length);
                    }
                    else if (crc != 0)
                    {
                        Crc32 crc32 = new Crc32();
                        crc32.Reset();
                        crc32.Update(data);

                        if (crc != crc32.Value)
                        {
                            error = string.Format("wrong crc {0} {1} != {2}", url, crc, crc32.Value);
                        }
                        else
                        {
                            // Yields one frame after a matching CRC before writing, so hashing and
                            // the file write do not land in the same frame.
                            yield return null;
                        }
                    }

                    if (string.IsNullOrEmpty(error))
                    {
                        // Makes sure the target folder for savePath exists before
                        // File.WriteAllBytes, which does not create folders.
                        FileHelper.CheckFileSavePath(savePath);
                        File.WriteAllBytes(savePath, data);
                        yield return null;
                    }

                    data = null;
                }
            }

            // Runs after the using block has disposed the request, on success and on every failure
            // path alike.
            callback(filePath, error);
        }


        /// <summary>
        /// filePath is relative to GamePath.writableAssetBundlePath; the callback still receives
        /// the relative filePath, not the combined path.
        /// </summary>
        public static void DirectDownloadBundle(string url, string filePath, int fileSize, long crc, Action<string, string> callback)
        {
            string savePath = Path.Combine(GamePath.writableAssetBundlePath, filePath);
            DirectDownloadFile(url, filePath, savePath, fileSize, crc, callback);
        }

        public static void DirectDownloadFile(string url, string filePath, string savePath, int fileSize, long crc, Action<string, string> callback)
        {
            // The coroutine runs on the WWWLoader singleton, so it stops if that object is
            // disabled or destroyed before the download finishes.
            WWWLoader.Instance.StartCoroutine(WaitForWWW(url, filePath, savePath, fileSize, crc, callback));
        }


        #region Download File

        /// <summary>
        /// Passes every argument unchanged to WWWFileLoader.StartDownload; key is forwarded to the
        /// loader along with the two callbacks.
        /// </summary>
        [APILevel(160, "valtavo 20240912")]
        public static void StartDownloadFile(string url, string filePath, int fileSize, long crc, bool supportResume, sbyte priority, Action<string, string, string> callbackHandler, Action<string, string, float> progressCallbackHandler, string key)
        {
            WWWFileLoader.Instance.StartDownload(url, filePath, fileSize, crc,supportResume, priority, callbackHandler, progressCallbackHandler,key);
        }

        [APILevel(160, "valtavo 20240912")]
        public static void StartDownloadFileEx(string url, string filePath, sbyte priority, Action<string, string, string> callbackHandler,
        Action<string, string, float> progressCallbackHandler, string key)
        {
            // downloadfileconfig.InitDownloadFileDict runs before every StartDownloadEx, so the
            // config dictionary is prepared before the loader looks up filePath.
            downloadfileconfig.InitDownloadFileDict();
            WWWFileLoader.Instance.StartDownloadEx(url, filePath, priority, callbackHandler, progressCallbackHandler, key);
        }


        /// <summary>
        /// filePath is passed to WWWFileLoader.StopDownload to name the download to stop.
        /// </summary>
        [APILevel(160, "valtavo 20240912")]
        public static void StopDownloadFile(string filePath)
        {
            WWWFileLoader.Instance.StopDownload(filePath);
        }

        #endregion Download File

        #region  UpdateScript
        /// <summary>
        /// 获取指定Group的总大小
        /// </summary>
        public static int GetTotalNeedUpdateFileSize(int groupid, bool checkFileExists, out int lastest_version, out int groupfileCount)
        {
            // Convert.ToInt32 narrows UpdateManager's result; a total outside int range throws
            // OverflowException instead of wrapping.
            return Convert.ToInt32(UpdateManager.Instance.GetTotalNeedUpdateFileSize(groupid, checkFileExists, out lastest_version, out groupfileCount,null, null));
        }

        /// <summary>
        /// Runs the same size query as GetTotalNeedUpdateFileSize but returns only the file count,
        /// discarding the size and version.
        /// </summary>
        public static int GetTotalNeedUpdateFileCount(int groupID, bool checkFileExists)
        {
            int version;
            int count;
            UpdateManager.Instance.GetTotalNeedUpdateFileSize(groupID, checkFileExists, out version, out count, null, null);
            return count;
        }

        /// <summary>
        /// 加载一个AssetBundle中的GameObject，这个方法会创建一个GameObject的副本
        /// </summary>
        /// <param name="assetBundleName">AssetBundle的名字</param>
        /// <param name="assetName">AssetBundle中的Object的名字</param>
        /// <param name="key">传递回调的参数</param>
        /// <param name="callback">加载成功的回调</param>
        /// <param name="syncAsset">同步Asset，这个参数只会影响assetbundle已经下载完毕时，能否同步加载预设展示给玩家
        /// 同步：第一时间创建GameObject，展示给玩家；异步：延后一帧展示，骗过assetbundle还没有准备好，会把UpdateConfig里的等待界面放置到屏幕上</param>
        public static void LoadAssetAsGameObject(string assetBundleName, string assetName, string key, Action<string, GameObject> callback, bool syncAsset = true)
        {
            // The key and callback travel in an object[] and are unpacked by the static
            // LoadAssetAsGameObjectCallback, so no closure is created per call.
            AssetLoader.LoadAssetAsGameObject(new object[] { key, callback }, assetBundleName, assetName, syncAsset, 0, LoadAssetAsGameObjectCallback);
        }
        private static void LoadAssetAsGameObjectCallback(object[] args, GameObject sp, IAssetRef assetRef)
        {
            // args[1] is the caller's callback and args[0] the key, in the order
            // LoadAssetAsGameObject packed them; a null callback is skipped silently.
            Action<string, GameObject> callback = args[1] as Action<string, GameObject>;
            if (callback != null)
            {
                callback(args[0] as string, sp);
            }
        }


        /// <summary>
        /// 拷贝一个预设
        /// </summary>
        /// <param name="prefab">预设</param>
        /// <param name="parent">拷贝的GameObject的Parent</param>
        /// <param name="instantiateInWorldSpace">是否应该将新对象的父对象分配到世界空间中，而不是保持与父对象相同的本地变换</param>
        /// <returns>拷贝的预设</returns>
        public static GameObject CloneGameObject(GameObject prefab, Transform parent, string abName = null, bool instantiateInWorldSpace = false)
        {
            // When abName is given and that bundle is in AssetCacheManager, its reference is
            // stored on the clone's AssetRefHolderMono; when abName is empty the clone gets no
            // reference.
            GameObject go = CloneUtility.CloneGameObject(prefab, parent, instantiateInWorldSpace);
            if (!string.IsNullOrEmpty(abName))
            {
                AssetBundleRef assetBundleRef = AssetCacheManager.GetCachedAsset(abName);
                if (assetBundleRef != null)
                {
                    AssetRefHolderMono assetRefHolder = go.GetComponent<AssetRefHolderMono>();
                    assetRefHolder.assetRef = assetBundleRef;
                }
            }

            return go;
        }

        /// <summary>
        /// Stores the byte count in UpdateDefines.DownLoadWriteBytes as a static setting for later
        /// downloads.
        /// </summary>
        [APILevel(61, "valtavo-20240423-流处理写入文件")]
        public static void SetDownLoadWriteByte(int bytes)
        {
            UpdateDefines.DownLoadWriteBytes = bytes;
        }

        [APILevel(23, "从指定的AB中读取字符串")]
        public static void LoadTextAsset(string assetBundleName, string assetName, string key, Action<string, string> callback, bool syncAsset = true)
        {
            // The args array is packed but unused; the lambda uses the captured callback and
            // passes assetName, not key, along with the asset's text.
            AssetLoader.LoadAsset<TextAsset>(new object[] { key, callback }, assetBundleName, assetName, syncAsset, 0, (object[] args, TextAsset textAsset, IAssetRef assetRef) =>
            {
                if (callback != null)
                {
                    callback(assetName, textAsset.text);
                }
            });
        }

        /// <summary>
        /// Cache entry pairing a loaded prefab with the asset reference that keeps its bundle
        /// alive. Instances come from and return to ObjectRecyclablePool.
        /// </summary>
        public class PrefabCache  : IRecyclable
        {
            public GameObject prefab { get; private set; }
            public IAssetRef assetRef { get; private set; }

            public static PrefabCache Get(GameObject p, IAssetRef a)
            {
                // A pooled instance may still hold a reference from earlier use. The new reference
                // is retained before the old one is released, so reusing the same reference never
                // drops its count to zero in between.
                PrefabCache cache = ObjectRecyclablePool<PrefabCache>.Get();

                a.Retain();

                if (cache.assetRef != null)
                    cache.assetRef.Release();

                cache.prefab = p;
                cache.assetRef = a;

                return cache;
            }

            public void Recycle()
            {
                ObjectRecyclablePool<PrefabCache>.Recycle(this);
            }

            /// <summary>
            /// Releases the retain taken in Get and clears both fields, so a recycled entry keeps
            /// neither the prefab nor its bundle alive.
            /// </summary>
            public void OnRecycle()
            {
                assetRef.Release();
                prefab = null;
                assetRef = null;
            }
        }

        /// <summary>
        /// Maps asset bundle name to its cached prefab. Only the static methods below touch it, and
        /// each entry owns one retain on its asset reference.
        /// </summary>
        static Dictionary<string, PrefabCache> s_PrefabCache = new Dictionary<string, PrefabCache>();

        /// <summary>
        /// Load completion for LoadPrefab: args[0] is the bundle name used as the cache key and
        /// args[1] the caller's callback.
        /// </summary>
        static void LoadPrefabCallback(object[] args, GameObject sp, IAssetRef assetRef)
        {
            string key = args[0] as string;
           
            // retain放在PrefabCache里边
            // The key may already be cached when LoadPrefab is called twice for the same bundle
            // before the first load finishes. The first entry is then kept.
            if (!s_PrefabCache.ContainsKey(key))
            {
                PrefabCache p = PrefabCache.Get(sp, assetRef);
                s_PrefabCache.Add(key, p);
            }

            // The callback runs even when the entry was already cached, so every LoadPrefab caller
            // is notified.
            Action<string> callback = args[1] as Action<string>;
            if (callback != null)
            {
                callback(key);
            }
        }
        /// <summary>
        /// Removes the entry before recycling it, which releases its asset reference; an unknown
        /// name does nothing.
        /// </summary>
        public static void UnloadPrefab(string assetBundleName)
        {
            PrefabCache p;
            if (s_PrefabCache.TryGetValue(assetBundleName, out p))
            {
                s_PrefabCache.Remove(assetBundleName);
                p.Recycle();
            }
        }
        /// <summary>
        /// With refCount 0, every entry is recycled and the count returned is 0. Otherwise only
        /// entries whose reference count is at most refCount are unloaded, and the number left is
        /// returned.
        /// </summary>
        public static int UnloadAllPrefab(int refCount)
        {
            if (refCount == 0)
            {
                foreach (var kv in s_PrefabCache)
                {
                    kv.Value.Recycle();
                }

                s_PrefabCache.Clear();
                return 0;
            }
            else
            {
                // Keys are gathered into a pooled list first, because removing from a Dictionary
                // while enumerating it throws InvalidOperationException.
                List<string> removeList = Pools.ListPool<string>.Get();

                foreach (var kv in s_PrefabCache)
                {
                    // With refCount 1, an entry whose reference count is 1 is unloaded and one at
                    // 3 stays.
                    if (kv.Value.assetRef.ReferencedCount <= refCount)
                    {
                        removeList.Add(kv.Key);
                    }
                }
                for (int i = 0; i < removeList.Count; i++)
                {
                    UnloadPrefab(removeList[i]);
                }

                Pools.ListPool<string>.Recycle(removeList);
                return s_PrefabCache.Count;
            }
        }
        /// <summary>
        /// Load a instantiated Prefab
        /// </summary>
        /// <returns>true if loaded</returns>
        public static bool LoadPrefab(string assetBundleName, Action<string> callback, bool syncAsset = true)
        {
            // should not load
            PrefabCache cache;
            // Cache hit: the callback runs at once on this call stack and the method returns true.
            // On a miss the callback runs later from LoadPrefabCallback and the method returns
            // false.
            if (s_PrefabCache.TryGetValue(assetBundleName, out cache))
            {
                if (callback != null)
                {
                    callback(assetBundleName);
                }

                return true;
            }

            // The asset name is null, and the bundle name is packed with the callback for
            // LoadPrefabCallback to use as cache key.
            AssetLoader.LoadAssetAsGameObject(new object[] { assetBundleName, callback }, assetBundleName, null, syncAsset, 0, LoadPrefabCallback);
            return false;
        }

        /// <summary>
        /// Returns null until LoadPrefab has cached this bundle. The clone receives the cached
        /// asset reference through CloneUtility.
        /// </summary>
        public static GameObject CloneGameObject(string assetBundleName, Transform parent, bool instantiateInWorldSpace = false)
        {
            PrefabCache cache;
            if (s_PrefabCache.TryGetValue(assetBundleName, out cache))
            {
                return CloneUtility.CloneGameObject(cache.prefab, cache.assetRef, parent, instantiateInWorldSpace);
            }
            return null;
        }

        /// <summary>
        /// Coroutine behind Ping: it polls a Unity Ping until it finishes or the realtime timeout
        /// passes, then reports once and destroys the ping.
        /// </summary>
        static IEnumerator Ping_Impl(string address, float tick, float timeout, Action<string, string, float> resultCallback)
        {
            float timestamp = Time.realtimeSinceStartup;
            Ping ping = new Ping(address);

            bool isTimeout = false;
            while (!ping.isDone)
            {
                // A positive tick waits that many seconds between checks; 0 or less checks every
                // frame.
                if (tick > 0)
                {
                    yield return Yielders.GetWaitForSeconds(tick);
                }
                else
                {
                    yield return null;
                }

                // The timeout is checked only after a wait. With tick 0.5 and timeout 2, the ping
                // is checked about every half second and given up just after 2 seconds.
                if (Time.realtimeSinceStartup - timestamp > timeout)
                {
                    isTimeout = true;
                    break;
                }
            }

            string ip;
            float time;

            if (isTimeout)
            {
                // On timeout the ip slot carries the literal "timeout" and time is the elapsed
                // realtime seconds; on success both come from the Ping object.
                ip = "timeout";
                time = Time.realtimeSinceStartup - timestamp;
            }
            else
            {
                ip = ping.ip;
                time = ping.time;
            }

            // The ping is destroyed on both paths before the result callback runs.
            ping.DestroyPing();
            resultCallback(address, ip, time);
        }

        /// <summary>
        /// Ping
        /// </summary>
        /// <param name="tick">check time tick, if <= 0 means check every frame</param>
        /// <param name="timeout">total timeout seconds</param>
        /// <param name="resultCallback">callback (address, ip, time)</param>
        public static void Ping(string address, float tick, float timeout, Action<string, string, float> resultCallback)
        {
            // Runs on CoroutineRunner, so Ping returns at once and the result arrives later
            // through resultCallback.
            CoroutineRunner.StartCoroutine(Ping_Impl(address, tick, timeout, resultCallback));
        }

        public static void UpdateScript_LoadGameObjectFromBundle(string assetBundleName, string assetName, Action<GameObject> callback, bool syncAB = true, bool syncAsset = true)
        {
            // Every asset loaded this way has MarkUnloadFalse called on its reference before the
            // callback sees the GameObject.
            AssetLoader.LoadAssetAsGameObject(null, assetBundleName, assetName, syncAsset, 0, delegate(object[] args, GameObject sp, IAssetRef assetRef)
            {
                assetRef.MarkUnloadFalse();

                if (callback != null)
                {
                    callback(sp);
                }
            });
        }


        /// <summary>
        /// Like UpdateScript_LoadGameObjectFromBundle, but MarkUnloadFalse is applied only when
        /// unloadFalse is true, and the caller also receives the IAssetRef.
        /// </summary>
        public static void LoadGameObjectFromBundle(string assetBundleName, string assetName, Action<GameObject, IAssetRef> callback, bool unloadFalse = false, bool syncAB = true, bool syncAsset = true)
        {
            AssetLoader.LoadAssetAsGameObject(null, assetBundleName, assetName, syncAsset, 0, delegate(object[] args, GameObject sp, IAssetRef assetRef)
            {
                if (unloadFalse)
                {
                    assetRef.MarkUnloadFalse();
                }

                if (callback != null)
                {
                    callback(sp, assetRef);
                }
            });
        }


        public static VELNOZOWindowLua UpdateScript_CreateWindow(GameObject prefab, int canvasIndex, string abname)
        {
            return UIManager.CreateWindow(prefab, canvasIndex, abname);
        }
        public static void UpdateScript_CloseUILoading()
        {
            // Does nothing when the startup UI singleton does not exist, so calling it twice or
            // before startup is harmless.
            if (UIApplicationStartup.Instance == null)
            {
                return;
            }

            UIApplicationStartup.Instance.CloseUI();
        }

        public static void UpdateScript_BindUILoading(VELNOZOWindowLua window)
        {
            // Skips binding when UpdateScriptUtils has no instance; the window is then not bound.
            if (UpdateScriptUtils.Instance == null)
            {
                return;
            }

            UpdateScriptUtils.Instance.BindUILoading(window);
            
        }



        public static void SetLoadingProgressEvent(Action<object[]> onLoadingProgressEvent)
        {
            // Replaces the single static handler; passing null clears it.
            LoadingScript.onLoadingProgressEvent = onLoadingProgressEvent;
        }

        [APILevel(12, "设置资源load失败重试的参数")]
        public static void SetLoadFromFimeTryCount(int retryCount, float loadErrorWait)
        {
            // Both settings are static: the retry count for asset bundle loads and the wait
            // applied after a load error.
            AssetBundleWWWLoader.s_MaxRetryCount = retryCount;
            WWWAssetCallbackGroup.s_LoadErrorWait = loadErrorWait;
        }

        [APILevel(12, "下载失败重试参数")]
        public static void WWWLoader_SetTimeout(float checkInterval, float minDownloadTime, float downloadProgressTimeout, int retryCount)
        {
            WWWLoader.Instance.SetTimeout(checkInterval, minDownloadTime, downloadProgressTimeout, retryCount);
        }
        [APILevel(25, "设置Spine释放缓冲池")]
        public static void EnableSpineReleasePool(bool enable)
        {
            // These pool settings apply only if the manager already exists; a call made before it
            // is created is not stored and has no effect.
            if (SpineSurport.SkeletonDataAssetManager.Instance != null)
                SpineSurport.SkeletonDataAssetManager.Instance.EnableReleasePool = enable;
        }
        [APILevel(25, "设置Spine释放缓冲池的释放间隔时间")]
        public static void SetSpineReleasePoolTime(float releaseTime)
        {
            if (SpineSurport.SkeletonDataAssetManager.Instance != null)
                SpineSurport.SkeletonDataAssetManager.Instance.ReleaseDeltaTime = releaseTime;
        }
        [APILevel(25, "设置龙骨释放缓冲池")]
        public static void EnableDragonBoneReleasePool(bool enable)
        {
            // Same rule for DragonBones: with no factory yet, the setting is dropped.
            if (UnityFactory.factory != null)
                UnityFactory.factory.EnableReleasePool = enable;
        }
        [APILevel(25, "设置龙骨释放缓冲池的释放间隔时间")]
        public static void SetDragonBoneReleasePoolTime(float releaseTime)
        {
            if (UnityFactory.factory != null)
                UnityFactory.factory.ReleaseDeltaTime = releaseTime;
        }
        [APILevel(57, "手动释放龙骨资源")]
        public static void ReleaseDragonBonePool()
        {
            // Triggers one release check on the DragonBones factory right away; it is skipped when
            // the factory is null.
            if (UnityFactory.factory != null)
                UnityFactory.factory.CheckReleaseAsset();
        }
        [APILevel(57, "手动释放Spine资源")]
        public static void ReleaseSpinePool()
        {
            if (SpineSurport.SkeletonDataAssetManager.Instance != null)
                SpineSurport.SkeletonDataAssetManager.Instance.CheckReleaseAsset();
        }
        [APILevel(57, "手动释放一次半身像缓冲的资源")]
        public static void ReleaseUIModelCache()
        {
            // Calls ForceReleaseAllCacheNow on the UI model cache, skipped when the manager has no
            // instance.
            if (UIModelCache.UIModelCacheManager.Instance != null)
                UIModelCache.UIModelCacheManager.Instance.ForceReleaseAllCacheNow();
        }
        #endregion
    }
}
