/*
 * Starts background downloads for a list of asset paths through WWWLoader and forwards each file's
 * result to the one callback set by SetDownloadFinishCallback.
 */
using Common;
using System;
using UnityEngine;
using System.Collections.Generic;
using LitJson;

namespace UpdateSystem
{
    public class UpdateCacheManager:SharedSingletonBehaviour<UpdateCacheManager>
    {
        //下载
        System.Action<string, string, string, uint> m_OnDownloadFinish;
        public static bool IsCheckCRC = false;
        public void SetDownloadFinishCallback(System.Action<string, string, string, uint> callback)
        {
            m_OnDownloadFinish = callback;
        }
        
		/// <summary>
		/// Paths that UpdateManager.CheckDownload rejects are skipped. The rest are queued at the
		/// given priority, tagged with downloadID and counted, and fileSize is the sum of their
		/// sizes, each cast to uint.
		/// </summary>
		public void DownloadFiles(string[] files, sbyte priority, string downloadID, out int fileCount, out uint fileSize)
        {
            fileCount = 0;
            fileSize = 0;

            List<AssetBundleInfo> list = new List<AssetBundleInfo>();

            for (int i = 0; i < files.Length; ++i)
            {
                string req_url = null;
                AssetBundleInfo info;
                AssetBundleSystem.eFileLocation location;
                string assetPath = files[i];
                if (!Common.SharedSingletonBehaviour<UpdateManager>.Instance.CheckDownload(assetPath, out location, out info))
                {
                    continue;
                }

                list.Add(info);
                WWWLoader.Instance.StartDownload(info, req_url, priority, IsCheckCRC, OnDownloadFinish, downloadID, true);
                fileSize += (uint)info.fileSize;
                fileCount++;
            }
        }

        /// <summary>
        /// Passes on the download ID, error, path and size; when no callback has been set, results
        /// are dropped.
        /// </summary>
        void OnDownloadFinish(object customID, string error, object extra)
        {
            if (m_OnDownloadFinish != null)
            {
                var info = extra as AssetBundleInfo;
                m_OnDownloadFinish((string) customID, error, info.filePath,
                    (uint) info.fileSize);
            }
        }
    }
}
