/*
 * Streams a UnityWebRequest's body straight into a file rather than memory, counting bytes and
 * feeding a CRC32 as chunks arrive. The caller opens the file with OpenFileStream before data
 * arrives. After the request ends, the caller calls Close, which closes the file and runs
 * OnValidate; error then holds the first failure found, or null. Abort stops writing, deletes the
 * partial file and sets an error. The nested ByteArrayPool keeps receive buffers in stacks keyed
 * by length and releases idle ones over time in ShrinkTick.
 */
using ICSharpCode.SharpZipLib.Checksums;
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.Networking;

namespace UpdateSystem
{
    public class ToFileDownloadHandler : DownloadHandlerScript
    {
        static Dictionary<int, Stack<byte[]>> s_ByteArrayPool = new Dictionary<int, Stack<byte[]>>();

        long m_Received = 0;
        string m_FilePath;
        FileStream m_FileStream;

        bool m_Aborted = false;

        string m_Error;

        Crc32 m_Crc32Checksum;
        long m_Crc32Value;

        public static bool s_SupportCRC = true;

        bool m_IsCompleteContent;

        public long expected
        {
            get { return m_Expected; }
        }

        public long received
        {
            get { return m_Received; }
        }

        /// <summary>
        /// -1 means the size is unknown; GetProgress then reports 0.
        /// </summary>
        long m_Expected = -1;

        public string error
        {
            get { return m_Error; }
        }

        public ToFileDownloadHandler(byte[] buffer, string filepath, long expected, long crc) : base(buffer)
        {
            m_FilePath = filepath;
            m_Expected = expected;
            // With s_SupportCRC off, or an expected CRC of 0, no checker is made and OnValidate
            // skips the CRC step.
            if (s_SupportCRC)
            {
                if (crc != 0)
                    m_Crc32Checksum = new Crc32();
                m_Crc32Value = crc;
            }
        }

        public bool OpenFileStream()
        {
            try
            {
                // Create truncates any file already at the path.
                m_FileStream = new FileStream(m_FilePath, FileMode.Create, FileAccess.Write);
            }
            catch (Exception e)
            {
                m_Error = e.Message;
            }

            // True when the file is open; on failure the exception message becomes the handler's
            // error.
            return string.IsNullOrEmpty(m_Error);
        }

        public void CloseFileStream()
        {
            if (m_FileStream != null)
            {
                m_FileStream.Close();
            }

            m_FileStream = null;
        }

        protected override byte[] GetData()
        {
            // Data goes to the file, so nothing is kept in memory to return.
            return null;
        }

        /// <summary>
        /// Returning false tells UnityWebRequest to stop receiving. That happens for an empty
        /// chunk, after Abort, before OpenFileStream, or once an error is set.
        /// </summary>
        protected override bool ReceiveData(byte[] data, int dataLength)
        {
            if (data == null || data.Length < 1)
            {
                return false;
            }

            if (m_Aborted || m_FileStream == null)
                return false;

            if (!string.IsNullOrEmpty(m_Error))
                return false;

            // Count and CRC use only dataLength bytes, because the buffer handed in can be larger
            // than the chunk.
            m_Received += dataLength;

            m_FileStream.Write(data, 0, dataLength);

            if (m_Crc32Checksum != null)
            {
                m_Crc32Checksum.Update(data, 0, dataLength);
            }

            return true;
        }

        protected override float GetProgress()
        {
            if (m_Expected < 0) return 0;

            // For example, 300 KB received of an expected 1200 KB gives 0.25.
            return (float) m_Received / (float) m_Expected;
        }

        protected override void CompleteContent()
        {
            m_IsCompleteContent = true;
        }

        public void Close(string url)
        {
            CloseFileStream();
            OnValidate(url);
        }

        /// <summary>
        /// Checks in order and stops at the first failure, keeping any earlier error. Received size
        /// must equal expected, CompleteContent must have been called, and the CRC must match.
        /// Because the size must match exactly, an expected size of -1 fails here.
        /// </summary>
        public void OnValidate(string url)
        {
            if (!string.IsNullOrEmpty(m_Error))
            {
                return;
            }

            if (m_Expected != m_Received)
            {
                m_Error = string.Format("[TFDL]: wrong filesize {0} expected {1} got {2}", m_FilePath, m_Expected, m_Received);
                return;
            }

            if (!m_IsCompleteContent)
            {
                m_Error = "[TFDL]: CompleteContent " + url;
                return;
            }

            if (m_Crc32Checksum != null)
            {
                if (m_Crc32Checksum.Value != m_Crc32Value)
                {
                    m_Error = string.Format("[TFDL]: crc error expected {0} got {1}", m_Crc32Value, m_Crc32Checksum.Value);
                }
            }
        }

        protected override void ReceiveContentLength(int contentLength)
        {
            // A mismatch is only logged; the size check in OnValidate is what fails the download.
            if (m_Expected != contentLength)
            {
                Debug.LogErrorFormat("[TFDL] remote contentLength size error {0} expected {1} got {2}",
                    m_FilePath, m_Expected, contentLength);
            }
        }

        public void Abort()
        {
            m_Aborted = true;
            CloseFileStream();
            if (File.Exists(m_FilePath))
            {
                File.Delete(m_FilePath);
            }

            // Set last, so it replaces any earlier error.
            m_Error = string.Format("[TFDL] {0} aborted", m_FilePath);
        }

        public class ByteArrayPool
        {
            public class ByteArrayStack : Stack<byte[]>
            {
                public float lastUseTime = 0;
            }

            public static Dictionary<int, ByteArrayStack> byteArrayPool
            {
                get { return s_ByteArrayPool; }
            }

            public const float shrinkTimeout = 33.0f;
            static readonly Dictionary<int, ByteArrayStack> s_ByteArrayPool = new Dictionary<int, ByteArrayStack>();
            const float s_ShrinkTickTimeInterval = 1.0f; // sec
            static float s_ShrinkTickTimePass = 0;

            /// <summary>
            /// Bytes held in the free stacks; buffers handed out by Alloc are not counted.
            /// </summary>
            public static long memorySizeInByte { get; private set; }
            public const long poolMaxSizeInByte = 8 * 1024 * 1024; // 8 MB
            public const long shrinkPerByte = 4 * 1024 * 1024; // 4 MB
            const int preallocatedBufferSize0 = 64 * 1024; // 64KB
            const int preallocatedBufferSize1 = 256 * 1024; // 256 KB
            const int preallocatedBufferSize2 = 1 * 1024 * 1024; // 1MB
            const int preallocatedBufferSize3 = 4 * 1024 * 1024; // 4MB

            /// <summary>
            /// Maps a file size to one of the fixed bucket sizes, so a buffer's length later
            /// matches a stack key. Files under 256 KB get 64 KB, and files of 4 MB or more get 4
            /// MB.
            /// </summary>
            public static int GetPreallocatedBufferSize(long fileSize)
            {
                if (fileSize < preallocatedBufferSize1)
                {
                    return preallocatedBufferSize0;
                }
                else if (fileSize < preallocatedBufferSize2)
                {
                    return preallocatedBufferSize2;
                }
                else if (fileSize < shrinkPerByte)
                {
                    return preallocatedBufferSize2;
                }
                return preallocatedBufferSize3;
            }

            public static byte[] Alloc(long bufferSize)
            {
                var preallocatedBufferSize = GetPreallocatedBufferSize(bufferSize);
                return AllocChunk(preallocatedBufferSize);
            }

            protected static byte[] AllocChunk(int preallocatedBufferSize)
            {
                ByteArrayStack stack = null;
                byte[] buffer = null;
                // A stack is created the first time a size is requested. Its use time is refreshed
                // on every allocation, which resets its idle timer in ShrinkTick.
                if (!s_ByteArrayPool.TryGetValue(preallocatedBufferSize, out stack))
                {
                    stack = new ByteArrayStack();
                    s_ByteArrayPool.Add(preallocatedBufferSize, stack);
                }

                stack.lastUseTime = Time.realtimeSinceStartup;
                if (stack.Count > 0)
                {
                    buffer = stack.Pop();
                    memorySizeInByte -= buffer.Length;
                    // Reused buffers are zeroed before they are handed out.
                    Array.Clear(buffer, 0, buffer.Length);
                }
                else
                {
                    buffer = new byte[preallocatedBufferSize];
                }

                return buffer;
            }

            public static void Free(byte[] bytes)
            {
                // Once the pool holds more than 8 MB the buffer is not kept. The check comes
                // before adding, so the total can end one buffer above the limit.
                if (memorySizeInByte > poolMaxSizeInByte)
                {
                    return;
                }

                ByteArrayStack stack = null;
                int length = bytes.Length;
                // Keyed by the buffer's own length; for buffers from Alloc this is one of the
                // bucket sizes.
                if (!s_ByteArrayPool.TryGetValue(length, out stack))
                {
                    stack = new ByteArrayStack();
                    s_ByteArrayPool.Add(length, stack);
                }

                stack.Push(bytes);
                memorySizeInByte += length;
            }

            /// <summary>
            /// Meant to be called each frame. At most once a second, each non-empty stack idle
            /// longer than its timeout gives up one buffer. The timeout is 132 MB divided by the
            /// stack's total bytes, capped at 33 s. Four 4 MB buffers give 132 / 16 = 8.25 s; four
            /// 64 KB buffers give 528 s, capped to 33 s.
            /// </summary>
            public static void ShrinkTick()
            {
                if (memorySizeInByte == 0)
                {
                    return;
                }

                s_ShrinkTickTimePass += Time.deltaTime;
                if (s_ShrinkTickTimePass < s_ShrinkTickTimeInterval)
                {
                    return;
                }

                s_ShrinkTickTimePass = 0;
                float timeout = 132 * 1024 * 1024f; // 132MB
                foreach (var kvp in s_ByteArrayPool)
                {
                    if (kvp.Value.Count == 0)
                    {
                        continue;
                    }

                    var dynamicTimeout = Mathf.Min((float) timeout / (kvp.Key * kvp.Value.Count), shrinkTimeout);
                    if (Time.realtimeSinceStartup - kvp.Value.lastUseTime > dynamicTimeout)
                    {
                        kvp.Value.Pop();
                        memorySizeInByte -= kvp.Key;
                    }
                }
            }

            public static void Clear()
            {
                s_ByteArrayPool.Clear();
            }
        }
    }
}
