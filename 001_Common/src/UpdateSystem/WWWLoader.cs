/*
 * Queues file downloads into the writable asset bundle folder, with one shared entry per file path
 * however many callers ask for it. StartDownload creates or joins a WWWLoaderEntry, which waits in
 * m_WaitingWWWAssets until Update moves up to m_DownloadingMax entries into mLoadingWWWAssets and
 * starts their coroutines. Each coroutine fetches the file with UnityWebRequest, checks it, writes
 * it to disk and reports through DoneLoading, which runs the entry's callbacks. CheckTimeOut
 * watches the running entries for stalled progress and either requeues or aborts them.
 */
using System;
using System.IO;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.Networking;
using Common;

namespace UpdateSystem
{
	public class WWWLoader : SharedSingletonBehaviour<WWWLoader>
	{
		public const Int64 LargeFile = 2 * 1024 * 1024;

		public const int StreamSize = 256 * 1024;

		/// <summary>
		/// Read each time a new entry is created: true picks WWWLoaderCustomDownloadHandler, which
		/// streams to a .tmp file; false picks WWWLoaderEntry, which buffers the whole body in
		/// memory.
		/// </summary>
		public static bool useCustomDownloadHandler = false;

		public struct WWWLoaderCallbackEntry
		{
			public string customID;
			public Action<object, string, object> callback;
		}

		public delegate string ParseDownloadURL(AssetBundleInfo info);
		/// <summary>
		/// Builds the URL that StartLoad fetches; it is invoked without a null check, so it must be
		/// assigned before the first load starts.
		/// </summary>
		public ParseDownloadURL parseDownloadURL { get; set; }

		/// <summary>
		/// Invoked with the file path once a file is on disk, before DoneLoading runs the
		/// callbacks; it is also invoked without a null check.
		/// </summary>
		public Action<string> onFileDownloadSuccess { get; set; }

		/// <summary>
		/// Every waiting or loading entry, keyed by AssetBundleInfo.filePath, so a second request
		/// for the same path joins the existing entry instead of downloading twice.
		/// </summary>
		[NonSerialized]
		public Dictionary<string, WWWLoaderEntry> m_TotalLoadingWWWAssets = new Dictionary<string, WWWLoaderEntry>();

		[NonSerialized]
		public List<WWWLoaderEntry> m_WaitingWWWAssets = new List<WWWLoaderEntry>();

		[NonSerialized]
		public List<WWWLoaderEntry> mLoadingWWWAssets = new List<WWWLoaderEntry>();

		/// <summary>
		/// The callback here is the empty OnDownloadFinish, so the caller learns nothing about the
		/// outcome.
		/// </summary>
		public void StartDownload(AssetBundleInfo local_info, string url, sbyte priority, bool checkcrc, string param1 = null)
		{
			StartDownload(local_info, url, priority, checkcrc, OnDownloadFinish, param1);
		}

		private static void OnDownloadFinish(object www, string arg0, object arg1)
		{
		}

		public void StartDownload(AssetBundleInfo local_info, string url, sbyte priority, bool checkcrc, Action<object, string, object> callbackHandler, string param1 = null, bool writeStream = false)
		{
			// With downloads switched off globally, the request is dropped after an error log and
			// no callback ever runs.
			if(!enableDowload)
			{
				Debug.LogErrorFormat("not enbale seeking file in py! {0}", local_info.filePath);
				return;
			}
			WWWLoaderEntry w;
			// The existing entry is joined: the latest caller's writeStream applies to the whole
			// entry, the callback is appended, and a priority change only marks the queue for
			// re-sorting.
			if (m_TotalLoadingWWWAssets.TryGetValue(local_info.filePath, out w))
			{
				w.writeStream = writeStream;
				s_fileWriteThread.RefreshFileWriteRequest(local_info.filePath, writeStream);
				w.AddCallback(callbackHandler, param1);
				if (w.CheckPriorityChange(priority)) { m_WaitSortFlag = true; }
			}
			else
			{
				if (useCustomDownloadHandler)
				{
					w = new WWWLoaderCustomDownloadHandler(local_info, url, param1, checkcrc, priority, callbackHandler);
				}
				else
				{
					w = new WWWLoaderEntry(local_info, url, param1, checkcrc, priority, callbackHandler, writeStream);
				}
				m_WaitingWWWAssets.Add(w);
				m_TotalLoadingWWWAssets.Add(local_info.filePath, w);
				m_WaitSortFlag = true;
			}
			enabled = true;
		}
		/// <summary>
		/// Awaitable handle for one download: a coroutine can yield it because MoveNext stays true
		/// until OnDownload sets isDone, after which error is null on success (an empty error
		/// string also becomes null) or holds the error text.
		/// </summary>
		public class WWWLoaderAssetbundleRequest : System.Collections.IEnumerator
		{
			public object Current { get { return null; } }

			private bool isDone = false;
			public bool MoveNext()
			{
				return !isDone;
			}

			public void Reset()
			{
			}

			public void OnDownload(object www, string download_error, object key)
			{
				if (!string.IsNullOrEmpty(download_error))
				{
					error = download_error;
				}
				else
				{
					error = null;
				}

				isDone = true;
			}

			public string error { get; private set; }

		}
		public WWWLoaderAssetbundleRequest StartDownloadAssetbundle(AssetBundleInfo local_info, string url, sbyte priority, bool checkcrc)
		{
			var request = new WWWLoaderAssetbundleRequest();
			StartDownload(local_info, url, priority, checkcrc, request.OnDownload);

			return request;
		}

		public int m_DownloadingMax = 4;

		public float m_DownloadTimeCheckInterval = 0.5f;
		private float m_TimeoutCheckInterval = 1f;
		private int m_TimeoutRetryMax = 1;
		private float m_MinDownloadTime = 20.0f;
		private float m_DownloadProgressTimeout = 10.0f;

		private bool m_WaitSortFlag = false;
		public int m_DownloadingCount = 0;

		private float m_DownloadTimePass;
		private float m_TimeoutCheckTimePass;
		private float timePassed;
		private string m_logText;
		private GUIStyle m_blackBack;

		private static FileWriteThread s_fileWriteThread = new FileWriteThread();
		public static bool enableLog = false;
		public static bool canUnityWebRequestAbort = true;
		public static bool enableDowload = true;

		/// <summary>
		/// Fills free slots from the head of the waiting list. Example: with m_DownloadingMax 4,
		/// one entry loading and five waiting, the loop runs for i = 1, 2 and 3, starting three and
		/// leaving two; with only two waiting, the break stops it after both start.
		/// </summary>
		private void StartNextLoading()
		{
			if (m_WaitingWWWAssets.Count == 0)
				return;

			if (mLoadingWWWAssets.Count < m_DownloadingMax)
			{
				// Sorting is deferred to this point, so several StartDownload calls in a row cost
				// one sort.
				if (m_WaitSortFlag)
				{
					m_WaitSortFlag = false;
					m_WaitingWWWAssets.Sort(PriorityData.Compare);
				}
				for (int i = mLoadingWWWAssets.Count; i < m_DownloadingMax; i++)
				{
					WWWLoaderEntry www = m_WaitingWWWAssets[0];
					m_WaitingWWWAssets.RemoveAt(0);
					mLoadingWWWAssets.Add(www);//add

					www.StartLoad();
					if (m_WaitingWWWAssets.Count == 0)
						break;
				}
			}
		}

		/// <summary>
		/// The entry leaves both collections before its callbacks run, so a callback that requests
		/// the same path again gets a fresh entry rather than joining the finished one.
		/// </summary>
		public void DoneLoading(WWWLoaderEntry entry,string error)
		{
			mLoadingWWWAssets.Remove(entry);
			m_TotalLoadingWWWAssets.Remove(entry.dlc_info.filePath);
			entry.OnFinish(error);
		}

		/// <summary>
		/// Detaches one callback, matched by delegate equality. Only when none remain and the entry
		/// is still waiting is it dropped from the queue and the dictionary; an entry that is
		/// already loading keeps running.
		/// </summary>
		public void Cancel(AssetBundleInfo info, System.Action<object, string, object> callback)
		{
			WWWLoaderEntry w;
			if (m_TotalLoadingWWWAssets.TryGetValue(info.filePath, out w))
			{
				w.callbacks.RemoveAll(item => item.callback == callback);

				if(w.callbacks.Count==0)
				{
					for (int i = 0; i < m_WaitingWWWAssets.Count; i++)
					{
						if (m_WaitingWWWAssets[i].dlc_info.filePath == info.filePath)
						{
							m_WaitingWWWAssets.RemoveAt(i);
							m_TotalLoadingWWWAssets.Remove(info.filePath);
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Fills a texture with one colour, using RGBAFloat where the device supports it and RGBA32
		/// otherwise; DontSave keeps it out of saved scenes.
		/// </summary>
		private Texture2D MakeTex(int width, int height, Color col)
		{
			Color[] pix = new Color[width * height];

			for (int i = 0; i < pix.Length; i++)
				pix[i] = col;
			TextureFormat format = SystemInfo.SupportsTextureFormat(TextureFormat.RGBAFloat) ? TextureFormat.RGBAFloat : TextureFormat.RGBA32;
			Texture2D result = new Texture2D(width, height, format, false);
			result.hideFlags = HideFlags.DontSave;
			result.SetPixels(pix);
			result.Apply();

			return result;
		}

		protected override void Awake()
		{
			base.Awake();	
			m_blackBack = new GUIStyle();
			m_blackBack.normal.textColor = Color.white;
			m_blackBack.normal.background = MakeTex(4, 4, Color.black);
		}
	 
		/// <summary>
		/// The byte array pool is ticked every frame, even when idle; everything else is skipped
		/// while nothing is queued or running, and new loads start at most once per
		/// m_DownloadTimeCheckInterval (0.5 s by default).
		/// </summary>
		protected virtual void Update()
		{
			ToFileDownloadHandler.ByteArrayPool.ShrinkTick();
			if(m_TotalLoadingWWWAssets.Count==0)
			{
				return;
			}

			CheckTimeOut();

			m_DownloadTimePass += Time.deltaTime;
			if (m_DownloadTimePass < m_DownloadTimeCheckInterval)
				return;

			m_DownloadTimePass = 0;
			StartNextLoading();
		}

		public string GetVisibleLog()
		{
			System.Text.StringBuilder str = new System.Text.StringBuilder();
			str.AppendLine("www");

			for (int i = 0; i < mLoadingWWWAssets.Count; i++)
			{
				str.Append("\t");
				str.AppendLine(mLoadingWWWAssets[i].dlc_info.filePath);
			}
			return str.ToString();
		}

		public string[] GetDownloading()
		{
			List<string> paths = new List<string>();
			for (int i = 0; i < mLoadingWWWAssets.Count; i++)
			{
				paths.Add(mLoadingWWWAssets[i].dlc_info.filePath);
			}
			return paths.ToArray();
		}

		public string[] GetWaiting()
		{
			List<string> paths = new List<string>();
			for (int i = 0; i < m_WaitingWWWAssets.Count; i++)
			{
				paths.Add(m_WaitingWWWAssets[i].dlc_info.filePath);
			}
			return paths.ToArray();
		}


		/// <summary>
		/// Runs at most once per m_TimeoutCheckInterval and walks backwards so RemoveAt skips
		/// nothing. A stalled entry that has used m_TimeoutRetryMax retries (1 by default) is
		/// dropped from the dictionary and aborted; otherwise PrepareRetry resets it and it goes
		/// back to the end of the waiting list.
		/// </summary>
		private void CheckTimeOut()
		{
			m_TimeoutCheckTimePass += Time.deltaTime;
			if (m_TimeoutCheckTimePass < m_TimeoutCheckInterval)
			{
				return;
			}
			m_TimeoutCheckTimePass = 0.0f;
			for (int i = mLoadingWWWAssets.Count - 1; i >= 0; i--)
			{
				WWWLoaderEntry entry = mLoadingWWWAssets[i];
				if (entry.IsDownloadTimeOut(m_MinDownloadTime, m_DownloadProgressTimeout))
				{
					mLoadingWWWAssets.RemoveAt(i);
					if (entry.retryCount >= m_TimeoutRetryMax)
					{
						m_TotalLoadingWWWAssets.Remove(entry.dlc_info.filePath);
						entry.Abort();
					}
					else
					{
						entry.PrepareRetry();
						m_WaitingWWWAssets.Add(entry);
					}
				}
			}
		}

		public void SetTimeout(float checkInterval, float minDownloadTime,float downloadProgressTimeout, int retryCount)
		{
			m_TimeoutCheckInterval = checkInterval;
			m_MinDownloadTime = minDownloadTime;
			m_DownloadProgressTimeout = downloadProgressTimeout;
			m_TimeoutRetryMax = retryCount;
		}

		/// <summary>
		/// One download of one file, shared by all of its callers; PriorityData supplies the
		/// priority and id it is ordered by.
		/// </summary>
		public class WWWLoaderEntry : PriorityData
		{
			public AssetBundleInfo dlc_info;
			public bool writeStream = false;	//保存到流中

			private int m_RetryCount = 0;
			public List<WWWLoaderCallbackEntry> callbacks = new List<WWWLoaderCallbackEntry>();
			public bool checkcrc = true;

			/// <summary>
			/// Realtime start of the current attempt, or -1 while no request is in flight;
			/// IsDownloadTimeOut ignores the entry while this is negative.
			/// </summary>
			protected float m_StartDownloadTime = -1;
			protected float m_LastProgress = 0;

			protected UnityWebRequest m_CurrentWWW;
			protected UnityEngine.Coroutine m_DownloadCoroutine;
			/// <summary>
			/// Bumped by PrepareRetry; a coroutine compares it with the value it captured at the
			/// start to tell that a newer attempt has replaced it.
			/// </summary>
			protected int m_LoadVersion = 0;
			protected float m_LastDownloadProgressCheckTime = 0;

			public WWWLoaderEntry(AssetBundleInfo input_dlc_info, string url, string input_custom_id, bool input_checkcrc, sbyte input_priority, Action<object, string, object> input_callback, bool input_writeStream = false)
			{
				m_URL = url;
				this.dlc_info = input_dlc_info;
				this.checkcrc = input_checkcrc;
				this.priority = input_priority;
				this.writeStream = input_writeStream;
				this.id = ++s_LoadGUID;

				callbacks.Add(new WWWLoaderCallbackEntry { callback = input_callback, customID = input_custom_id });
			}
			static int s_LoadGUID = 0;
			string m_URL;

			public void AddCallback(Action<object, string, object> input_callback, string input_custom_id)
			{
				callbacks.Add(new WWWLoaderCallbackEntry { callback = input_callback, customID = input_custom_id });
			}

			/// <summary>
			/// Calls every callback with (customID, error, dlc_info), where error is null on
			/// success, then clears the list.
			/// </summary>
			internal void OnFinish(string error)
			{
				for (int i = 0; i < callbacks.Count; i++)
				{
					var cb = callbacks[i];
					cb.callback(cb.customID, error, (object)dlc_info);
				}
				callbacks.Clear();
			}

			/// <summary>
			/// The URL comes from parseDownloadURL at each start, not from the url given to the
			/// constructor.
			/// </summary>
			public void StartLoad()
			{
				var url = WWWLoader.Instance.parseDownloadURL(dlc_info);
				m_StartDownloadTime = Time.realtimeSinceStartup;
				m_DownloadCoroutine = WWWLoader.Instance.StartCoroutine(WaitForUnityWebRequest(url, dlc_info));
			}
			/// <summary>
			/// Returns null when the byte count equals dlc_info.fileSize; for example, 1000
			/// expected against 998 downloaded gives a message naming both sizes.
			/// </summary>
			protected string CheckFileSize(Int64 downloadedDataLength)
			{
				string error = null;
				if (this.dlc_info.fileSize != downloadedDataLength)
				{
					error = string.Format("wrong filesize {0} {1} != {2}", this.dlc_info.filePath, this.dlc_info.fileSize, downloadedDataLength);
				}
				return error;
			}

			/// <summary>
			/// Buffered download: the body is checked for size and then handed to the shared file
			/// write thread, with a crc of 0 when checkcrc is off. Every path that is not replaced
			/// by a retry ends in exactly one DoneLoading call, and write errors are prefixed
			/// "[file]:".
			/// </summary>
			protected virtual System.Collections.IEnumerator WaitForUnityWebRequest(string url, AssetBundleInfo dlcInfo)
			{
				if (WWWLoader.enableLog)
				{
					GameLogger.ShowToast("start seeking file:" + url, LogType.Warning, 3);
					Debug.LogFormat("start seeking file:{0}", url);
				}

				int version = m_LoadVersion;
				string error = null;

				using (UnityWebRequest www = UnityWebRequest.Get(url))
				{
					m_CurrentWWW = www;
					yield return www.SendWebRequest();
					// A retry has bumped m_LoadVersion while this request ran, so this stale
					// attempt exits without touching the entry or reporting anything.
					if (version != m_LoadVersion)
						yield break;
					m_StartDownloadTime = -1;
					m_CurrentWWW = null;

					if (UpdateDefines.IsUnityWebRequestFinishOK(www, url, out error, false))
					{
						var data = www.downloadHandler.data;
						error = this.CheckFileSize(data.Length);

						if (string.IsNullOrEmpty(error))
						{
							//写入到文件
							var savePath = System.IO.Path.Combine(FileSystem.GamePath.writableAssetBundlePath, dlcInfo.filePath);

							FileSystem.FileHelper.CheckFileSavePath(savePath);

							FileWriteThread.FileWriteRequest req = s_fileWriteThread.BeginWriteFile(savePath, data, checkcrc ? dlcInfo.crc : 0, this.writeStream);

							yield return req;

							error = req.error;

							s_fileWriteThread.EndWriteFile(req);

							if (string.IsNullOrEmpty(error))
							{
								WWWLoader.Instance.onFileDownloadSuccess(dlc_info.filePath);
								WWWLoader.Instance.DoneLoading(this,null);
							}
							else
							{
								error = "[file]:" + error;
								WWWLoader.Instance.DoneLoading(this, error);
							}
						}
						else
						{
							WWWLoader.Instance.DoneLoading(this, error);
						}
					}
					else
					{
						WWWLoader.Instance.DoneLoading(this, error);
					}
				}
				if (WWWLoader.enableLog)
				{
					if (error == null)
					{
						GameLogger.ShowToast("end [FDL] " + url, LogType.Warning, 3);
					}
					else
					{
						GameLogger.ShowToast("end [FDL] " + url + " error " + error, LogType.Warning, 3);
					}
				}
			}


			public int retryCount { get { return m_RetryCount; } }
			/// <summary>
			/// Cancels only a request still in flight, and only when the global
			/// canUnityWebRequestAbort flag allows it.
			/// </summary>
			public void Abort()
			{
				if (m_CurrentWWW != null && canUnityWebRequestAbort)
				{
					m_CurrentWWW.Abort();
				}
			}
			/// <summary>
			/// Abandons the current attempt and resets the timer and progress fields, so the next
			/// attempt is timed from scratch; priority is forced to 7.
			/// </summary>
			public void PrepareRetry()
			{
				Abort();
				m_LoadVersion++;
				m_RetryCount++;
				this.priority = 7;
				m_StartDownloadTime = -1;
				m_LastDownloadProgressCheckTime = 0;
				m_LastProgress = 0;
			}
			/// <summary>
			/// A stall is judged only after minDownloadTime seconds. Example with the defaults: an
			/// attempt starts at t=100; at t=121 a progress sample is always taken, because
			/// m_LastDownloadProgressCheckTime starts at 0. If downloadProgress still roughly
			/// equals the stored value, the entry times out; otherwise the value is stored and the
			/// next sample waits until after t=131.
			/// </summary>
			public virtual bool IsDownloadTimeOut(float minDownloadTime,float downloadProgressTimeout)
			{
				if (m_StartDownloadTime < 0)
					return false;

				if (Time.realtimeSinceStartup - m_StartDownloadTime > minDownloadTime)
				{
					return IsDownloadProgressTimeOut(downloadProgressTimeout);
				}
				return false;
			}
			protected bool IsDownloadProgressTimeOut(float downloadProgressTimeout)
			{
				if (Time.realtimeSinceStartup - m_LastDownloadProgressCheckTime > downloadProgressTimeout)
				{
					m_LastDownloadProgressCheckTime = Time.realtimeSinceStartup;

					if (m_CurrentWWW == null)
						return false;
					if (Mathf.Approximately(m_LastProgress, m_CurrentWWW.downloadProgress))
					{
						return true;
					}
					else
					{
						m_LastProgress = m_CurrentWWW.downloadProgress;
					}
				}
				return false;
			}
		}

		/// <summary>
		/// Streams the body straight into savePath + ".tmp" through ToFileDownloadHandler, using a
		/// pooled buffer sized to the file, then moves the temporary file over the final path.
		/// </summary>
		public class WWWLoaderCustomDownloadHandler : WWWLoaderEntry
		{
			ToFileDownloadHandler m_ToFileDownloadHandler;

			public WWWLoaderCustomDownloadHandler(AssetBundleInfo input_dlc_info, string url, string input_custom_id, bool input_checkcrc, sbyte input_priority, Action<object, string, object> input_callback)
				: base(input_dlc_info, url, input_custom_id, input_checkcrc, input_priority, input_callback)
			{
			}

			/// <summary>
			/// Same gating as the base, except that a handler which has already recorded an error
			/// counts as timed out at once, instead of waiting for a stalled progress sample.
			/// </summary>
			public override bool IsDownloadTimeOut(float minDownloadTime, float downloadProgressTimeout)
			{
				if (m_StartDownloadTime < 0)
					return false;

				if (Time.realtimeSinceStartup - m_StartDownloadTime <= minDownloadTime)
					return false;

				//根据情况进行判断，这样能快速发现下载出错
				if (m_ToFileDownloadHandler != null)
				{
					if (!string.IsNullOrEmpty(m_ToFileDownloadHandler.error))
					{
						return true;
					}
				}

				return IsDownloadProgressTimeOut(downloadProgressTimeout);
			}

			protected override System.Collections.IEnumerator WaitForUnityWebRequest(string url, AssetBundleInfo dlcInfo)
			{
				if (WWWLoader.enableLog)
				{
					GameLogger.ShowToast("start download " + url, LogType.Warning, 3);
				}

				int version = m_LoadVersion;
				string error = null;
				string savePath = System.IO.Path.Combine(FileSystem.GamePath.writableAssetBundlePath, dlc_info.filePath);
				string tmpPath = savePath + ".tmp";

				FileSystem.FileHelper.CheckFileSavePath(savePath);

				using (UnityWebRequest www = UnityWebRequest.Get(url))
				{
					// The pooled buffer is freed on every way out of the using block, including
					// the stale-attempt exit.
					var preallocatedBuffer = ToFileDownloadHandler.ByteArrayPool.Alloc(dlcInfo.fileSize);
					var downloadHandler = new ToFileDownloadHandler(preallocatedBuffer, tmpPath, dlcInfo.fileSize, dlcInfo.crc);
					// If opening the file fails with no error text, a generic error is reported.
					if (!downloadHandler.OpenFileStream())
					{
						if (!string.IsNullOrEmpty(downloadHandler.error))
						{
							error = "[file]: OpenFileStream " + downloadHandler.error;
							WWWLoader.Instance.DoneLoading(this, error);
						}
						else
						{
							error = "[file]: OpenFileStream";
						}
					}
					else
					{
						m_CurrentWWW = www;
						m_ToFileDownloadHandler = downloadHandler;

						www.downloadHandler = downloadHandler;
						yield return www.SendWebRequest();
						downloadHandler.Close(url);
						if (version != m_LoadVersion)
						{
							ToFileDownloadHandler.ByteArrayPool.Free(preallocatedBuffer);
							yield break;
						}

						m_CurrentWWW = null;
						m_ToFileDownloadHandler = null;
						m_StartDownloadTime = -1;

						if (UpdateDefines.IsUnityWebRequestFinishOK(www, url, out error, false))
						{
							// Even when the HTTP request succeeds, an error recorded by the
							// download handler fails the download.
							error = downloadHandler.error;
						}
					}
					ToFileDownloadHandler.ByteArrayPool.Free(preallocatedBuffer);
				}
				if (string.IsNullOrEmpty(error))
				{
					// File.Move throws when the destination exists, so any previous copy is
					// deleted first.
					if (System.IO.File.Exists(savePath))
					{
						//替换文件
						System.IO.File.Delete(savePath);
					}
					System.IO.File.Move(tmpPath, savePath);
					WWWLoader.Instance.onFileDownloadSuccess(dlc_info.filePath);

					WWWLoader.Instance.DoneLoading(this,null);
				}
				else
				{
					WWWLoader.Instance.DoneLoading(this, error);
				}
				if (WWWLoader.enableLog)
				{
					if (error == null)
					{
						GameLogger.ShowToast("end [WFDL].customHandler " + url, LogType.Warning, 3);
					}
					else
					{
						GameLogger.ShowToast("end [WFDL].customHandler " + url + " error " + error, LogType.Warning, 3);
					}
				}
			}
		}

	}
}
