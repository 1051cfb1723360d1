/*
 * Downloads a zip from a URL or path with UnityWebRequest, unpacks it into a folder on a worker
 * thread, then announces the result and destroys itself. Create builds a GameObject and stores the
 * paths, and Start launches the download. The worker sets m_State and then m_IsDone, and Update on
 * the main thread polls m_IsDone to send UNZIP_COMPLETE with the state as an int and the source
 * name.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using MessageSystem;
using UnityEngine;
using UnityEngine.Networking;

namespace FileSystem.Compress
{ 
    public class UnZipHelper : MonoBehaviour
    {
        /// <summary>
        /// Sent as its int value: 3 for a load error, 4 for an unzip error and 5 for success.
        /// </summary>
        public enum UNZIPSTATE
        {
            eNone,
            eLoadingFile,
            eUnZipping,
            eCompleteLoadError,
            eCompleteUnZipError,
            eCompleteOK
        };

        public static void Create(string srcZip, string outPath)
        {
            GameObject go = new GameObject();
            go.name = "UnZipHelper@" + srcZip;
            UnZipHelper helper = go.AddComponent<UnZipHelper>();
            helper.Init(srcZip, outPath, go);
        }


        public void Init(string srcZip, string outPath, GameObject go)
        {
            m_srcZip = srcZip;
            m_outPath = outPath;
            m_self = go;
        }

        void Start()
        {
            // Unity runs Start after Create has called Init, so the paths are set by this point.
            if (m_srcZip != null)
                StartCoroutine(LoadWWW(m_srcZip));
        }

        void Update()
        {
            if (m_IsDone)
                Complete((int)m_State);
        }

        IEnumerator LoadWWW(string url)
        {
            m_State = UNZIPSTATE.eLoadingFile;
            using (UnityWebRequest www = UnityWebRequest.Get(url))
            {
                yield return www.SendWebRequest();
                if (www.result != UnityWebRequest.Result.Success)
                {
                    Debug.LogError("Unzip Error" + www.error);
                    m_State = UNZIPSTATE.eCompleteLoadError;
                    m_IsDone = true;
                }
                else
                {
                    m_State = UNZIPSTATE.eUnZipping;
                    byte[] results = www.downloadHandler.data;
                    // The downloaded bytes are handed over in a MemoryStream, which Decompress
                    // reads and then closes.
                    m_StreamForUnzip = new MemoryStream(results);

                    Thread thread = new Thread(UnZipFile);
                    thread.Start();
                }
            }
        }

        void UnZipFile() 
        {
            MemoryStream dataStream = m_StreamForUnzip;
            // Clearing the field leaves the worker as the stream's only holder.
            m_StreamForUnzip = null;

            Decompress dc = new Decompress(true);

            // Because a stream is given, m_srcZip serves only as a name in logs and messages.
            if (dc.UnZip(m_srcZip, m_outPath, dataStream))
            {
                m_State = UNZIPSTATE.eCompleteOK;
            }
            else
            {
                m_State = UNZIPSTATE.eCompleteUnZipError;
            }

            m_IsDone = true;
        }

        /// <summary>
        /// Unpacks a local file on the calling thread and sends no UNZIP_COMPLETE.
        /// </summary>
        public bool UnZipFile(string fileUrl, string dir)
        {
            Decompress dc = new Decompress(true);
            return dc.UnZip(fileUrl, dir, null);
        }

        void Complete(int state)
        {
            MsgDispatcher.SendMessage(GlobalEventType.UNZIP_COMPLETE, new object[] { state, m_srcZip });
            // m_self is the GameObject made by Create, so the helper removes itself once the
            // result is sent.
            Destroy(m_self);
        }

        UNZIPSTATE m_State = UNZIPSTATE.eNone;
        string m_srcZip;
        string m_outPath;
        MemoryStream m_StreamForUnzip = null;
        GameObject m_self = null;
        bool m_IsDone = false;
    }
}
