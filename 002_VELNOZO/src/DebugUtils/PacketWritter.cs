/*
 * Builds one outgoing frame at a time in the inherited buffer: a '#dbg' magic, a four-byte payload
 * length, a type byte and a four-byte id, followed by the payload. Each Write starts again at
 * offset 0, so the previous frame is overwritten.
 */
using System;
using System.Text;
using System.IO;
using UnityEngine;

namespace DebugUtils
{
    public class PacketWritter : PacketIO
    {
        /// <summary>
        /// Shared by all writers and pre-incremented, so the first frame has id 1.
        /// </summary>
        private static int s_PacketGUID = 0;

        public void Write(string stringData)
        {
            byte[] byteData = System.Text.Encoding.UTF8.GetBytes(stringData);
            Write(byteData, PacketType.String);
        }
        private void WriteHeader(int byteData_Length, PacketType type)
        {
            // The requested room includes the previous frame's size, so the buffer can grow by
            // more than this frame needs.
            CheckResizeBuffer(byteData_Length);
            m_Buffer[0] = (byte)'#';
            m_Buffer[1] = (byte)'d';
            m_Buffer[2] = (byte)'b';
            m_Buffer[3] = (byte)'g';
            byte[] h_length = BitConverter.GetBytes(byteData_Length);
            m_Buffer[4] = h_length[0];
            m_Buffer[5] = h_length[1];
            m_Buffer[6] = h_length[2];
            m_Buffer[7] = h_length[3];
            m_Buffer[8] = (byte)type;
            byte[] h_mPacketGUID = BitConverter.GetBytes(++s_PacketGUID);
            m_Buffer[9] = h_mPacketGUID[0];
            m_Buffer[10] = h_mPacketGUID[1];
            m_Buffer[11] = h_mPacketGUID[2];
            m_Buffer[12] = h_mPacketGUID[3];
        }

        public void Write(byte[] byteData, PacketType type)
        {
            WriteHeader(byteData.Length, type);
            Array.Copy(byteData, 0, m_Buffer, headerSize, byteData.Length);
            m_BufferDataSize = headerSize + byteData.Length;
        }

        public void WriteFile(string fileName)
        {
            byte[] file = File.ReadAllBytes(fileName);
            // The header length counts the file, the name and the name's two-byte length. A 5-byte
            // name and a 100-byte file give 107, and a 120-byte frame.
            int addHeadSize = System.Text.Encoding.UTF8.GetByteCount(fileName) + sizeof(ushort);
            WriteHeader(file.Length + addHeadSize, PacketType.File);
            int HSize = headerSize;
            byte[] short_filenameLenth = BitConverter.GetBytes((ushort)System.Text.Encoding.UTF8.GetByteCount(fileName));
            m_Buffer[HSize] = short_filenameLenth[0];
            m_Buffer[HSize + 1] = short_filenameLenth[1];
            HSize += 2;
            // Packet.WriteFile reads back this same layout of name length, name and contents.
            byte[] file_Name = System.Text.Encoding.UTF8.GetBytes(fileName);
            Array.Copy(file_Name, 0, m_Buffer, HSize, file_Name.Length);
            HSize += file_Name.Length;
            Array.Copy(file, 0, m_Buffer, HSize, file.Length);
            m_BufferDataSize = HSize + file.Length;
        }
    }
}
