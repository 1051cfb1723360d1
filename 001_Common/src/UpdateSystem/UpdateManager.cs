/*
 * Keeps asset-bundle manifests, the record of bundles already downloaded, and the download of a
 * full app package in step with one another. Initialize must run first: it parses the manifest
 * shipped in streaming assets and then the cached server copy, falling back to the shipped one
 * when the cache is missing or corrupt, and it loads the local version file. A server manifest
 * fetched with DownloadFileListManifest replaces the cached list, and GetTotalNeedUpdateFileSize
 * compares each bundle of a group against GetLocalFile to decide what to fetch. SetDownloadGroup
 * and StartDownloadGroup hand that list to a DownloadEntry, whose completion comes back through
 * OnFinish, and OnFinish records the group version. The package path deserializes a JSON
 * description and streams the file into a temporary file that can be resumed, checked by size and
 * CRC32, then moved into place.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Common;
using FileSystem;
using UnityEngine;
using AssetBundleSystem;
using ICSharpCode.SharpZipLib.Checksums;
using UnityEngine.Networking;

namespace UpdateSystem
{
    /// <summary>
    /// One shared instance owns every manifest and version table below, so all callers see the same
    /// state; m_currentDownload being non-null is what marks a group download as in progress.
    /// </summary>
    public class UpdateManager : SharedSingletonBehaviour<UpdateManager>
    {
        /// <summary>
        /// Describes a pack as a total byte size plus the groups it contains, keyed by group id.
        /// </summary>
        public struct PackInfo
        {
            /// <summary>
            /// Sums fileCount over every group in the pack, so it is recomputed on each read; for
            /// example, groups holding 3 and 5 files give 8.
            /// </summary>
            public int fileCount
            {
                get
                {
                    var count = 0;
                    foreach (var info in groupInfo)
                    {
                        count += info.Value.fileCount;
                    }

                    return count;
                }
            }

            public class GroupInfo
            {
                public int size;
                public int version;
                public int fileCount;
            }

            public int size;
            public Dictionary<int, GroupInfo> groupInfo;
        }

        /// <summary>
        /// Size and CRC32 of a package file; CheckFile compares the downloaded bytes against both.
        /// </summary>
        public class FileInfo
        {
            public long crc;
            public string fileName;
            public long size;
        }

        /// <summary>
        /// Shape of the JSON passed to StartDownLoadPackage: _DownLoadPackage builds the download
        /// address as URL, then version, then the file name in apkInfo.
        /// </summary>
        public class PackageInfo
        {
            public int version;
            public string URL;
            public FileInfo apkInfo;
        }

        /// <summary>
        /// Passed to DownloadEntry.StartDowload each time a group download starts, so changing it
        /// affects downloads started afterwards.
        /// </summary>
        public static bool IsCheckCRC = true;

        public static int GCInteval = -1;

        /// <summary>
        /// Server manifest as last cached on disk (or copied from the shipped one), keyed by bundle
        /// path; download decisions and URLs are taken from this set.
        /// </summary>
        private List<AssetBundleInfo> m_ServerAssetBundleListExternal = new List<AssetBundleInfo>();
        private Dictionary<string, AssetBundleInfo> m_ServerAssetBundleLookupExternal = new Dictionary<string, AssetBundleInfo>();
        /// <summary>
        /// Bundles of the external list bucketed by group id, built lazily by InitialGroupLookup
        /// and emptied whenever a new server manifest is accepted.
        /// </summary>
        private Dictionary<int, List<AssetBundleInfo>> m_ServerAssetBundleGroupExternal = new Dictionary<int, List<AssetBundleInfo>>();

        /// <summary>
        /// Manifest shipped inside streaming assets; GetLocalFile uses its entries only for bundles
        /// of the base group.
        /// </summary>
        private List<AssetBundleInfo> m_ServerAssetBundleListInternal = new List<AssetBundleInfo>();
        private Dictionary<string, AssetBundleInfo> m_ServerAssetBundleLookupInternal = new Dictionary<string, AssetBundleInfo>();

        [NonSerialized]
        public DownloadEntry m_currentDownload;

        /// <summary>
        /// Bundles present in the writable path with the version and group they were downloaded at;
        /// every change is written back through SaveLocalVersionFile.
        /// </summary>
        [NonSerialized] public Dictionary<string, FileAssetInfo> m_LocalVersion = new Dictionary<string, FileAssetInfo>();

        /// <summary>
        /// Base address without a trailing slash (SetCDNBaseURL strips it) that MakeDownloadURL
        /// prefixes to every bundle URL.
        /// </summary>
        public string m_CDNURL = "";
        /// <summary>
        /// Completion callback for the current group download; OnFinish clears it before invoking
        /// it.
        /// </summary>
        public Action<string, int, int> m_finishDownload;

        // Base AB和LUA AB有内容更新
        public AssetBundleInfo m_BaseAB;
        /// <summary>
        /// Raised by GetTotalNeedUpdateFileSize when a bundle to download appears in
        /// m_rebootAssetBundleList; only Initialize resets it.
        /// </summary>
        public bool m_IsNeedReboot = false;

        /// <summary>
        /// The local version file and the cached server manifest both live in the writable bundle
        /// folder, while the internal manifest is read from the streaming-assets URL through
        /// UnityWebRequest.
        /// </summary>
        public string AbsoluteLocalABInfoFile => Path.Combine(GamePath.writableAssetBundlePath, "localFileListVersion.bytes");
        public string AbsoluteServerABInfoFileExternal => Path.Combine(GamePath.writableAssetBundlePath, "assetbundleServerInfo.bytes");
        public string AbsoluteServerABInfoFileInternal => Path.Combine(GamePath.streamingAssetsAssetBundleUrl, "assetbundleServerInfo.bytes");

        public bool IsBusy
        {
            get { return m_currentDownload != null; }
        }

        /// <summary>
        /// Copied into each DownloadEntry when SetDownloadGroup creates it, so a later change does
        /// not reach a download already prepared.
        /// </summary>
        public bool errorCancelFlag { get; set; }

        /// <summary>
        /// Bundle paths read from the "reboot_bundles" app config as a comma-separated list in
        /// Initialize.
        /// </summary>
        private List<string> m_rebootAssetBundleList = new List<string>();

        /// <summary>
        /// Per-group size, version and file count, filled by InitGroupList or replaced wholesale by
        /// SetPackInfo.
        /// </summary>
        private Dictionary<int, PackInfo.GroupInfo> m_groupListSize = new Dictionary<int, PackInfo.GroupInfo>();

        private Dictionary<int, PackInfo> m_packInfo = new Dictionary<int, PackInfo>();

        /// <summary>
        /// With args present, the values are taken as key/value pairs in order and sent as a POST;
        /// otherwise a GET is sent. args must have an even length and distinct keys, since the
        /// pairing reads args[i + 1] and Dictionary.Add throws on a repeated key. The callback
        /// always gets exactly one non-null side: the error text, or the response body.
        /// </summary>
        public void DownloadCDNData(string serverUrl, string[] args, Action<string, string> callback)
        {
            if (args != null)
            {
                Dictionary<string, string> httpargs = new Dictionary<string, string>();
                for (int i = 0; i < args.Length; i = i + 2)
                {
                    httpargs.Add(args[i], args[i + 1]);
                }

                SharedSingletonBehaviour<WWWRequest>.Instance.HttpPostRequest(serverUrl, httpargs, (string result, string errorStr) =>
                {
                    if (!string.IsNullOrEmpty(errorStr))
                    {
                        callback(errorStr, null);
                        return;
                    }

                    callback(null, result);
                }
                );
            }
            else
            {
                SharedSingletonBehaviour<WWWRequest>.Instance.HttpGetRequest(serverUrl, (string result, string errorStr) =>
                {
                    if (!string.IsNullOrEmpty(errorStr))
                    {
                        callback(errorStr, null);
                        return;
                    }

                    callback(null, result);
                }
                );
            }
        }

        /// <summary>
        /// Parses before writing, so a manifest that throws while being read never replaces the
        /// cached file. The callback receives the highest bundle version in the manifest, or -1
        /// with the exception text.
        /// </summary>
        private void OnDownloadFileListManifest(byte[] bytes, Action<string, int> callback)
        {
            try
            {
                using (MemoryStream stream = new MemoryStream(bytes))
                {
                    Debug.Log("UFDL.FileListManifest");
                    string header;
                    var version = ReadAssetbundleInfoList(stream, out m_ServerAssetBundleListExternal, out m_ServerAssetBundleLookupExternal, out header);
                    // The group buckets were built from the previous list; emptying them makes
                    // InitialGroupLookup rebuild from the new one.
                    m_ServerAssetBundleGroupExternal.Clear();
                    WriteExternalAssetbundleInfoList(bytes);
                    callback(null, version);
                }
            }
            catch (Exception e)
            {
                callback(e.ToString(), -1);
                return;
            }
        }

        /// <summary>
        /// Fetches the server manifest, rejects it when an expected MD5 was given and does not
        /// match, then hands the bytes to OnDownloadFileListManifest.
        /// </summary>
        private IEnumerator _DownloadFileListManifest(string resUrl, Action<string, int> callback)
        {
            string error = null;
            using (var www = UnityWebRequest.Get(resUrl))
            {
                www.timeout = UpdateDefines.downloadFileListManifestTimeout;
                yield return www.SendWebRequest();
                if (UpdateDefines.IsUnityWebRequestFinishOK(www, resUrl, out error, false))
                {
                    var bytes = www.downloadHandler.data;

                    // An empty or null expected hash turns the check off; otherwise the comparison
                    // is against the same MD5 string that SaveAssetbundleInfoList returns.
                    if (!string.IsNullOrEmpty(this.m_ServerAssetBundleListCrc) && (m_ServerAssetBundleListCrc != UpdateDefines.MD5ComputeHash(bytes)))
                    {
                        // 校验码不正常
                        callback(error, -1);
                        yield break;
                    }

                    OnDownloadFileListManifest(bytes, callback);
                }
                else
                {
                    callback(error, -1);
                }
            }
        }

        /// <summary>
        /// Expected MD5 of the next server manifest, read only when the response arrives, so a
        /// second DownloadFileListManifest call made before then changes the hash checked for both.
        /// </summary>
        public string m_ServerAssetBundleListCrc;

        public void DownloadFileListManifest(string resUrl, string crc, Action<string, int> callback)
        {
            m_ServerAssetBundleListCrc = crc;
            StartCoroutine(_DownloadFileListManifest(resUrl, callback));
        }

        /// <summary>
        /// The order matters: the internal list must be loaded first because
        /// ReadResourceInfoListExternal falls back to it. A local version file that exists but
        /// cannot be parsed is replaced by an empty one, so every bundle is then treated as not
        /// downloaded.
        /// </summary>
        public IEnumerator Initialize()
        {
            yield return ReadResourceInfoListInternal(false);

            #region 加载媒体库

            yield return ReadResourceInfoListExternal();

            if (!LoadLocalVersionFile(AbsoluteLocalABInfoFile, out this.m_LocalVersion))
            {
                CreateLocalVersionFile();
            }

            #endregion
            string rebootAssetBundles = AppDataModel.AppConfig_GetString("reboot_bundles", "");
            m_rebootAssetBundleList = new List<string>(rebootAssetBundles.Split(','));
            // Cleared so only size scans made after this start can request a reboot.
            m_IsNeedReboot = false;
        }

        /// <summary>
        /// Reads the shipped manifest through UnityWebRequest, because streaming assets may not be
        /// readable as a plain file path. On a failed request or parse it shows an error box and
        /// then throws, which ends the calling coroutine. With copyToExternal set, the shipped
        /// bytes also overwrite the cached server manifest.
        /// </summary>
        private IEnumerator ReadResourceInfoListInternal(bool copyToExternal)
        {
            using (var www = UnityWebRequest.Get(AbsoluteServerABInfoFileInternal))
            {
                yield return www.SendWebRequest();
                string error = null;
                if (www.result == UnityWebRequest.Result.Success)
                {
                    // Emptied before parsing even though ReadAssetbundleInfoList assigns new
                    // collections; if parsing throws, the old entries stay in place.
                    m_ServerAssetBundleListInternal.Clear();
                    m_ServerAssetBundleLookupInternal.Clear();
                    MemoryStream stream = new MemoryStream(www.downloadHandler.data);
                    try
                    {
                        Debug.Log("ReadResourceInfoListInternal");
                        string header;
                        ReadAssetbundleInfoList(stream, out m_ServerAssetBundleListInternal, out m_ServerAssetBundleLookupInternal, out header);
                        if (copyToExternal)
                        {
                            WriteExternalAssetbundleInfoList(www.downloadHandler.data);
                        }
                    }
                    catch (Exception e)
                    {
                        error = e.Message;
                        GameLogger.ShowErrorBox(e.Message, e.StackTrace, LogType.Exception);
                    }
                    finally
                    {
                        if (stream != null)
                        {
                            stream.Close();
                        }
                    }
                }
                else
                {
                    error = www.error;
                    GameLogger.ShowErrorBox(error, "", LogType.Error);
                }
                if (!string.IsNullOrEmpty(error))
                {
                    throw new Exception("ReadResourceInfoListInternal error->" + error);
                }
            }
        }

        /// <summary>
        /// The external list receives the same AssetBundleInfo instances as the internal one, not
        /// copies, and a duplicate filePath would throw in Add. Setting INSTALL_FLAG to 1 in the
        /// version JSON records that this fallback was taken.
        /// </summary>
        private void MemoryCopy_ServerAssetBundleListExternal_from_Internal()
        {
            this.m_ServerAssetBundleListExternal = new List<AssetBundleInfo>();
            this.m_ServerAssetBundleLookupExternal = new Dictionary<string, AssetBundleInfo>();
            for (int i = 0; i < this.m_ServerAssetBundleListInternal.Count; i++)
            {
                var now = m_ServerAssetBundleListInternal[i];
                this.m_ServerAssetBundleListExternal.Add(now);
                this.m_ServerAssetBundleLookupExternal.Add(now.filePath, now);
            }

            AppDataModel.SetVersionJsonByKey("INSTALL_FLAG", 1);
        }

        /// <summary>
        /// With no cached file, or one that fails to parse, the external list mirrors the shipped
        /// manifest; a cached file that fails to parse is deleted so the next start does not hit
        /// the same error.
        /// </summary>
        public IEnumerator ReadResourceInfoListExternal()
        {
            string resListPath = AbsoluteServerABInfoFileExternal;
            if (!File.Exists(resListPath))
            {
                this.MemoryCopy_ServerAssetBundleListExternal_from_Internal();
                yield return null;
            }
            else
            {
                bool bCatchException = false;

                using (FileStream fs = new FileStream(resListPath, FileMode.Open))
                {
                    try
                    {
                        Debug.Log("ReadResourceInfoListExternal");
                        string header;
                        // The out parameters are assigned only when parsing succeeds; on an
                        // exception the previous external collections stay until the fallback
                        // below replaces them.
                        ReadAssetbundleInfoList(fs, out m_ServerAssetBundleListExternal, out m_ServerAssetBundleLookupExternal, out header);
                    }
                    catch (Exception e)
                    {
                        bCatchException = true;
                        Debug.LogException(e);
                    }
                }

                if (bCatchException)
                {
                    Debug.LogErrorFormat("ReadResourceInfoListExternal Failed try to load from Internal");
                    this.MemoryCopy_ServerAssetBundleListExternal_from_Internal();

                    //if data error,delete it!
                    File.Delete(resListPath);
                    yield return null;
                }
            }

            if (UpdateDefines.IsSaveAsJson)
            {
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(this.m_ServerAssetBundleListExternal, Newtonsoft.Json.Formatting.Indented);
                File.WriteAllText(resListPath + ".ReadResourceInfoListExternal.json", json);
            }
        }
        /// <summary>
        /// Runs only while the buckets are empty, so repeated calls are cheap; within each group,
        /// bundles keep the order they have in the external list.
        /// </summary>
        protected void InitialGroupLookup()
        {
            if (m_ServerAssetBundleGroupExternal.Count == 0)
            {
                for (int i = 0; i < m_ServerAssetBundleListExternal.Count; i++)
                {
                    var assetbundleinfo = m_ServerAssetBundleListExternal[i];
                    List<AssetBundleInfo> list;
                    if (!m_ServerAssetBundleGroupExternal.TryGetValue(assetbundleinfo.group, out list))
                    {
                        list = new List<AssetBundleInfo>();
                        m_ServerAssetBundleGroupExternal.Add(assetbundleinfo.group, list);
                    }

                    list.Add(assetbundleinfo);
                }
            }
        }

        /// <summary>
        /// Walks the group's bundles in manifest order and stops at the first one whose version is
        /// below the group version stored locally. A bundle is skipped when the local record is at
        /// least as new and the file is in streaming assets, or in the writable path and present
        /// (presence is only checked when checkFileExists is set); every other bundle adds its size
        /// and is appended to tempDownloadList. For example, with stored group version 5 and bundle
        /// versions 7, 6, 3 in that order, only the first two are examined and lastest_version ends
        /// at 7.
        /// </summary>
        public long GetTotalNeedUpdateFileSize(int groupid, bool checkFileExists, out int lastest_version, out int fileCount, List<AssetBundleInfo> tempDownloadList, Dictionary<string, string> abDownloadURL)
        {
            long total = 0;
            fileCount = 0;

            List<AssetBundleInfo> list;
            var writablePath = AssetBundleCacheManager.WritableFilePath;
            var myGroup = ReadLocalGroupVersion(groupid);
            // Starts at the stored group version, so it is never lower than what is already
            // recorded, even when nothing needs downloading.
            lastest_version = myGroup;

            AssetBundleSystem.eFileLocation location;
            StringBuilder sb = null;
            if (UpdateDefines.UpdateLog)
            {
                sb = new StringBuilder();
            }

            this.InitialGroupLookup();
            // An unknown group returns 0 with fileCount 0 and leaves tempDownloadList untouched.
            if (!m_ServerAssetBundleGroupExternal.TryGetValue(groupid, out list))
            {
                return total;
            }

            if (list != null)
            {
                UpdateDefines.LogBundleMsg("need download bundle list count:{0}", list.Count);
            }
            for (int i = 0; i < list.Count; ++i)
            {
                var newest = list[i];
                UpdateDefines.LogBundleMsg("check download bundle {0} version!localVersion {1},downloadVersion{2}!group is {3}",
                    newest.filePath,
                    myGroup,
                    newest.version,
                    newest.group);
                if (myGroup > newest.version)
                {
                    break;
                }
                else if (newest.version > lastest_version)
                {
                    lastest_version = newest.version;
                }

                var contain = GetLocalFile(newest.filePath, out var local_file_info, out location);
                if (contain)
                {
                    if (local_file_info.version >= newest.version)
                    {
                        if (location == AssetBundleSystem.eFileLocation.eWritablePath)
                        {
                            // A record saying "downloaded" is not trusted when the caller asks for
                            // an existence check and the file is gone from disk; in that case the
                            // bundle is counted again.
                            if (checkFileExists && !File.Exists(Path.Combine(writablePath, newest.filePath)))
                            {
                                if (UpdateDefines.UpdateLog)
                                    sb.Append(string.Format(CSTRING.GET_CN(201), newest.filePath));
                            }
                            else
                            {
                                if (UpdateDefines.UpdateLog)
                                    sb.Append(string.Format(CSTRING.GET_CN(199), newest.filePath));
                                continue;
                            }
                        }
                        else
                        {
                            if (UpdateDefines.UpdateLog)
                                sb.Append(string.Format(CSTRING.GET_CN(200), newest.filePath));
                            continue;
                        }
                    }
                    if (UpdateDefines.UpdateLog)
                        sb.Append(string.Format(CSTRING.GET_CN(202), newest.filePath));
                }
                // fileSize is summed as a long here; callers that narrow it with Convert.ToInt32
                // throw OverflowException above int.MaxValue bytes.
                total += newest.fileSize;
                fileCount++;

                if (m_rebootAssetBundleList.Contains(newest.filePath))
                {
                    m_IsNeedReboot = true;
                }
                
                if(tempDownloadList!=null)
                    tempDownloadList.Add(newest);
                
                if (UpdateDefines.UpdateLog)
                    sb.Append(string.Format(CSTRING.GET_CN(203), newest.filePath));
            }

            if (UpdateDefines.UpdateLog)
            {
                UnityEngine.Debug.Log(string.Format(CSTRING.GET_CN(204), this.m_ServerAssetBundleLookupInternal.Count));
                UnityEngine.Debug.Log(string.Format(CSTRING.GET_CN(205), list.Count));
                if(tempDownloadList!=null)
                    UnityEngine.Debug.Log(string.Format(CSTRING.GET_CN(206), tempDownloadList.Count));
                UnityEngine.Debug.Log(string.Format(CSTRING.GET_CN(207), total));
                UnityEngine.Debug.Log(sb.ToString());
            }
            return total;
        }

        /// <summary>
        /// Bundles are addressed by their own version as a folder: with base "res" (after
        /// SetCDNBaseURL stripped "res/"), version 12 and path "ui/a.ab" the result is
        /// "res/12/ui/a.ab".
        /// </summary>
        public string MakeDownloadURL(AssetBundleInfo info)
        {
            return string.Format("{0}/{1}/{2}", m_CDNURL, info.version, info.filePath);
        }

        /// <summary>
        /// Group versions live in the version JSON under "g" plus the id, so group 3 uses key "g3";
        /// a group never written reads as 0.
        /// </summary>
        static private int ReadLocalGroupVersion(int groupID)
        {
            return AppDataModel.GetVersionJsonByKey(string.Format("g{0}", groupID), 0);
        }

        static private void WriteLocalGroupVersion(int groupID, int version)
        {
            AppDataModel.SetVersionJsonByKey(string.Format("g{0}", groupID), version);
        }

        /// <summary>
        /// Only prepares a download and does not start it. Returns -1 while another entry exists, 0
        /// when nothing is out of date (no entry is created then), otherwise the byte total
        /// narrowed to int. The entry carries the highest version seen in the scan, and that is
        /// what OnFinish records for the group on success.
        /// </summary>
        public int SetDownloadGroup(int groupid, bool checkFileExists, UpdateDefines.OnDownloadProgress progress, Action<string, int, int> result, out int fileCount)
        {
            if (m_currentDownload != null)
            {
                fileCount = 0;
                return -1;
            }

            var download_list = new List<AssetBundleInfo>();
            int new_version;
            var totalsize = GetTotalNeedUpdateFileSize(groupid, checkFileExists, out new_version, out fileCount, download_list, null);
            var count = download_list.Count;
            if (UpdateDefines.UpdateLog)
            {
                var old_version = ReadLocalGroupVersion(groupid);
                UpdateDefines.WriteUpdateLog(string.Format("UFDL.SetGroup id={0} from version={1} version={2}", groupid, old_version, new_version));
            }
            if (count <= 0)
            {
                return 0;
            }
            if (UpdateDefines.UpdateLog)
            {
                UpdateDefines.WriteUpdateLog(string.Format("UFDL.SetGroup count {0}", count));
                for (int i = 0; i < count; i++)
                {
                    var item = download_list[i];
                    UpdateDefines.WriteUpdateLog(string.Format("UFDL.SetGroup file={0} version={1} svn={2} groupid={3}", item.filePath, item.version, item.svn, item.group));
                }
            }

            this.m_finishDownload = result;
            this.m_currentDownload = new DownloadEntry
            {
                m_groupid = groupid,
                m_ProgressCallBack = progress,
                m_LoadAllfileOk = SharedSingletonBehaviour<UpdateManager>.Instance.OnFinish,
                m_TempDownloadList = download_list,
                m_GroupLatestSvnVersion = new_version
            };
            this.m_currentDownload.errorCancelFlag = this.errorCancelFlag;
            return Convert.ToInt32(totalsize);
        }

        /// <summary>
        /// Returns false when nothing was prepared or the entry is already downloading, so calling
        /// it twice cannot start the same entry twice.
        /// </summary>
        public bool StartDownloadGroup(int maxDownloadCount)
        {
            if (this.m_currentDownload == null || this.m_currentDownload.IsDownloading)
            {
                return false;
            }
            this.m_currentDownload.StartDowload(maxDownloadCount, IsCheckCRC);
            return true;
        }

        /// <summary>
        /// Returns what SetDownloadGroup returned, -1 and 0 included; the result of the start call
        /// is ignored.
        /// </summary>
        public int DownloadGroup(int groupid, bool checkFileExists, int maxDownloadCount, UpdateDefines.OnDownloadProgress progress, Action<string, int, int> result, out int fileCount)
        {
            var return_total_size = SetDownloadGroup(groupid, checkFileExists, progress, result, out fileCount);
            StartDownloadGroup(maxDownloadCount);
            return return_total_size;
        }

        /// <summary>
        /// The argument is ignored; the answer is whatever the last size scan set in
        /// m_IsNeedReboot.
        /// </summary>
        public bool CheckVersionDownloadBaseLua(int appSvnVersion)
        {
            return m_IsNeedReboot;
        }

        public void WriteExternalAssetbundleInfoList(byte[] bytes)
        {
            WriteAssetbundleInfoListBytes(AbsoluteServerABInfoFileExternal, bytes, true);
        }

        /// <summary>
        /// Writes the bytes as received: BinaryWriter.Write(byte[]) adds no length prefix, so the
        /// file keeps the format ReadAssetbundleInfoList expects. FileMode.Create truncates any
        /// older, longer file.
        /// </summary>
        static private void WriteAssetbundleInfoListBytes(string path, byte[] bytes, bool isExternal)
        {
            using (FileStream fs = new FileStream(path, FileMode.Create))
            {
                BinaryWriter writer = new BinaryWriter(fs);
                writer.Write(bytes);
            }

            if (UpdateDefines.IsSaveAsJson)
            {
                if (isExternal)
                {
                    var json = Newtonsoft.Json.JsonConvert.SerializeObject(SharedSingletonBehaviour<UpdateManager>.Instance.m_ServerAssetBundleListExternal, Newtonsoft.Json.Formatting.Indented);
                    File.WriteAllText(path + ".External.WriteAssetbundleInfoListBytes.json", json);
                }
                else
                {
                    var json = Newtonsoft.Json.JsonConvert.SerializeObject(SharedSingletonBehaviour<UpdateManager>.Instance.m_ServerAssetBundleListInternal, Newtonsoft.Json.Formatting.Indented);
                    File.WriteAllText(path + ".Internal.WriteAssetbundleInfoListBytes.json", json);
                }
            }
        }

        /// <summary>
        /// Writes the manifest format that ReadAssetbundleInfoList reads back: a length-prefixed
        /// header, an int32 count, then for each bundle its path, version, crc, size, group and
        /// svn, and a trailing marker string. The returned MD5 of the written file is the value
        /// that DownloadFileListManifest can later be given as the expected hash.
        /// </summary>
        public static string SaveAssetbundleInfoList(string path, string header, List<AssetBundleInfo> list)
        {
            using (FileStream fs = new FileStream(path, FileMode.Create))
            {
                BinaryWriter writer = new BinaryWriter(fs);
                writer.Write(header);
                writer.Write(list.Count);
                foreach (var file in list)
                {
                    writer.Write(file.filePath);
                    writer.Write(file.version);
                    writer.Write(file.crc);
                    writer.Write(file.fileSize);
                    writer.Write(file.group);
                    writer.Write(file.svn);
                }
                writer.Write("\r\nFILEEND");
            }

            if (UpdateDefines.IsSaveAsJson)
            {
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(list, Newtonsoft.Json.Formatting.Indented);
                File.WriteAllText(path + ".SaveAssetbundleInfoList.json", json);
            }

            return UpdateDefines.MD5ComputeHash(File.ReadAllBytes(path));
                 
        }

        /// <summary>
        /// Returns the highest bundle version found, or 0 for an empty manifest. The lookup uses
        /// Dictionary.Add, so a path listed twice throws and the caller's error path runs. The
        /// trailer string is read and discarded without being compared, and closing the reader also
        /// closes the stream passed in.
        /// </summary>
        public static int ReadAssetbundleInfoList(Stream stream, out List<AssetBundleInfo> list, out Dictionary<string, AssetBundleInfo> lookup, out string header)
        {
            BinaryReader reader = new BinaryReader(stream);

            header = reader.ReadString();

            int count = reader.ReadInt32();

            if (UpdateDefines.UpdateLog)
            {
                Debug.Log("ReadAssetbundleInfoList count:" + count.ToString());
            }

            list = new List<AssetBundleInfo>(count);
            lookup = new Dictionary<string, AssetBundleInfo>(count);

            int max_version = 0;
            for (int i = 0; i < count; i++)
            {
                AssetBundleInfo info = new AssetBundleInfo();
                info.filePath = reader.ReadString();
                info.version = reader.ReadInt32();
                info.crc = reader.ReadInt64();
                info.fileSize = reader.ReadInt64();
                info.group = reader.ReadInt32();
                info.svn = reader.ReadInt32();
                if (info.version > max_version)
                {
                    max_version = info.version;
                }
                list.Add(info);
                lookup.Add(info.filePath, info);
            }

            reader.ReadString();//end
            reader.Close();
            Debug.LogFormat("ReadAssetbundleInfoList top version {0}\r\n{1}",
                max_version,
                header);
            return max_version;
        }

        /// <summary>
        /// Runs after a bundle has been stored in the writable path: it copies the server version
        /// and group into the local record, rewrites the whole version file, and asks the cache
        /// manager to resolve that bundle from its new place. A name missing from the server list
        /// only logs an error and changes nothing.
        /// </summary>
        public void UpdateLocalFileVersion(string filename)
        {
            AssetBundleInfo info;
            if (this.m_ServerAssetBundleLookupExternal.TryGetValue(filename, out info))
            {
                this.m_LocalVersion[filename] = new FileAssetInfo
                {
                    version = info.version,
                    group = info.group
                };
                if (UpdateDefines.UpdateLog)
                {
                    UpdateDefines.WriteUpdateLog(string.Format("update local file version {0} = {1} loc = {2} group = {3}", info.filePath, info.version, AssetBundleSystem.eFileLocation.eWritablePath, info.group));
                }
                SaveLocalVersionFile();
                AssetBundleSystem.AssetBundleCacheManager.Instance.SetAssetbundleSearchPath(filename);
            }
            else
            {
                UnityEngine.Debug.LogErrorFormat("UpdateLocalFileVersion {0} not found in m_ServerAssetBundleLookup", filename);
            }
        }

        public void SaveLocalVersionFile()
        {
            SaveLocalVersionFile(this.AbsoluteLocalABInfoFile, this.m_LocalVersion);
        }

        /// <summary>
        /// Format: an int32 entry count, then for each entry a length-prefixed name followed by
        /// FileAssetInfo.Write. FileMode.Create replaces the file on every save.
        /// </summary>
        public static void SaveLocalVersionFile(string rootPath, Dictionary<string, FileAssetInfo> input)
        {
            string filepath = rootPath;
            using (FileStream fs = new FileStream(filepath, FileMode.Create))
            {
                BinaryWriter writer = new BinaryWriter(fs);
                writer.Write(input.Count);

                foreach (var file in input)
                {
                    writer.Write(file.Key);
                    FileAssetInfo.Write(file.Value, writer);
                }
            }
            if (UpdateDefines.IsSaveAsJson)
            {
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(input, Newtonsoft.Json.Formatting.Indented);
                File.WriteAllText(filepath + ".SaveLocalVersionFile.json", json);
            }
        }

        /// <summary>
        /// A missing file counts as success with an empty table. A file that throws partway returns
        /// false, with the entries read before the error still in the out table, and Initialize
        /// then replaces the table with an empty one.
        /// </summary>
        public static bool LoadLocalVersionFile(string rootPath, out Dictionary<string, FileAssetInfo> input)
        {
            string filepath = rootPath;
            bool succ = true;
            input = new Dictionary<string, FileAssetInfo>();
            if (File.Exists(filepath))
            {
                using (FileStream fs = new FileStream(filepath, FileMode.Open))
                {
                    try
                    {
                        BinaryReader reader = new BinaryReader(fs);
                        int count = reader.ReadInt32();
                        for (int i = 0; i < count; i++)
                        {
                            var name = reader.ReadString();
                            var info = FileAssetInfo.Read(reader);
                            input.Add(name, info);
                        }
                    }
                    catch (Exception e)
                    {
                        succ = false;
                        Debug.LogException(e);
                    }
                }
                if (UpdateDefines.IsSaveAsJson)
                {
                    var json = Newtonsoft.Json.JsonConvert.SerializeObject(input, Newtonsoft.Json.Formatting.Indented);
                    File.WriteAllText(filepath + ".LoadLocalVersionFile.json", json);
                }
                
                return succ;
            }
            return true;
        }

        /// <summary>
        /// Keys are collected first and removed afterwards because removing from a Dictionary while
        /// it is being enumerated throws. Only records are dropped; the files themselves stay on
        /// disk.
        /// </summary>
        public void RevertLocalVersionFile(int groupid)
        {
            List<string> removeData = new List<string>();
            foreach (var file in this.m_LocalVersion)
            {
                if (file.Value.group == groupid)
                {
                    removeData.Add(file.Key);
                }
            }
            for (int i = 0; i < removeData.Count; i++)
            {
                this.m_LocalVersion.Remove(removeData[i]);
            }

            this.SaveLocalVersionFile();
        }

        private void CreateLocalVersionFile()
        {
            this.m_LocalVersion = new Dictionary<string, FileAssetInfo>();
            this.SaveLocalVersionFile();
        }

        /// <summary>
        /// Decides where the usable copy of a bundle is and which version it has. A shipped entry
        /// counts only for the base group, and it wins over a local record when its version is
        /// equal or higher. Otherwise a local record means the writable path, and with neither the
        /// method returns false with location eNone. For example, shipped version 4 and local
        /// version 3 gives streaming assets at version 4.
        /// </summary>
        public bool GetLocalFile(string abname, out FileAssetInfo info, out AssetBundleSystem.eFileLocation fileLocation)
        {
            AssetBundleInfo ainfo;
            if (this.m_ServerAssetBundleLookupInternal.TryGetValue(abname, out ainfo))
            {
                if (ainfo.group != UpdateDefines.BASE_GROUP)
                {
                    UpdateDefines.LogBundleMsg("in Local found bundle {0} info !group is not 0 -->{1},not use Internal!",
                        abname,
                        ainfo.group);
                    ainfo = null;
                }

                if (ainfo != null)
                {
                    UpdateDefines.LogBundleMsg("in ServerList found bundle {0} info  !group is {1}",
                        abname, ainfo.group);
                }
            }

            if (this.m_LocalVersion.TryGetValue(abname, out info))
            {
                UpdateDefines.LogBundleMsg("in Local found bundle {0} info !group is {1},version is {2}", abname, info.group, info.version);
                if (ainfo != null && ainfo.version >= info.version)
                {
                    UpdateDefines.LogBundleMsg("apk bundle {0} version {1} is bigger than local version {2}",
                        abname,
                        ainfo.version,
                        info.version);
                    fileLocation = AssetBundleSystem.eFileLocation.eStreamingAsset;
                    info.version = ainfo.version;
                    info.group = ainfo.group;
                }
                else
                {
                    if (ainfo != null)
                    {
                        UpdateDefines.LogBundleMsg("apk bundle {0} version {1} is small than local version {2}", abname, ainfo.version, info.version);
                    }
                    else
                    {
                        UpdateDefines.LogBundleMsg("apk bundle {0} none version, local version is {1}", abname, info.version);
                    }
                    fileLocation = AssetBundleSystem.eFileLocation.eWritablePath;
                }
                return true;
            }
            else
            {
                if (ainfo != null)
                {
                    UpdateDefines.LogBundleMsg("final found bundle {0} info from StreamingAsset!version is {1},group is {2}", abname, ainfo.version, ainfo.group);
                    info.version = ainfo.version;
                    info.group = ainfo.group;
                    fileLocation = AssetBundleSystem.eFileLocation.eStreamingAsset;
                    return true;
                }
                else
                {
                    UpdateDefines.LogBundleMsg("final not found bundle {0} info!", abname);
                    fileLocation = AssetBundleSystem.eFileLocation.eNone;
                    return false;
                }
            }
        }

        public bool GetServerFile(string abname, out AssetBundleInfo info)
        {
            return this.m_ServerAssetBundleLookupExternal.TryGetValue(abname, out info);
        }

        public string GetDownloadURL(string abname)
        {
            AssetBundleInfo info;
            if (this.m_ServerAssetBundleLookupExternal.TryGetValue(abname, out info))
            {
                return this.MakeDownloadURL(info);
            }
            return null;
        }

        #region 清除数据

        /// <summary>
        /// Deletes one fixed-name file from the writable bundle folder if it exists; a missing file
        /// is not an error.
        /// </summary>
        private void DeleteDataInWritableAssetBundlePath(string dataFileName)
        {
            var dataPath = Path.Combine(GamePath.writableAssetBundlePath, dataFileName);
            if (File.Exists(dataPath))
            {
                File.Delete(dataPath);
            }
        }

        private void DeleteAllDataInWritableAssetBundlePath()
        {
            DeleteDataInWritableAssetBundlePath("base.ab");
            DeleteDataInWritableAssetBundlePath("binary.ab");
            DeleteDataInWritableAssetBundlePath("data.ab");
            DeleteDataInWritableAssetBundlePath("config.ab");
        }

        /// <summary>
        /// A test build that runs the full game skips the reinstall, only syncing the resource
        /// version and calling back. Otherwise it rewrites the cached server manifest from the
        /// shipped one, drops the local records of group 0, stamps the app's resource version and
        /// deletes the four fixed data bundles. flag is only logged.
        /// </summary>
        public IEnumerator PartialReInstall(int flag, Action callback)
        {
            if (AssetBundleSystem.AssetBundleCacheManager.isFullGameForTest)
            {
                AppDataModel.SetResourceVersion(AppDataModel.GetAppResourceVersion());
                callback?.Invoke();
                Debug.Log("[SKIP] AssetBundleCacheManager.isFullGameForTest UpdateManager.PartialReInstall");
                yield break;
            }
            if (UpdateDefines.UpdateLog)
            {
                UpdateDefines.WriteUpdateLog(string.Format("DOReInstall flag = {0} version = {1}", flag, AppDataModel.GetAppResourceVersion()));
            }

            // 读取要安装的bundle列表
            yield return ReadResourceInfoListInternal(true);

            RevertLocalVersionFile(0);

            // 修改本地版本
            AppDataModel.SetResourceVersion(AppDataModel.GetAppResourceVersion());

            this.DeleteAllDataInWritableAssetBundlePath();
            if (callback != null)
            {
                callback();
            }
        }

        /// <summary>
        /// Same as PartialReInstall except that the whole local version table is reset to empty and
        /// no callback is taken.
        /// </summary>
        public IEnumerator FullReInstall()
        {
            if (AssetBundleSystem.AssetBundleCacheManager.isFullGameForTest)
            {
                AppDataModel.SetResourceVersion(AppDataModel.GetAppResourceVersion());
                Debug.Log("[SKIP] AssetBundleCacheManager.isFullGameForTest UpdateManager.FullReInstall");
                yield break;
            }
            if (UpdateDefines.UpdateLog)
            {
                UpdateDefines.WriteUpdateLog(string.Format("FullReInstall version = {0}", AppDataModel.GetAppResourceVersion()));
            }

            // 读取要安装的bundle列表
            yield return ReadResourceInfoListInternal(true);

            CreateLocalVersionFile();

            // 修改本地版本
            AppDataModel.SetResourceVersion(AppDataModel.GetAppResourceVersion());

            this.DeleteAllDataInWritableAssetBundlePath();
        }

        public void ReInstall(int flag, Action callback)
        {
            StartCoroutine(PartialReInstall(flag, callback));
        }

        #endregion

        /// <summary>
        /// The files are deleted before the records are reverted. The revert also removes records
        /// whose stored group matches even when the server list puts that bundle in another group.
        /// callback is invoked without a null check.
        /// </summary>
        private IEnumerator DODeleteGroup(int groupid, int deleteFilePreframe, Action callback)
        {
            yield return this.DeleteAssetByGroupID(groupid, deleteFilePreframe);
            this.RevertLocalVersionFile(groupid);
            callback();
        }

        public void DeleteGroup(int groupid, int deleteFilePreframe, Action callback)
        {
            StartCoroutine(DODeleteGroup(groupid, deleteFilePreframe, callback));
        }

        private IEnumerator DODeleteAll(int deleteFilePreframe, Action callback)
        {
            yield return this.DeleteAllAsset(deleteFilePreframe);
            callback();
        }

        public void DeleteAll(int deleteFilePreframe, Action callback)
        {
            StartCoroutine(DODeleteAll(deleteFilePreframe, callback));
        }

        #region 暂停、继续、取消
        /// <summary>
        /// Cancels the entry only while it is downloading but always drops it, so a prepared entry
        /// that was never started is discarded too. OnFinish is not called, and m_finishDownload
        /// keeps its value until the next SetDownloadGroup overwrites it.
        /// </summary>
        private void DOStop(bool cancelWWW)
        {
            if (this.m_currentDownload != null)
            {
                if (this.m_currentDownload.IsDownloading)
                {
                    this.m_currentDownload.Cancel(cancelWWW);
                }
                this.m_currentDownload = null;
            }
        }

        public void Stop(bool cancelWWW)
        {
            DOStop(cancelWWW);
        }
        #endregion

        /// <summary>
        /// The group version is written only when error is null or empty, so a failed download
        /// leaves the group at its old version and a later scan finds the same files again.
        /// </summary>
        public void OnFinish(string error, int groupid, int version)
        {
            if (UpdateDefines.UpdateLog)
            {
                UpdateDefines.WriteUpdateLog(string.Format("OnFinish error = {0} groupid = {1} version = {2}", error, groupid, version));
            }

            if (string.IsNullOrEmpty(error))
            {
                WriteLocalGroupVersion(groupid, version);
            }

            this.m_currentDownload = null;
            if (m_finishDownload != null)
            {
                // The field is cleared before the call so that a callback starting the next
                // download can set a new m_finishDownload without it being wiped afterwards.
                Action<string, int, int> callback = m_finishDownload;
                this.m_finishDownload = null;
                callback(error, groupid, version);
            }
        }

        /// <summary>
        /// Removes only the record and saves; the bundle file on disk is left in place.
        /// </summary>
        public void RemoveLocalVersionFileRecord(string filename)
        {
            if (UpdateDefines.UpdateLog)
            {
                string info;
                AssetBundleInfo record;
                if (this.m_ServerAssetBundleLookupExternal.TryGetValue(filename, out record))
                {
                    info = string.Format("remove local file version {0} = {1} loc = {2}", record.filePath, record.version, AssetBundleSystem.eFileLocation.eStreamingAsset);
                }
                else
                {
                    info = string.Format("remove local file version {0} missing", filename);
                }
                UpdateDefines.WriteUpdateLog(info);
            }

            this.m_LocalVersion.Remove(filename);
            this.SaveLocalVersionFile();
        }

        /// <summary>
        /// Yields after every delpercount + 1 deletions; for example, with delpercount 10 it yields
        /// after files 11, 22 and so on. The foreach is over m_LocalVersion itself, so that table
        /// must not change while this coroutine is suspended, or the enumerator throws on resume.
        /// </summary>
        private IEnumerator DeleteAllAsset(int delpercount)
        {
            if (this.m_LocalVersion.Count == 0)
            {
                yield break;
            }

            int delcount = 0;
            WaitForEndOfFrame wait = new WaitForEndOfFrame();

            foreach (var info in this.m_LocalVersion)
            {
                FileSystem.FileHelper.DelFile(Path.Combine(GamePath.writableAssetBundlePath, info.Key));
                if (++delcount > delpercount)
                {
                    delcount = 0;
                    //带着读条呢
                    yield return wait;
                }
            }
            this.m_LocalVersion.Clear();
            this.SaveLocalVersionFile();

            if (UpdateDefines.UpdateLog)
            {
                UpdateDefines.WriteUpdateLog("delete all local file version");
            }
        }

        /// <summary>
        /// 根据组ID删除资源
        /// </summary>
        /// <param name="groupId"></param>
        /// <param name="delpercount"></param>
        /// <returns></returns>
        private IEnumerator DeleteAssetByGroupID(int groupId, int delpercount)
        {
            // Returns early when either table is empty; with no server list loaded, no group
            // membership can be decided, so nothing is deleted.
            if (this.m_LocalVersion.Count == 0)
            {
                yield break;
            }

            if (this.m_ServerAssetBundleLookupExternal.Count == 0)
            {
                yield break;
            }

            int delcount = 0;
            WaitForEndOfFrame wait = Yielders.EndOfFrame;
            List<string> needDelFileList = new List<string>();

            // Local files the server list no longer knows are deleted along with the requested
            // group. Names are gathered first so the removals below do not change the table being
            // enumerated.
            foreach (var info in this.m_LocalVersion)
            {
                if (this.m_ServerAssetBundleLookupExternal.TryGetValue(info.Key, out var serverinfo))
                {
                    if (serverinfo.group == groupId)
                    {
                        needDelFileList.Add(info.Key);
                    }
                }
                else
                {
                    needDelFileList.Add(info.Key);
                }
            }

            for (int i = 0; i < needDelFileList.Count; i++)
            {
                //删除AB文件
                FileSystem.FileHelper.DelFile(Path.Combine(GamePath.writableAssetBundlePath, needDelFileList[i]));
                //删除缓存记录
                this.m_LocalVersion.Remove(needDelFileList[i]);
                if (UpdateDefines.UpdateLog)
                {
                    UpdateDefines.WriteUpdateLog(string.Format("delete local file version {0} of group {1} ", needDelFileList[i], groupId));
                }
                // Same pacing as DeleteAllAsset: one end-of-frame wait after every delpercount + 1
                // files.
                if (++delcount > delpercount)
                {
                    delcount = 0;
                    //带着读条呢
                    yield return wait;
                }
            }

            //保存配置
            this.SaveLocalVersionFile();
        }

        /// <summary>
        /// Strips a single trailing slash so MakeDownloadURL never produces a double slash; a URL
        /// ending in two slashes keeps one.
        /// </summary>
        public void SetCDNBaseURL(string url)
        {
            if (url.EndsWith("/"))
            {
                url = url.Substring(0, url.Length - 1);
            }
            this.m_CDNURL = url;
        }

        /// <summary>
        ///检查本某文件是否需要下载 
        /// </summary>
        /// <returns><c>true</c>, if download was checked, <c>false</c> otherwise.</returns>
        /// <param name="assetbundlename">文件名.</param>
        /// <param name="file_location">本地文件位置.</param>
        public bool CheckDownload(string assetbundlename, out AssetBundleSystem.eFileLocation file_location, out AssetBundleInfo serverinfo)
        {
            // Returns true when the server version is newer than the one GetLocalFile reports, or
            // when there is no usable local copy at all. It throws when the server list lacks the
            // bundle, whether or not a local copy exists.
            if (this.GetLocalFile(assetbundlename, out var finfo, out file_location))
            {
                if (this.GetServerFile(assetbundlename, out serverinfo))
                {
                    UpdateDefines.LogBundleMsg("serverlist bundle {0} info!version is {1}, group is {2}",
                        assetbundlename, serverinfo.version, serverinfo.group);
                    if (serverinfo.version > finfo.version)
                    {
                        UpdateDefines.LogBundleMsg("serverlist bundle {0} version {1} is bigger than local {2}",
                            assetbundlename, serverinfo.version, finfo.version);
                        return true;
                    }
                }
                else
                {
                    throw new Exception(string.Format("AssetBundleCacheManager:SearchAssetbundleURL no file found {0} on serverlist", assetbundlename));
                }
            }
            else
            {
                if (!this.GetServerFile(assetbundlename, out serverinfo))
                {
                    throw new Exception(string.Format("AssetBundleCacheManager:SearchAssetbundleURL no file found {0}", assetbundlename));
                }
                else
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A non-zero stored group version means the group was already fetched and yields 0;
        /// otherwise the size comes from m_groupListSize, which is 0 for an unknown group.
        /// </summary>
        public int CheckDownloadInGroup(int groupId)
        {
            var v = AppDataModel.GetGroupVersion(groupId);
            if (v != 0)
            {
                return 0; //已经下载过了
            }

            return GetGroupSize(groupId);
        }

        /// <summary>
        /// The remaining bytes are the pack size minus the byte count recorded under
        /// "pkg_donwload_size" plus the id. For example, size 500 with 480 recorded gives 20, and
        /// any result below 1 gives 0. An unknown pack has size -1 and so also yields 0.
        /// </summary>
        public int CheckDownloadInPack(int packId)
        {
            var v = AppDataModel.GetVersionJsonByKey("pkg_donwload_size" + packId.ToString(), 0);
            var downloadNeed = GetPackSize(packId) - v;
            if (downloadNeed < 1f)
            {
                return 0;
            }

            return downloadNeed;
        }

        /// <summary>
        /// Returns [files already downloaded, total files in the pack], where the first value comes
        /// from the "pkg_donwload_count" key; null for an unknown pack.
        /// </summary>
        public int[] GetPackFileCount(int packId)
        {
            var needCount = new int[2];
            var curCount =
                AppDataModel.GetVersionJsonByKey("pkg_donwload_count" + packId.ToString(), 0);
            if (m_packInfo.TryGetValue(packId, out var info))
            {
                needCount[1] = info.fileCount;
                needCount[0] = curCount;
                return needCount;
            }

            return null;
        }

        /// <summary>
        /// Returns the ids of the pack's groups that still report a size to download; an unknown
        /// pack logs an error and yields an empty array.
        /// </summary>
        public int[] GetNeedDownloadGroupInPack(int packId)
        {
            var list = new List<int>();
            m_packInfo.TryGetValue(packId, out var packInfo);
            if (!m_packInfo.ContainsKey(packId))
            {
                Debug.LogError("packid =" + packId + "is not usesd");
                return list.ToArray();
            }

            foreach (var info in packInfo.groupInfo)
            {
                if (CheckDownloadInGroup(info.Key) > 0)
                {
                    list.Add(info.Key);
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// Returns the server size as int, or 0 when the bundle is absent; Convert.ToInt32 throws
        /// above int.MaxValue.
        /// </summary>
        public int GetFileSize(string abname)
        {
            AssetBundleInfo info;
            if (this.m_ServerAssetBundleLookupExternal.TryGetValue(abname, out info))
            {
                return Convert.ToInt32(info.fileSize);
            }
            return 0;
        }

        /// <summary>
        /// True only when every known pack has nothing left; with no packs configured it is true.
        /// </summary>
        public bool CheckDownloadedAll()
        {
            foreach (var info in m_packInfo)
            {
                var size = CheckDownloadInPack(info.Key);
                if (size != 0 || size == -1)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns -1 only when the table itself was set to null through SetPackInfo; an unknown
        /// group id gives 0.
        /// </summary>
        public int GetGroupSize(int groupid)
        {
            if (m_groupListSize != null)
            {
                if (m_groupListSize.TryGetValue(groupid, out var sizeInfo))
                {
                    return sizeInfo.size;
                }

                return 0;
            }

            Debug.LogError("m_groupSize == null");
            return -1;
        }

        public int GetPackSize(int packId)
        {
            if (m_packInfo.TryGetValue(packId, out var info))
            {
                return info.size;
            }

            return -1;
        }

        /// <summary>
        /// Stores the caller's dictionaries as given, so later changes the caller makes to them are
        /// seen here, and InitGroupList adds into the caller's group table.
        /// </summary>
        public void SetPackInfo(Dictionary<int, PackInfo.GroupInfo> groupListSize, Dictionary<int, PackInfo> packInfo)
        {
            m_packInfo = packInfo;
            m_groupListSize = groupListSize;
        }

        /// <summary>
        /// Reads the array as groups of four values: id, version, file count, size. For example,
        /// [7, 2, 10, 4096] adds group 7 with version 2, 10 files and 4096 bytes. The length must
        /// be a multiple of four or the last read goes out of range, and an id already present
        /// keeps its first values.
        /// </summary>
        public void InitGroupList(int[] groupList)
        {
            if (groupList == null || groupList.Length == 0)
            {
                Debug.LogError("group list == null");
                return;
            }

            for (int i = 0; i < groupList.Length; i += 4)
            {
                var groupId = groupList[i];
                var version = groupList[i + 1];
                var fileCount = groupList[i + 2];
                var size = groupList[i + 3];
                if (!m_groupListSize.TryGetValue(groupId, out _))
                {
                    m_groupListSize.Add(groupId, new PackInfo.GroupInfo { size = size, version = version, fileCount = fileCount });
                }
            }
        }

        /// <summary>
        /// The same scan as for a download, without collecting a list; the reboot flag can still be
        /// raised as a side effect.
        /// </summary>
        public long GetTotalNeedUpdateGroupSize(int groupID, bool checkExist)
        {
            int lastest_version;
            int fileCount = 0;
            return this.GetTotalNeedUpdateFileSize(groupID, checkExist, out lastest_version, out fileCount, null, null);
        }

        /// <summary>
        /// Returns a flat array of triples (group id, bytes, file count) for each group of the pack
        /// with something to download. For example, two such groups give six values; an unknown
        /// pack gives an empty array.
        /// </summary>
        public int[] GetTotalNeedUpdatePackageSize(int packId, bool checkExist)
        {
            var needDownloadGroup = new List<int>();
            if (m_packInfo.TryGetValue(packId, out var packInfo))
            {
                foreach (var info in packInfo.groupInfo)
                {
                    var groupId = info.Key;
                    int lastest_version;
                    int fileCount;
                    long size = GetTotalNeedUpdateFileSize(groupId, checkExist
                        , out lastest_version, out fileCount, null, null);
                    if (size > 0)
                    {
                        needDownloadGroup.Add(groupId);
                        needDownloadGroup.Add(Convert.ToInt32(size));
                        needDownloadGroup.Add(fileCount);
                    }
                }
            }

            return needDownloadGroup.ToArray();
        }

        /// <summary>
        /// Reads the group buckets as they are; they are filled by InitialGroupLookup during a size
        /// scan, so this returns null for every group until a scan has run after the last manifest
        /// change.
        /// </summary>
        public string[] GetAssetbundlesByGroupID(int groupID)
        {
            if (m_ServerAssetBundleGroupExternal.TryGetValue(groupID, out var list))
            {
                var result = new string[list.Count];
                for (var i = 0; i < list.Count; i++)
                {
                    var info = list[i];
                    var finalPath = info.filePath;
                    result[i] = finalPath;
                }

                return result;
            }

            return null;
        }

        /// <summary>
        /// Controls resuming: when set, a Range header continues from the bytes already in the
        /// temporary file; when cleared, a temporary file that fails its check is deleted and the
        /// download starts over.
        /// </summary>
        public bool mCanRange = true;
        public void SetRangeDownLoadPackage(bool range)
        {
            mCanRange = range;
        }

        public PackageInfo mPackageInfo;
        public Action<int, string, string> mPackageCallback;
        public Action<float> mPackageProgressCallback;
        
        public Coroutine mLoadingPackageCoroutine;

        public int mPackageDownLoadNum;

        /// <summary>
        /// Stopping the coroutine does not abort the web request or close its handler; it only
        /// stops the code that waits on them.
        /// </summary>
        public void StopDownLoadPackage()
        {
            if (!ReferenceEquals(mLoadingPackageCoroutine, null))
            {
                StopCoroutine(mLoadingPackageCoroutine);
            }

            mLoadingPackageCoroutine = null;
        }

        /// <summary>
        /// Any exception thrown while deserializing or starting is reported to the callback as
        /// eStartErr together with the version in the message.
        /// </summary>
        public void StartDownLoadPackage(int version, string content, Action<int, string, string> callback
            , Action<float> progressCallback)
        {
            try
            {
                mPackageInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<PackageInfo>(content);
                this.mPackageCallback = callback;
                this.mPackageProgressCallback = progressCallback;
                DownLoadPackageFile();
            }
            catch (Exception e)
            {
                var err = string.Format("version {0} Package CDN Deserialize Err:{1}!", version, e.ToString());
                OnDownLoadedPackage(PackageDownErr.eStartErr, err, "");
                UpdateDefines.LogMsg(err);
            }
        }

        /// <summary>
        /// Stops any running package coroutine before starting a new one, so only one package
        /// download runs at a time; without stored package info it does nothing.
        /// </summary>
        public void DownLoadPackageFile()
        {
            if (mPackageInfo == null)
            {
                return;
            }

            StopDownLoadPackage();

            var info = mPackageInfo.apkInfo;
            mLoadingPackageCoroutine = StartCoroutine(_DownLoadPackage(mPackageInfo.URL, mPackageInfo.version, info));
        }

        /// <summary>
        /// These values reach mPackageCallback as plain ints, so their order is part of what
        /// callers receive; eNone means success.
        /// </summary>
        public enum PackageDownErr
        {
            eNone = 0,
            eFileErr,
            eCrcErr,
            eTryErr,
            eRequestErr,
            eStartErr,
            eNoFile
        }
        
        /// <summary>
        /// A finished file already at the target path is reported as success without any network
        /// request. An existing temporary file no longer than expected is checked first and moved
        /// into place if it passes, while one longer than expected is deleted and reported as
        /// eFileErr.
        /// </summary>
        private IEnumerator _DownLoadPackage(string URL, int version, FileInfo fileInfo)
        {
            string error;
            var apkName = fileInfo.fileName;
            var downPath = Path.Combine(URL, version.ToString());
            downPath = Path.Combine(downPath, apkName);

            var localPath = Path.Combine(FileSystem.GamePath.packagePath, apkName);
            // The name from the JSON must resolve inside the package folder; a name that climbs
            // out with ".." or is an absolute path is rejected before any file is touched.
            if (string.IsNullOrEmpty(apkName) || !IsInsideFolder(FileSystem.GamePath.packagePath, localPath))
            {
                OnDownLoadedPackage(PackageDownErr.eFileErr, string.Format("invalid package file name:{0}", apkName), "");
                yield break;
            }
            var tmpPath = string.Format("{0}.tmp", localPath);

            long pointNum = 0;
            long tSize = fileInfo.size;
            long crc = fileInfo.crc;

            if (FileSystem.FileHelper.IsFileExists(localPath))
            {
                OnDownLoadedPackage(PackageDownErr.eNone, "", localPath);
                yield break;
            }

            if (FileSystem.FileHelper.IsFileExists(tmpPath))
            {
                string err = "";
                // The byte count of the partial file is the resume point sent in the Range header
                // below.
                pointNum = FileSystem.FileHelper.ReadAllBytes(tmpPath).Length;
                if (pointNum <= tSize)
                {
                    PackageDownErr errCode = PackageDownErr.eNone;
                    if (CheckFile(tmpPath, tSize, crc, out err, out errCode))
                    {
                        FileSystem.FileHelper.MoveFile(tmpPath, localPath);
                        OnDownLoadedPackage(PackageDownErr.eNone, "", localPath);
                        yield break;
                    }

                    if (!mCanRange)
                    {
                        UpdateDefines.LogMsg("not support range download app,delete local temp file：{0}", tmpPath);
                        FileSystem.FileHelper.DelFile(tmpPath);
                        pointNum = 0;
                    }
                }
                else
                {
                    FileSystem.FileHelper.DelFile(tmpPath);
                    OnDownLoadedPackage(PackageDownErr.eFileErr, string.Format("temp file byte :{0} more than config:{1}", pointNum, tSize), localPath);
                    yield break;
                }
            }

            FileSystem.FileHelper.CheckFileSavePath(tmpPath);

            // Path.Combine may insert backslashes on some platforms, which are turned into forward
            // slashes for the URL.
            downPath = downPath.Replace("\\", "/");
            UpdateDefines.LogMsg("request down app：{0}", downPath);
            using(var www = UnityWebRequest.Get(downPath))
            {
                // The handler opens the temporary file and appends after its existing bytes,
                // matching the Range start; when mCanRange is off, the temporary file was deleted
                // above, so it starts empty.
                var handler = new DownloadPackageHandler(tmpPath, localPath, tSize, crc,
                    mPackageProgressCallback, OnDownLoadedPackage);
                www.disposeDownloadHandlerOnDispose = true;
                
                if (mCanRange)
                {
                    //断点下载需要进度
                    www.SetRequestHeader("Range", "bytes=" + pointNum + "-");
                }

                www.downloadHandler = handler;

                yield return www.SendWebRequest();

                // On failure the temporary file is closed but kept, so a later attempt can resume
                // from it; on success the handler checks and moves it.
                if(!UpdateDefines.IsUnityWebRequestFinishOK(www, downPath, out error, false))
                {
                    handler.Close();
                    OnDownLoadedPackage(PackageDownErr.eRequestErr, error, downPath);
                }
                else
                {
                    handler.Complete();
                }
                
                www.Dispose();
            }
        }

        /// <summary>
        /// A separator is appended to the resolved root so that a sibling sharing a name prefix (a
        /// folder "pkg2" next to "pkg") does not count as inside. The comparison is ordinal and
        /// case-sensitive, and an empty base means the current directory.
        /// </summary>
        private static bool IsInsideFolder(string baseFolder, string path)
        {
            var root = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            return Path.GetFullPath(path).StartsWith(root, StringComparison.Ordinal);
        }

        /// <summary>
        /// Fails with eCrcErr when the file is shorter than tsize; a longer file passes the size
        /// test and is judged by CRC32 alone. Read or hash exceptions give eTryErr. The whole file
        /// is read into memory for the check.
        /// </summary>
        public static bool CheckFile(string filePath, long tsize, long crc, out string err, out PackageDownErr errCode)
        {
            bool ret = true;
            err = "";
            errCode = PackageDownErr.eNone;

            try
            {
                byte[] bytes = FileSystem.FileHelper.ReadAllBytes(filePath);
                long len = bytes.Length;
                if (len < tsize)
                {
                    err = string.Format("CheckFile {0} fail! size not match!file size is {1},need crc is {2}", filePath, len, tsize);
                    errCode = PackageDownErr.eCrcErr;
                    UpdateDefines.LogMsg(err);
                    return false;
                }
                Crc32 c32 = new Crc32();
                c32.Reset();
                c32.Update(bytes);
                if (c32.Value != crc)
                {
                    err = string.Format("CheckFile {0} fail! crc not match!file crc is {1},need crc is {2}", filePath
                        , c32.Value, crc);
                    errCode = PackageDownErr.eCrcErr;
                    UpdateDefines.LogMsg(err);
                    ret = false;
                }
            }
            catch (Exception e)
            {
                err = string.Format("CheckFile {0} crc err {1}!", filePath, e.ToString());
                errCode = PackageDownErr.eTryErr;
                Debug.LogError(err);
                UpdateDefines.LogErrMsg(err);
                ret = false;
            }

            return ret;
        }
        
        /// <summary>
        /// Every outcome of a package download passes through here: the message is logged, the
        /// coroutine is stopped, and the callback gets the code as an int with the message and a
        /// path.
        /// </summary>
        void OnDownLoadedPackage(PackageDownErr errCode, string err, string fileName)
        {
            if (!string.IsNullOrEmpty(err))
            {
                UpdateDefines.LogMsg(err);
            }

            StopDownLoadPackage();
            mPackageCallback?.Invoke((int) errCode, err, fileName);
        }

        /// <summary>
        /// Receives the package body straight into the temporary file instead of buffering it,
        /// reports progress as a fraction of the expected size, and finishes by checking and moving
        /// the file.
        /// </summary>
        public class DownloadPackageHandler : DownloadHandlerScript
        {
            /// <summary>
            /// m_tlen is the expected total size; m_clen counts bytes on disk, including any
            /// resumed part.
            /// </summary>
            private long m_tlen;
            private long m_clen;
            private long m_crc;

            private System.Action<float> m_progressAction;

            private System.Action<PackageDownErr, string, string> m_downloadAction;

            string m_tempPath = "";
            string m_tarPath = "";
            FileStream fileStream;

            /// <summary>
            /// Opening with OpenOrCreate and seeking to the end resumes after bytes already
            /// present: with 300 of 1000 bytes on disk, writing starts at offset 300 and progress
            /// first reports 0.3.
            /// </summary>
            public DownloadPackageHandler(string tempPath, string tarPath, long tlen, long crc,
                System.Action<float> progressAction, System.Action<PackageDownErr, string, string> downloadAction)
            {
                this.m_tempPath = tempPath;
                this.m_tarPath = tarPath;
                this.m_tlen = tlen;
                this.m_clen = 0;
                this.m_crc = crc;
                this.m_progressAction = progressAction;
                this.m_downloadAction = downloadAction;

                fileStream = new FileStream(tempPath, FileMode.OpenOrCreate, FileAccess.ReadWrite);
                m_clen += fileStream.Length;
                fileStream.Position = m_clen;
                m_progressAction?.Invoke((float) m_clen / m_tlen);
                UpdateDefines.LogMsg("start download app。temp file：{0}  downed size:{1}", tempPath, m_clen);
            }

            /// <summary>
            /// Returning false tells UnityWebRequest to stop receiving; that happens on an empty
            /// chunk or once the expected size is reached, and in both cases Complete runs here.
            /// </summary>
            protected override bool ReceiveData(byte[] data, int dataLength)
            {
                if (dataLength <= 0)
                {
                    Complete();
                    return false;
                }

                fileStream.Write(data, 0, dataLength);
                this.m_clen += dataLength;
                this.m_progressAction?.Invoke((float) m_clen / m_tlen);
                if (this.m_clen >= this.m_tlen)
                {
                    this.m_progressAction?.Invoke(1);
                    Complete();
                    return false;
                }

                return true;
            }

            /// <summary>
            /// The stream is closed first so that CheckFile can read the file and MoveFile can move
            /// it. A file failing the check is deleted, so the next attempt starts from zero.
            /// </summary>
            public void Complete()
            {
                Close();
                UpdateDefines.LogMsg("Complete download app");
                string err;
                PackageDownErr errCode = PackageDownErr.eNone;
                if (!CheckFile(m_tempPath, m_tlen, m_crc, out err, out errCode))
                {
                    FileSystem.FileHelper.DelFile(m_tempPath);
                    m_downloadAction?.Invoke(errCode, err, m_tempPath);
                }
                else if (!FileSystem.FileHelper.IsFileExists(m_tempPath))
                {
                    m_downloadAction?.Invoke(PackageDownErr.eNoFile, string.Format("not found temp file:{0}", m_tempPath), this.m_tempPath);
                }
                else
                {
                    FileSystem.FileHelper.MoveFile(m_tempPath, m_tarPath);
                    m_downloadAction?.Invoke(PackageDownErr.eNone, "", m_tarPath);
                }
            }

            /// <summary>
            /// Can be called more than once: the stream is set to null after the first close.
            /// </summary>
            public void Close()
            {
                if (fileStream != null)
                {
                    fileStream.Close();
                    fileStream.Dispose();
                }

                fileStream = null;
            }
        }
    }
}
