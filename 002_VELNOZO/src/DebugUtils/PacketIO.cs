/*
 * The base for PacketReader and PacketWritter: a growable byte buffer with a count of valid bytes
 * and a fixed 13-byte frame header size.
 */
using System;


namespace DebugUtils
{
    public class PacketIO
    {
        protected int m_BufferDataSize = 0;
        protected const int headerSize = 13;    //headerLabel(4) + byteData_Length(sizeof(int)) + type(sizeof(byte)) + mPacketGUID(sizeof(int))

        protected byte[] m_Buffer = new byte[headerSize];

        public byte[] buffer { get { return m_Buffer; } }
        public int dataSize { get { return m_BufferDataSize; } }

        protected void CheckResizeBuffer(int inputDataSize)
        {
            // Grows to twice the needed size plus one and keeps the existing bytes. With a 13-byte
            // buffer, 0 valid bytes and 100 incoming, 113 is needed and 227 is allocated.
            int new_buff_size = m_BufferDataSize + headerSize + inputDataSize;
            if (new_buff_size > m_Buffer.Length)
            {
                int associated_size = new_buff_size * 2 + 1;
                byte[] new_buff = new byte[associated_size];
                Array.Copy(m_Buffer, new_buff, m_Buffer.Length);
                m_Buffer = new_buff;
            }
        }

        /// <summary>
        /// Moves the bytes after read to the front but leaves m_BufferDataSize unchanged; the
        /// caller subtracts read afterwards.
        /// </summary>
        protected void ShiftBuffer(int read)
        {
            if (read <= 0)
                return;

            int size = m_BufferDataSize - read;
            for (int index = 0; index < size; index++)
            {
                m_Buffer[index] = m_Buffer[index + read];
            }
        }

        /// <summary>
        /// Relies on CheckResizeBuffer having already made room.
        /// </summary>
        protected void Append(byte[] recv, int recvSize)
        {
            Array.Copy(recv, 0, m_Buffer, m_BufferDataSize, recvSize);
            m_BufferDataSize += recvSize;
        }
    }
}
