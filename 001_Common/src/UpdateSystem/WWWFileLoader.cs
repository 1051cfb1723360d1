/*
 * Queues file downloads by local path, runs at most m_DownloadingMax of them at a time from
 * Update, and streams each response into a ".tmp" file beside its target under
 * GamePath.writablePath. When a download ends, the loader checks the file's size and CRC-32 and
 * then moves it into place. WWWFileLoader keeps a path-keyed dictionary of every active request, a
 * waiting list that is sorted only when flagged, and a loading list. StartNextLoading moves a
 * request from waiting to loading, and it leaves through OnDownLoaded, StopDownload or
 * CheckTimeOut. Each WWWHandler runs a coroutine on this singleton that either reuses files
 * already on disk or sends a GET whose bytes go through WWWStreamDownloadHandler, which verifies
 * the result and reports back through OnDownLoaded.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Collections;
using FileSystem;
using UnityEngine;
using UnityEngine.Networking;
using Crc = ICSharpCode.SharpZipLib.Checksums.Crc32;

namespace UpdateSystem
{
    /// <summary>
    /// Single shared behaviour; handlers call back into it through the SharedSingletonBehaviour
    /// Instance rather than holding a reference.
    /// </summary>
    public class WWWFileLoader : Common.SharedSingletonBehaviour<WWWFileLoader>
    {
        /// <summary>
        /// Finish callbacks are invoked as (key, filePath, error); success is reported with an
        /// empty error string.
        /// </summary>
        public struct DownloadedCallback
        {
            public string key;
            public Action<string, string, string> callback;
        }
        /// <summary>
        /// Progress callbacks are invoked as (key, filePath, progress), where progress is bytes on
        /// disk divided by the expected size.
        /// </summary>
        public struct ProgressCallback
        {
            public string key;
            public Action<string, string, float> callback;
        }
        /// <summary>
        /// fileSize must match the downloaded length exactly, while a fileCrc of zero or less skips
        /// the CRC check. filePath is relative to GamePath.writablePath and also serves as the key
        /// of both dictionaries. supportResume decides whether a Range header is sent and whether a
        /// partial temp file is kept.
        /// </summary>
        public class FileInfo
        {
            public string filePath;
            public long fileSize;
            public long fileCrc;
            public bool supportResume;
        }
        /// <summary>
        /// Writes each received chunk straight into the temp file instead of buffering the body, so
        /// a partial file survives an interrupted request.
        /// </summary>
        public class WWWStreamDownloadHandler : DownloadHandlerScript
        {
            /// <summary>
            /// Opens the temp file and seeks to its end, so bytes from an earlier attempt count
            /// toward progress and new bytes are appended. For example, a 4000-byte temp file for a
            /// 10000-byte target reports 0.4 at once.
            /// </summary>
            public WWWStreamDownloadHandler(WWWHandler entry, string tempPath, string tarPath, long tlen, long crc)
            {
                m_WWWHandler = entry;
                m_tempPath = tempPath;
                m_tarPath = tarPath;
                m_tlen = tlen;
                m_clen = 0;
                m_crc = crc;
                fileStream = new FileStream(tempPath, FileMode.OpenOrCreate, FileAccess.ReadWrite);
                m_clen += fileStream.Length;
                fileStream.Position = m_clen;
                // m_Started guards against Complete running twice; Close clears it, so
                // CompleteContent skips Complete once ReceiveData has already finished.
                m_Started = true;
                Common.SharedSingletonBehaviour<WWWFileLoader>.Instance.OnProgress(m_WWWHandler, m_clen * 1.0f / m_tlen);
                UpdateDefines.LogMsg("start download app。temp file：{0}  downed size:{1}", tempPath, m_clen);
            }

            /// <summary>
            /// Returning false tells UnityWebRequest to stop delivering data. For example, with
            /// m_tlen 10000 and m_clen 8000, a 2000-byte chunk reaches 10000, reports 1 and
            /// completes. A 3000-byte chunk is written in full, reaching 11000, so the later size
            /// check fails and the temp file is deleted.
            /// </summary>
            protected override bool ReceiveData(byte[] data, int dataLength)
            {
                // A zero-length chunk is treated as the end of the body.
                if (dataLength <= 0)
                {
                    Complete();
                    return false;
                }
                fileStream.Write(data, 0, dataLength);
                m_clen += dataLength;
                Common.SharedSingletonBehaviour<WWWFileLoader>.Instance.OnProgress(m_WWWHandler, m_clen * 1.0f / m_tlen);
                if (m_clen >= m_tlen)
                {
                    Common.SharedSingletonBehaviour<WWWFileLoader>.Instance.OnProgress(m_WWWHandler, 1);
                    Complete();
                    return false;
                }
                return true;
            }
            /// <summary>
            /// Reached when the transfer ends without ReceiveData having hit the expected length,
            /// for example when the server sends fewer bytes.
            /// </summary>
            protected override void CompleteContent()
            {
                base.CompleteContent();
                if (m_Started)
                    Complete();
            }
            /// <summary>
            /// The stream is closed first so the file can be reopened for the CRC pass and moved.
            /// Every branch ends in OnDownLoaded, which calls OnEnd and disposes this handler;
            /// Close is therefore called again, which is harmless.
            /// </summary>
            protected void Complete()
            {
                Close();
                UpdateDefines.LogMsg("Complete dowload app");
                if (!FileHelper.IsFileExists(m_tempPath))
                {
                    Common.SharedSingletonBehaviour<WWWFileLoader>.Instance.OnDownLoaded(m_WWWHandler, string.Format("not found temp file:{0}", m_tempPath));
                    return;
                }
                long clen;
                long crc;
                string err;
                if (!GetFileLengthAndCRC32(m_tempPath, out clen, out crc, out err))
                {
                    Common.SharedSingletonBehaviour<WWWFileLoader>.Instance.OnDownLoaded(m_WWWHandler, err);
                }
                else
                {
                    // A temp file that fails verification is deleted, so the next attempt starts
                    // from zero instead of resuming bad data.
                    if (!CheckCrcAndSize(clen, crc, out err))
                    {
                        FileHelper.DelFile(m_tempPath);
                        Common.SharedSingletonBehaviour<WWWFileLoader>.Instance.OnDownLoaded(m_WWWHandler, err);
                    }
                    else
                    {
                        FileHelper.MoveFile(m_tempPath, m_tarPath);
                        Common.SharedSingletonBehaviour<WWWFileLoader>.Instance.OnDownLoaded(m_WWWHandler, "");
                    }
                }
            }
            /// <summary>
            /// A size mismatch is checked first and wins, so with m_tlen 10000 a 9999-byte file
            /// fails with the size message whatever its CRC.
            /// </summary>
            protected bool CheckCrcAndSize(long size, long crc, out string err)
            {
                bool ret = false;
                err = "";
                if (size != m_tlen)
                {
                    err = string.Format("CheckFileSize {0} fail! size not match!file size is {1},need crc is {2}", m_tempPath,
                        size, m_tlen);
                    return ret;
                }
                if (m_crc > 0 && m_crc != crc)
                {
                    err = string.Format("CheckFileCrc {0} fail! crc not match!file crc is {1},need crc is {2}", m_tempPath,
                        crc, m_crc);
                    return ret;
                }
                ret = true;
                return ret;
            }

            /// <summary>
            /// Nulling the stream after disposing it makes repeated Close or Dispose calls do
            /// nothing further.
            /// </summary>
            public void Close()
            {
                m_Started = false;
                if (fileStream != null)
                {
                    fileStream.Close();
                    fileStream.Dispose();
                }
                fileStream = null;
            }
            public override void Dispose()
            {
                Close();
                base.Dispose();
            }
            private long m_tlen;
            private long m_clen;
            private long m_crc;
            private string m_tempPath = "";
            private string m_tarPath = "";
            private WWWHandler m_WWWHandler;
            private FileStream fileStream;
            bool m_Started;
        }

        /// <summary>
        /// One download per filePath, shared by every caller that asks for that path. It owns the
        /// callbacks, the coroutine, the in-flight request, the stream handler and the timing
        /// fields used for stall detection; priority and id come from the PriorityData base.
        /// </summary>
        public class WWWHandler : PriorityData
        {
            /// <summary>
            /// Each new handler takes the next value of the shared static counter as its id, so ids
            /// are distinct and increase in creation order.
            /// </summary>
            public WWWHandler(string url, FileInfo inputFileInfo, string inputKey, sbyte inputPriority, Action<string, string, string> inputFinishCallback, Action<string, string, float> inputProgressCallback)
            {
                URL = url;
                fileInfo = inputFileInfo;
                priority = inputPriority;
                id = ++s_LoadGUID;
                AddCallback(inputFinishCallback, inputKey);
                AddProgressCallback(inputProgressCallback, inputKey);
            }
            /// <summary>
            /// Null callbacks are skipped, but duplicates are not, so the same delegate registered
            /// twice fires twice.
            /// </summary>
            public void AddCallback(Action<string, string, string> input_callback, string input_key)
            {
                if (input_callback == null)
                {
                    return;
                }
                callbacks.Add(new DownloadedCallback() { key = input_key, callback = input_callback });
            }
            public void AddProgressCallback(Action<string, string, float> input_callback, string input_key)
            {
                if (input_callback == null)
                {
                    return;
                }
                progressCallbacks.Add(new ProgressCallback() { key = input_key, callback = input_callback });
            }
            /// <summary>
            /// Runs before OnEnd clears the lists, in registration order.
            /// </summary>
            internal void OnFinishCall(string error)
            {
                for (int i = 0; i < callbacks.Count; i++)
                {
                    var cb = callbacks[i];
                    cb.callback(cb.key, fileInfo.filePath, error);
                }
            }
            /// <summary>
            /// Same rule as the stream handler's check, but against fileInfo; StartDownLoad uses it
            /// to judge a leftover temp file before any request is sent.
            /// </summary>
            protected bool CheckCrcAndSize(long size, long crc, out string err)
            {
                bool ret = false;
                err = "";
                if (size != fileInfo.fileSize)
                {
                    err = string.Format("CheckFileSize {0} fail! size not match!file size is {1},need crc is {2}", fileInfo.filePath,
                        size, fileInfo.fileSize);
                    return ret;
                }
                if (fileInfo.fileCrc > 0 && fileInfo.fileCrc != crc)
                {
                    err = string.Format("CheckFileCrc {0} fail! crc not match!file crc is {1},need crc is {2}", fileInfo.filePath,
                        crc, fileInfo.fileCrc);
                    return ret;
                }
                ret = true;
                return ret;
            }
            internal void OnProgressCall(float progress)
            {
                for (int i = 0; i < progressCallbacks.Count; i++)
                {
                    var cb = progressCallbacks[i];
                    cb.callback(cb.key, fileInfo.filePath, progress);
                }
            }
            /// <summary>
            /// Returns the handler to an idle state. It stops the coroutine, disposes the stream
            /// handler (closing the temp file) and the request, and drops every callback, so
            /// nothing is notified afterwards for this entry.
            /// </summary>
            internal void OnEnd()
            {
                m_StartDownloadTime = -1;
                if (m_DownloadCoroutine != null)
                {
                    Common.SharedSingletonBehaviour<WWWFileLoader>.Instance.StopCoroutine(m_DownloadCoroutine);
                    m_DownloadCoroutine = null;
                }
                if (m_Handler != null)
                    m_Handler.Dispose();
                m_Handler = null;
                if (m_CurrentWWW != null)
                    m_CurrentWWW.Dispose();
                m_CurrentWWW = null;
                callbacks.Clear();
                progressCallbacks.Clear();
            }
            /// <summary>
            /// Recording the start time arms IsDownloadTimeOut. The coroutine runs on the
            /// singleton, and its handle is kept so OnEnd can stop it.
            /// </summary>
            public void Start()
            {
                m_StartDownloadTime = Time.realtimeSinceStartup;
                m_DownloadCoroutine = Common.SharedSingletonBehaviour<WWWFileLoader>.Instance.StartCoroutine(StartDownLoad());
            }
            /// <summary>
            /// Order of decisions: a finished target file wins, then a leftover temp file, then a
            /// network request.
            /// </summary>
            protected virtual IEnumerator StartDownLoad()
            {
                if (WWWLoader.enableLog)
                {
                    Common.GameLogger.ShowToast("start seek file:" + URL, LogType.Warning, 3f);
                    Debug.LogFormat("start seek file:{0}", URL);
                }
                string err = "";
                var filePath = fileInfo.filePath;
                var url = URL;
                string file = Path.Combine(GamePath.writablePath, filePath);
                string tempFile = string.Format("{0}.tmp", file);
                long curloadLength = 0;
                // An existing target file is reported as done without any size or CRC check.
                if (FileHelper.IsFileExists(file))
                {
                    Common.SharedSingletonBehaviour<WWWFileLoader>.Instance.OnProgress(this, 1);
                    Common.SharedSingletonBehaviour<WWWFileLoader>.Instance.OnDownLoaded(this, "");
                    yield break;
                }
                // A temp file no longer than expected is promoted if it passes the check, which
                // means its length equals fileSize. Otherwise, without resume support, it is
                // deleted and the download restarts from zero. With resume support it is kept and
                // curloadLength becomes the Range start; for example, 6000 bytes of 10000 sends
                // "bytes=6000-". A temp file longer than expected is deleted and reported as an
                // error with no request.
                if (FileHelper.IsFileExists(tempFile))
                {
                    long fileCrc;
                    if (!GetFileLengthAndCRC32(tempFile, out curloadLength, out fileCrc, out err))
                    {
                        Common.SharedSingletonBehaviour<WWWFileLoader>.Instance.OnDownLoaded(this, err);
                        yield break;
                    }
                    if (curloadLength <= fileInfo.fileSize)
                    {
                        if (CheckCrcAndSize(curloadLength, fileCrc, out err))
                        {
                            UpdateDefines.LogMsg("seek finish :{0}", file);
                            FileHelper.MoveFile(tempFile, file);
                            Common.SharedSingletonBehaviour<WWWFileLoader>.Instance.OnProgress(this, 1);
                            Common.SharedSingletonBehaviour<WWWFileLoader>.Instance.OnDownLoaded(this, "");
                            yield break;
                        }
                        else if (!fileInfo.supportResume)
                        {
                            err = string.Format("not support range seek res,delete local temp file：{0}", tempFile);
                            UpdateDefines.LogMsg(err);
                            FileHelper.DelFile(tempFile);
                            curloadLength = 0;
                        }
                    }
                    else
                    {
                        FileHelper.DelFile(tempFile);
                        err = string.Format("temp file byte :{0} more than config:{1}", curloadLength, fileInfo.fileSize);
                        UpdateDefines.LogMsg("temp file {0} seek byte :{1} more than config:{2}", tempFile, curloadLength, fileInfo.fileSize);
                        Common.SharedSingletonBehaviour<WWWFileLoader>.Instance.OnDownLoaded(this, err);
                        yield break;
                    }
                }
                FileSystem.FileHelper.CheckFileSavePath(tempFile);
                url = url.Replace(@"\", "/");
                UpdateDefines.LogMsg("start seek res：{0}", url);
                // The stream handler is built before sending, so its constructor's progress report
                // for already-present bytes fires first. disposeDownloadHandlerOnDispose makes
                // disposing the request dispose the handler as well.
                using (UnityWebRequest www = UnityWebRequest.Get(url))
                {
                    m_Handler = new WWWStreamDownloadHandler(this, tempFile, file, fileInfo.fileSize, fileInfo.fileCrc);
                    www.disposeDownloadHandlerOnDispose = true;
                    if (fileInfo.supportResume)
                        www.SetRequestHeader("Range", "bytes=" + curloadLength.ToString() + "-");
                    www.downloadHandler = m_Handler;
                    // m_CurrentWWW is set only while the request is in flight, so Abort and the
                    // stall check only see a live request.
                    m_CurrentWWW = www;
                    yield return www.SendWebRequest();
                    m_CurrentWWW = null;
                    // Failures are reported here; success is reported earlier from the stream
                    // handler's Complete when the data arrives.
                    if (!UpdateDefines.IsUnityWebRequestFinishOK(www, url, out err))
                    {
                        UpdateDefines.LogMsg("request file {0} failed: {1}", url, err);
                        Common.SharedSingletonBehaviour<WWWFileLoader>.Instance.OnDownLoaded(this, err);
                    }
                    www.Dispose();
                    // Debug toasts appear only when WWWLoader.enableLog is set.
                    if (WWWLoader.enableLog)
                    {
                        if (err == null) {
                            Common.GameLogger.ShowToast("end [FDL] " + url, LogType.Warning, 3f);
                        } else {
                            Common.GameLogger.ShowToast("end [FDL] " + url + " error " + err, LogType.Warning, 3f);
                        }
                    }
                }
            }

            /// <summary>
            /// Does nothing unless a request is in flight and WWWLoader.canUnityWebRequestAbort
            /// allows aborting.
            /// </summary>
            public void Abort()
            {
                if (m_CurrentWWW != null && WWWLoader.canUnityWebRequestAbort)
                    m_CurrentWWW.Abort();
            }
            /// <summary>
            /// Prepare the retry.
            /// </summary>
            public void PrepareRetry()
            {
                // Timing fields are reset so the stall check stays disarmed until Start runs again
                // from the waiting list. Priority is forced to 7 for the re-queued entry.
                Abort();
                RetryCount++;
                priority = 7;
                m_StartDownloadTime = -1;
                m_LastDownloadProgressCheckTime = 0;
                m_LastDownloadProgress = 0;
            }
            public string URL = "";
            /// <summary>
            /// CheckTimeOut compares this against m_TimeoutRetryMax; both start at 1, so with these
            /// values the first timeout is final.
            /// </summary>
            public int RetryCount = 1;
            protected WWWStreamDownloadHandler m_Handler;
            /// <summary>
            /// A negative value means not started or already ended, and IsDownloadTimeOut then
            /// returns false.
            /// </summary>
            protected float m_StartDownloadTime = -1;
            protected float m_LastDownloadProgress = 0;
            protected UnityWebRequest m_CurrentWWW = null;
            protected Coroutine m_DownloadCoroutine;
            protected float m_LastDownloadProgressCheckTime = 0;
           static private int s_LoadGUID = 0;
            /// <summary>
            /// Both conditions must hold: the request has run longer than minDownloadTime, and
            /// progress has stalled. Because of the short-circuit, progress is not sampled during
            /// the first minDownloadTime seconds.
            /// </summary>
            public virtual bool IsDownloadTimeOut(float minDownloadTime, float downloadProgressTimeout)
            {
                if (m_StartDownloadTime < 0)
                    return false;
                return Time.realtimeSinceStartup - m_StartDownloadTime > minDownloadTime && IsDownloadProgressTimeOut(downloadProgressTimeout);
            }
            /// <summary>
            /// Samples downloadProgress at most once per downloadProgressTimeout seconds and
            /// reports a stall when it equals the previous sample. With defaults 20 and 10, the
            /// first sample comes 20 s after start, when the check time is still 0. If progress is
            /// still 0 it times out at once; if it is 0.3, that value is stored and compared 10 s
            /// later.
            /// </summary>
            protected bool IsDownloadProgressTimeOut(float downloadProgressTimeout)
            {
                if (Time.realtimeSinceStartup - m_LastDownloadProgressCheckTime > downloadProgressTimeout)
                {
                    m_LastDownloadProgressCheckTime = Time.realtimeSinceStartup;

                    if (m_CurrentWWW == null)
                        return false;

                    if (Mathf.Approximately(m_LastDownloadProgress, m_CurrentWWW.downloadProgress))
                        return true;

                    m_LastDownloadProgress = m_CurrentWWW.downloadProgress;
                }

                return false;
            }

            public List<DownloadedCallback> callbacks = new List<DownloadedCallback>();
            public List<ProgressCallback> progressCallbacks = new List<ProgressCallback>();
            public FileInfo fileInfo;
        }
        /// <summary>
        /// True once InitFileInfoDict has run, even if the list was empty.
        /// </summary>
        public bool IsInitFileInfoDict()
        {
            return m_InitFileInfoDict;
        }
        /// <summary>
        /// Replaces the dictionary's contents. Dictionary.Add throws on a duplicate filePath,
        /// leaving earlier entries in place with the flag already set.
        /// </summary>
        public void InitFileInfoDict(List<FileInfo> infos)
        {
            m_InitFileInfoDict = true;
            FileInfoDict.Clear();
            for (int i = 0; i < infos.Count; ++i)
            {
                FileInfoDict.Add(infos[i].filePath, infos[i]);
            }
        }
        /// <summary>
        /// Builds the FileInfo from the arguments; StartDownloadEx instead looks it up in
        /// FileInfoDict.
        /// </summary>
        public void StartDownload(string url, string _filePath, long _size, long _crc, bool _supportResume, sbyte priority, Action<string, string, string> callbackHandler, Action<string, string, float> progressCallbackHandler, string key = null)
        {
            FileInfo fileInfo = new FileInfo()
            {
                filePath = _filePath,
                fileSize = _size,
                fileCrc = _crc,
                supportResume = _supportResume,
            };
            StartDownload_(url, fileInfo, priority, callbackHandler, progressCallbackHandler, key);
        }
        public void StartDownloadEx(string url, string _filePath, sbyte priority, Action<string, string, string> callbackHandler, Action<string, string, float> progressCallbackHandler, string key = null)
        {
            FileInfo fileInfo;
            // An unknown path is only logged, and no callback is ever invoked for it.
            if (FileInfoDict.TryGetValue(_filePath, out fileInfo))
            {
                StartDownload_(url, fileInfo, priority, callbackHandler, progressCallbackHandler, key);
            }
            else
            {
                Debug.LogErrorFormat("downloadfileconfig没有filePath为{0}的配置,请检查配置表", _filePath);
            }
        }
        /// <summary>
        /// 开始下载
        /// </summary>
        /// <param name="fileInfo">远端文件目录位置（下载路径）</param>
        /// <param name="callbackHandler">下载完成回调</param>
        /// <param name="priority">下载优先级</param>
        /// <param name="progressCallbackHandler">下载进度回调</param>
        /// <param name="key">下载用户key</param>
        public void StartDownload_(string url, FileInfo fileInfo, sbyte priority, Action<string, string, string> callbackHandler, Action<string, string, float> progressCallbackHandler, string key=null)
        {
            // When downloading is disabled the request is dropped with only a log; callbacks never
            // fire.
            if (!WWWLoader.enableDowload)
            {
                Debug.LogErrorFormat("not enbale seek file in py! {0}", fileInfo.filePath);
                return ;
            }
            WWWHandler loadEntry = null;
            // A second request for a path already waiting or loading merges into the existing
            // handler. Only its finish callback is added; its progress callback is not registered.
            // A reported priority change sets the flag so the waiting list is re-sorted at the
            // next start.
            if (m_TotalLoadingWWWAssets.TryGetValue(fileInfo.filePath, out loadEntry))
            {
                loadEntry.AddCallback(callbackHandler, key);
                if (loadEntry.CheckPriorityChange(priority)) {
                    m_WaitSortFlag = true;
                }
            }
            else
            {
                loadEntry = new WWWHandler(url, fileInfo, key, priority, callbackHandler, progressCallbackHandler);      
                m_WaitingWWWAssets.Add(loadEntry);
                m_TotalLoadingWWWAssets.Add(fileInfo.filePath, loadEntry);
                m_WaitSortFlag = true;
            }
            // Re-enables the component so Update keeps driving the queue.
            this.enabled = true;
        }


        /// <summary>
        /// OnEnd runs first, clearing callbacks, so a stopped download notifies no one. The path is
        /// then removed from whichever list holds it.
        /// </summary>
        public void StopDownload(string filePath)
        {
            WWWHandler loadEntry = null;
            if (m_TotalLoadingWWWAssets.TryGetValue(filePath, out loadEntry))
            {
                loadEntry.OnEnd();
                for (int i = 0; i < m_WaitingWWWAssets.Count; ++i)
                {
                    if (m_WaitingWWWAssets[i].fileInfo.filePath == filePath)
                    {
                        m_WaitingWWWAssets.RemoveAt(i);
                        m_TotalLoadingWWWAssets.Remove(filePath);
                        break;
                    }
                }
                for (int i = 0; i < mLoadingWWWAssets.Count; ++i)
                {
                    if (mLoadingWWWAssets[i].fileInfo.filePath == filePath)
                    {
                        mLoadingWWWAssets[i].Abort();
                        mLoadingWWWAssets.RemoveAt(i);
                        m_TotalLoadingWWWAssets.Remove(filePath);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Holds every request that is waiting or loading, keyed by filePath; StartDownload_ merges
        /// duplicates through it.
        /// </summary>
        [NonSerialized]
        public Dictionary<string, WWWHandler> m_TotalLoadingWWWAssets = new Dictionary<string, WWWHandler>();

        /// <summary>
        /// 汇总的加载中的下载请求
        /// </summary>
        [NonSerialized]
        public List<WWWHandler> m_WaitingWWWAssets = new List<WWWHandler>();

        /// <summary>
        /// 汇总的加载中的下载请求
        /// </summary>
        [NonSerialized]
        public List<WWWHandler> mLoadingWWWAssets = new List<WWWHandler>();

        /// <summary>
        /// Maximum number of handlers in the loading list at once.
        /// </summary>
        public int m_DownloadingMax = 1;
        /// <summary>
        /// Time accumulated toward the next StartNextLoading call, which runs at most once per
        /// m_DownloadTimeCheckInterval seconds.
        /// </summary>
        public float m_DownloadTimePass = 0f;
        public float m_DownloadTimeCheckInterval = 0.25f;
        /// <summary>
        /// Set when an entry is added or its priority changes; the waiting list is sorted only when
        /// this is set.
        /// </summary>
        private bool m_WaitSortFlag = false;
        protected bool m_InitFileInfoDict = false;
        public Dictionary<string, FileInfo> FileInfoDict = new Dictionary<string, FileInfo>();

        /// <summary>
        /// Does nothing while no request is active. The timeout check runs every frame but
        /// throttles itself to m_TimeoutCheckInterval.
        /// </summary>
        protected virtual void Update()
        {
            if (m_TotalLoadingWWWAssets.Count <= 0)
                return;
            CheckTimeOut();

            m_DownloadTimePass += Time.deltaTime;

            if (m_DownloadTimePass < m_DownloadTimeCheckInterval)
                return;
            m_DownloadTimePass = 0f;
            StartNextLoading();
        }
        /// <summary>
        /// Fills free slots from the front of the waiting list. For example, with a maximum of 1,
        /// no loading entries and 3 waiting, it sorts if flagged, then moves the first to loading
        /// and starts it. Entries re-queued by CheckTimeOut do not set the flag, so they stay at
        /// the end unless another request triggers a sort.
        /// </summary>
        private void StartNextLoading()
        {
            if (m_WaitingWWWAssets.Count <= 0)
                return;
            if (mLoadingWWWAssets.Count < m_DownloadingMax)
            {
                if (m_WaitSortFlag)
                {
                    m_WaitSortFlag = false;
                    m_WaitingWWWAssets.Sort(PriorityData.Compare);
                }
                for (int i = mLoadingWWWAssets.Count; i < m_DownloadingMax; ++i)
                {
                    WWWHandler www = m_WaitingWWWAssets[0];
                    m_WaitingWWWAssets.RemoveAt(0);

                    mLoadingWWWAssets.Add(www);
                    www.Start();
                    if (m_WaitingWWWAssets.Count == 0)
                        break;
                }
            }
        }
        /// <summary>
        /// Timeout settings in seconds: the check interval, minimum run time and stall window, plus
        /// the retry limit.
        /// </summary>
        private float m_TimeoutCheckTimePass = 0f;
        private float m_TimeoutCheckInterval = 1f;
        private int m_TimeoutRetryMax = 1;
        private float m_MinDownloadTime = 20f;
        private float m_DownloadProgressTimeout = 10f;
        /// <summary>
        /// Walks the loading list backwards so RemoveAt does not skip entries. At the retry limit,
        /// the entry is dropped from the dictionary, aborted and reported through OnDownLoaded with
        /// a timeout message. Otherwise it is prepared for retry and appended to the waiting list.
        /// </summary>
        private void CheckTimeOut()
        {
            m_TimeoutCheckTimePass += Time.deltaTime;
            if (m_TimeoutCheckTimePass < m_TimeoutCheckInterval)
                return;
            m_TimeoutCheckTimePass = 0f;

            for (int i = mLoadingWWWAssets.Count - 1; i >= 0; i--)
            {
                WWWHandler curStatent = mLoadingWWWAssets[i];
                if (curStatent.IsDownloadTimeOut(m_MinDownloadTime, m_DownloadProgressTimeout))
                {
                    mLoadingWWWAssets.RemoveAt(i);
                    if (curStatent.RetryCount >= m_TimeoutRetryMax)
                    {
                        m_TotalLoadingWWWAssets.Remove(curStatent.fileInfo.filePath);
                        curStatent.Abort();
                        Common.SharedSingletonBehaviour<WWWFileLoader>.Instance.OnDownLoaded(curStatent, "down res out time.");
                    }
                    else
                    {
                        curStatent.PrepareRetry();
                        m_WaitingWWWAssets.Add(curStatent);
                    }
                }
            }
        }
        /// <summary>
        /// Removes the entry from both collections before running callbacks, so a callback that
        /// requests the same path again creates a fresh handler instead of merging into this one.
        /// OnEnd then clears only this entry's callbacks.
        /// </summary>
        public void OnDownLoaded(WWWHandler entry, string error)
        {
            mLoadingWWWAssets.Remove(entry);
            m_TotalLoadingWWWAssets.Remove(entry.fileInfo.filePath);
            entry.OnFinishCall(error);
            entry.OnEnd();
        }

        /// <summary>
        /// Forwards progress to every progress callback registered on the entry.
        /// </summary>
        public void OnProgress(WWWHandler entry, float progress)
        {
            entry.OnProgressCall(progress);
        }

        /// <summary>
        /// Reads the whole file in 4096-byte blocks, summing bytes read into length and feeding
        /// them to SharpZipLib's CRC-32. It returns true with an empty err; File.OpenRead throws if
        /// the file is missing, and both callers check that the file exists before calling.
        /// </summary>
        public static bool GetFileLengthAndCRC32(string path, out long length, out long crc32, out string err)
        {
            length = 0;
            crc32 = 0;
            err = "";
            using (FileStream file = File.OpenRead(path))
            {
                var crc = new Crc();
                int bufsize = 4096;
                byte[] buffer = new byte[bufsize];
                int nr;
                while ((nr = file.Read(buffer, 0, bufsize)) > 0)
                {
                    crc.Update(buffer, 0, nr);
                    length += nr;
                }
                crc32 = crc.Value;
            }
            return true;
        }
    }
}
