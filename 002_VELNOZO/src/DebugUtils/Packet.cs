/*
 * A pooled received message holding a type, an id and either decoded text or a reusable byte
 * buffer. File packets carry a ushort name length, the UTF-8 name and then the file bytes.
 * WriteFile unpacks these onto disk after confining the path to an optional root directory.
 */
using System;
using System.IO;
using System.Net.Sockets;
using UnityEngine;
using ConfigData;
using System.Text;

namespace DebugUtils
{
    //type of packet
    public enum PacketType
    {
        None = 0,
        String = 1,
        File = 2
    }

    public class Packet
    {
        public PacketType type;
        public int id;
        byte[] m_ByteData;
        int m_ByteDataSize;
        string m_StringData;

        public int byteDataLength
        {
            get
            {
                return m_ByteDataSize;
            }
        }
        public string stringData
        {
            get
            {
                return m_StringData;
            }
        }
        /// <summary>
        /// Clears only the used part of the byte buffer and keeps the array so a pooled packet can
        /// reuse it.
        /// </summary>
        public void Reset()
        {
            type = PacketType.None;
            id = 0;
            m_StringData = null;
            if (m_ByteData != null)
            {
                Array.Clear(m_ByteData, 0, m_ByteDataSize);
                m_ByteDataSize = 0;
            }
        }

        public void SetData(string stringData)
        {
            m_StringData = stringData;
        }

        /// <summary>
        /// Reuses the existing array when it is large enough; otherwise it allocates 2n+1 bytes, so
        /// a 30-byte payload into a 10-byte buffer yields 61. Old contents are not kept because the
        /// copy writes from index 0.
        /// </summary>
        public void SetData(byte[] sourceByteArray, int sourceIndex, int sourceSize)
        {
            if (m_ByteData == null)
            {
                m_ByteData = new byte[sourceSize];
            }
            else
            {
                CheckResizeBuffer(sourceSize);
            }

            Array.Copy(sourceByteArray, sourceIndex, m_ByteData, 0, sourceSize);
            m_ByteDataSize = sourceSize;
        }

        protected void CheckResizeBuffer(int inputDataSize)
        {
            int new_buff_size = inputDataSize;
            if (new_buff_size > m_ByteData.Length)
            {
                int associated_size = new_buff_size * 2 + 1;
                m_ByteData = new byte[associated_size];
            }
        }

        public static System.Action<string> onBeforeWriteFileCallback;
        public string WriteFile(string rootPath = null, string postfix = null)
        {
            // Rejects data too short for the two-byte name length, and data whose stated name
            // length runs past the end.
            if (m_ByteData == null || m_ByteDataSize < sizeof(ushort))
                throw new InvalidDataException("file packet too short");
            ushort filenameLength = BitConverter.ToUInt16(m_ByteData, 0);
            if (filenameLength > m_ByteDataSize - sizeof(ushort))
                throw new InvalidDataException("file packet name length out of range");
            string fileName = System.Text.Encoding.UTF8.GetString(m_ByteData, 2, filenameLength);
            if (null != rootPath)
                fileName = System.IO.Path.Combine(rootPath, fileName);
            if (null != postfix)
                fileName += postfix;
            // Checked after the postfix is appended, so the final path is the one that must stay
            // inside the root.
            if (null != rootPath && !IsInsideRoot(rootPath, fileName))
                throw new UnauthorizedAccessException("file path outside of root path: " + fileName);
            int headSize = sizeof(ushort) + filenameLength;
            if(null != onBeforeWriteFileCallback)
            {
                onBeforeWriteFileCallback(fileName);
            }
            // FileMode.Create replaces an existing file; the callback above has already run with
            // the final path.
            using (FileStream f = new FileStream(fileName, FileMode.Create))
            {
                f.Write(m_ByteData, headSize, m_ByteDataSize - headSize);
            }
            return fileName;
        }

        private static bool IsInsideRoot(string rootPath, string path)
        {
            // An empty root means the current directory. A trailing separator is added so a
            // sibling such as root2 does not pass as inside root, and both paths are resolved
            // before the ordinal prefix comparison.
            string root = Path.GetFullPath(rootPath.Length == 0 ? Directory.GetCurrentDirectory() : rootPath);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()) && !root.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
                root += Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path);
            return full.StartsWith(root, StringComparison.Ordinal);
        }
    }
}
