/*
 * Runs checksum checks and unzipping on one background thread and delivers the results on Unity's
 * main thread. SendTask queues a task and starts the worker if none is running. The worker
 * verifies the MD5 hash, unzips when the task is a zip, and queues a FinishTask with the result
 * code. Update then hands one finished task per frame back to the task's OnFinishDecompress. Both
 * queues are shared between threads and are guarded by their own locks.
 */
using System.Threading;
using System.Collections.Generic;
using UnityEngine;
using MessageSystem;
using ApplicationSystem;
using FileSystem.Compress;

namespace FileSystem.Compress
{
    public class DecompressManager : MonoBehaviour
    {
        public class FinishTask
        {
            public IDecompressTask m_Task;
            public CommonStateCode m_ResultCode;

            FinishTask() { }
            public FinishTask(IDecompressTask task, CommonStateCode var)
            {
                m_Task = task;
                m_ResultCode = var;
            }
            public void OnFinish()
            {
                // m_Task is cleared before the callback, so this FinishTask holds no reference to
                // the task afterwards.
                IDecompressTask task = m_Task;
                m_Task = null;
                task.OnFinishDecompress(m_ResultCode);
            }
        };

        static private DecompressManager s_Instance;
        public static DecompressManager Instance
        {
            get
            {
                // Unity's overloaded bool test also treats a destroyed instance as missing, so a
                // new one is created in that case.
                if (s_Instance) return s_Instance;
                GameObject var = new GameObject("[Runtime]DecompressManager");
                DontDestroyOnLoad(var);
                // AddComponent runs Awake at once, so the queues exist before Instance returns.
                s_Instance = var.AddComponent<DecompressManager>();
                return s_Instance;
            }
        }
        void Awake()
        {
            m_WaitTaskList = new Queue<IDecompressTask>();
            m_FinishTaskList = new Queue<FinishTask>();
        }

        void Update()
        {
            lock (m_FinishTaskList)
            {
                // At most one finished task is delivered per frame. The callback runs inside the
                // lock, so the worker waits to post its next result until the callback returns.
                if (m_FinishTaskList.Count > 0)
                {
                    FinishTask task = m_FinishTaskList.Dequeue();
                    task.OnFinish();
                }
            }
        }

        void OnApplicationQuit()
        {
            if (ApplicationStateController.quitState != "quit")
                return;
            AbortDecompressThread();
        }
        void OnDestroy()
        {
            AbortDecompressThread();
        }

        void StartDecompressThead()
        {
            lock (m_WaitTaskList)
            {
                // The same lock guards the queue and this field, so a worker about to exit and a
                // newly queued task cannot miss each other.
                if (m_DecompressThread == null)
                {
                    m_DecompressThread = new Thread(TheadFunc);
                    m_DecompressThread.Start();
                }
            }
        }
        void AbortDecompressThread()
        {
            // 如果杀线程
            if (m_DecompressThread != null)
            {
                m_DecompressThread.Abort();
                m_DecompressThread = null;
            }
        }

        private void TheadFunc()
        {
            for (; ; )
            {
                IDecompressTask task = null;
                lock (m_WaitTaskList)
                {
                    if (m_WaitTaskList.Count > 0)
                    {
                        task = m_WaitTaskList.Dequeue();
                    }
                    // The worker clears its own field and exits when the queue is empty, so the
                    // next SendTask starts a fresh thread.
                    if (task == null) { m_DecompressThread = null; return; }
                }

                CommonStateCode stateCode = CommonStateCode.eOK;
                // A checksum failure skips unpacking; tasks that are not zips finish with eOK
                // after the check.
                if (!CrcVerifyOp(task))
                {
                    stateCode = CommonStateCode.eCRCError;
                }
                else
                {
                    if (task.IsZip() && !unpack(task))
                    {
                        stateCode = CommonStateCode.eUncompressError;
                    }
                }

                lock (m_FinishTaskList)
                {
                    m_FinishTaskList.Enqueue(new FinishTask(task, stateCode));
                }
            }
        }

        public void SendTask(IDecompressTask task)
        {
            lock (m_WaitTaskList)
            {
                // The task is queued before the start check, so either the running worker or a new
                // one picks it up.
                m_WaitTaskList.Enqueue(task);
            }
            StartDecompressThead();
        }

        private bool unpack(IDecompressTask task)
        {
            // Passing true turns on UNZIP_PROGRESS messages for this archive.
            Decompress dcp = new Decompress(true);
            return dcp.UnZip(task.getZipFileName(), task.getDestFoldName(), task.getMemoryStream());
        }

        private bool CrcVerifyOp(IDecompressTask task)
        {
            string crc = task.getFileCRC();
            // A null expected value skips verification; an error while hashing, such as an
            // unreadable file, counts as a mismatch.
            if (crc == null)
                return true;
            string hash;
            try
            {
                hash = CrcVerify.Instance().GenHash(task.getZipFileName());
            }
            catch (System.Exception)
            {
                return false;
            }
            // The expected value must equal GenHash's lowercase hex MD5 of the zip file, so a
            // value written in capitals does not match.
            if (crc.CompareTo(hash) == 0)
                return true;
            return false;
        }

        private Queue<FinishTask> m_FinishTaskList;
        private Queue<IDecompressTask> m_WaitTaskList;
        private Thread m_DecompressThread = null;
    }
}
