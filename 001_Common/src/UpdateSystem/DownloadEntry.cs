/*
 * Downloads one group's list of asset bundles through WWWLoader and reports progress and the final
 * outcome. StartDowload queues every file in m_TempDownloadList, and WWWLoader calls
 * OnDownloadFinish once per file with the AssetBundleInfo as its extra argument. A success counts
 * up m_HasloadOkNum and updates the local file version. Once all files are in, the group's version
 * is saved and m_LoadAllfileOk fires with a null error. The first failure cancels the rest and
 * fires it with the error. The failed file's path is kept in a static field shared by all entries,
 * so the next StartDowload on any entry moves that file to the end of its queue.
 */
using System;
using System.Collections.Generic;
using LitJson;

namespace UpdateSystem
{
    public class AssetBundleInfo : IComparable<AssetBundleInfo>
    {
        //当前的这个版本资源
        public string filePath;
        public int version;
        public long crc;
        public long fileSize;
        public int group;

        public int svn;

        /// <summary>
        /// Sorts by lower group first, then within a group by higher version first. For example,
        /// group 1 version 5 comes before group 1 version 3, which comes before group 2 version 9.
        /// </summary>
        public int CompareTo(AssetBundleInfo info)
        {
            if (group - info.group != 0)
			    return group-info.group;
            else 
                return info.version - version;
		}

		/// <summary>
		/// Field-by-field copy, so setting fields on the clone leaves the source entry unchanged.
		/// </summary>
		public AssetBundleInfo CloneAssetBundleInfo()
		{
            return new AssetBundleInfo()
            {
                filePath = this.filePath,
                version = this.version,
                crc = this.crc,
                fileSize = this.fileSize,
                group = this.group,
                svn = this.svn
            };
		}
	}

    public class AssetBundleInfoList
    {
        public int svn_version;
        public string prefix_res;

        public AssetBundleInfo baseAb;
        public List<AssetBundleInfo> list;

        public AssetBundleInfoList()
        {
            list = new List<AssetBundleInfo>();
        }

		public void Clear()
        {
            baseAb = null;
            list.Clear();
        }
	}

    public struct FileAssetInfo
    {
        public int version;
        public int group;
        /// <summary>
        /// Writes version and then group as two 32-bit ints; Read takes them back in the same
        /// order, so the two must stay in step.
        /// </summary>
        public static void Write(FileAssetInfo input, System.IO.BinaryWriter bw)
        {
            bw.Write(input.version);
            bw.Write(input.group);
        }

        public static FileAssetInfo Read(System.IO.BinaryReader br)
        {
            int ver = br.ReadInt32();
            int group = br.ReadInt32();
            return new FileAssetInfo()
            {
                version = ver,
                group = group,
            };
        }


    }    
    public class DownloadEntry
    {
        public int m_groupid;
        public bool IsDownloading
        {
            get;
            set;
        }
        public bool errorCancelFlag
        {
            get;
            set;
        }
        public UpdateDefines.OnDownloadProgress m_ProgressCallBack = null;
        public System.Action<string,int,int> m_LoadAllfileOk=null;
        public List<AssetBundleInfo> m_TempDownloadList=null;
        //完成的个数
        public int m_HasloadOkNum;

        public int m_GroupLatestSvnVersion;
        public Dictionary<string, string> m_ABDownloadURL;
        /// <summary>
        /// Path of the last file that failed to download. It is static, so one entry's failure
        /// reorders the list of whichever entry next calls HandleLastDowloadError.
        /// </summary>
        static String s_LastDownloadError;
        /// <summary>
        /// Time of the previous completion, or of construction for the first file; it is used to
        /// time each file for the speed figure.
        /// </summary>
        System.DateTime LastTime = DateTime.Now;
        /// <summary>
        /// Moves only the first list item whose path matches the recorded failure to the end of the
        /// list, then clears the record, so that file is queued last. Does nothing when no failure
        /// is recorded.
        /// </summary>
        public void HandleLastDowloadError()
        {
            if (s_LastDownloadError == null)
            {
                return;
            }

            var errFile = s_LastDownloadError;
            s_LastDownloadError = null;

            for (int i = 0; i < m_TempDownloadList.Count; i++)
            {
                var info = m_TempDownloadList[i];
                if (info.filePath == errFile)
                {
                    m_TempDownloadList.RemoveAt(i);
                    m_TempDownloadList.Add(info);
                    break;
                }
            }
        }

        public void StartDowload(int maxDownloadCount, bool IsCheckCRC)
        {
            IsDownloading = true;

            // Sets the loader's limit on parallel downloads before anything is queued.
            WWWLoader.Instance.m_DownloadingMax = maxDownloadCount;
			//先检查是否有上次下载错误的文件，重新塞到最后面去
			HandleLastDowloadError();

			var v_downloadList = m_TempDownloadList;
			var v_DownloadCnt = v_downloadList.Count;

			for (int i = 0; i < v_DownloadCnt; ++i)
            {
                var info = v_downloadList[i];
                // Each file is queued with priority 6 and its list index as the custom ID;
                // completions come back through OnDownloadFinish.
                WWWLoader.Instance.StartDownload(info, null, 6, IsCheckCRC, OnDownloadFinish, i.ToString(), false);
            }
        }

        public void OnDownloadFinish(object customID, string error, object extra)
        {
            // After Cleanup or Cancel the list is null, so callbacks still arriving for cancelled
            // files are dropped here.
            if (m_TempDownloadList == null)
            {
                return;
            }

            var info = extra as AssetBundleInfo;
            if (!string.IsNullOrEmpty(error))
            {
                IsDownloading = false;
                var url_with_err = string.Format("{0};{1}", info.filePath, error);
                if (UpdateDefines.UpdateLog)
                    UpdateDefines.WriteUpdateLog(string.Format("group={0} groupLatestSvnVersion={1} error={2}",
                        m_groupid, m_GroupLatestSvnVersion, url_with_err));
				// Recorded so that a restart queues this file last.
				s_LastDownloadError = info.filePath;
                // The callback is read before Cancel, because Cancel runs Cleanup and nulls
                // m_LoadAllfileOk. The error passed on has the form "path;error".
                var func = m_LoadAllfileOk;
				Cancel(errorCancelFlag);
                func(url_with_err, m_groupid, m_GroupLatestSvnVersion);
                return;
            }
            m_HasloadOkNum++;
            // Milliseconds since the previous completion, plus 1 so a zero interval cannot divide
            // by zero below.
            var used_time = (int)(DateTime.Now - LastTime).TotalMilliseconds + 1;
            LastTime = DateTime.Now;
            if (UpdateDefines.UpdateLog)
                UpdateDefines.WriteUpdateLog(string.Format("UFDL.Progress group={0} progress={1}/{2} file={3}",
                    m_groupid, m_HasloadOkNum, m_TempDownloadList.Count, info.filePath));
            if (m_ProgressCallBack != null)
            {
                // Bytes per second. A 500000-byte file with used_time 250 gives 500000 × 1000 /
                // 250 = 2,000,000.
                float v_speed = ((float)info.fileSize * 1000 / used_time);
                m_ProgressCallBack(m_HasloadOkNum, m_TempDownloadList.Count, 
                    info.filePath, Convert.ToInt32(info.fileSize), v_speed);
            }

            UpdateManager.Instance.UpdateLocalFileVersion(info.filePath);
				
            // When the count reaches the list size, the group's latest version is stored under "g"
            // plus the group id (group 3 gives "g3"). The callback is captured before Cleanup
            // nulls it.
            if (m_HasloadOkNum >= m_TempDownloadList.Count)
            {
                IsDownloading = false;
                AppDataModel.SetVersionJsonByKey(string.Format(UpdateDefines.VERSION_CONFIG_GROUP_FMT, m_groupid), m_GroupLatestSvnVersion);
                var func = m_LoadAllfileOk;
				Cleanup();
                func(null, m_groupid, m_GroupLatestSvnVersion);
            }

            // Forces a collection every GCInteval successful files, e.g. on every 10th when it is
            // 10; zero or less turns this off.
            if (UpdateManager.GCInteval > 0 && m_HasloadOkNum % UpdateManager.GCInteval == 0)
                GC.Collect();
        }

		private void Cleanup()
        {
            m_ProgressCallBack = null;
            m_LoadAllfileOk = null;
            m_TempDownloadList = null;
        }

        /// <summary>
        /// Asks the loader to cancel every file still in the list, then drops the callbacks and the
        /// list.
        /// </summary>
        public void Cancel(bool cancelWWW)
        {
            if (m_TempDownloadList != null)
            {
                for (int i = 0; i < m_TempDownloadList.Count; i++)
                {
                    var info = m_TempDownloadList[i];
                    WWWLoader.Instance.Cancel(info, OnDownloadFinish);
                }
            }
            Cleanup();
        }

	}
}
