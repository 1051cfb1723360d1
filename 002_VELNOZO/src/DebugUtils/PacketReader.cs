/*
 * Reassembles framed packets from a stream of received chunks. It keeps any partial frame in the
 * inherited buffer between calls and hands each complete packet, taken from PacketPool, to a
 * callback.
 */
using System;
using System.Text;

namespace DebugUtils
{
	public class PacketReader : PacketIO
	{
        public Action<string> logCallback;
        public Action<string> errorLogCallback;

        public void Read(byte[] recv, Action<Packet> recvPacketCallback)
        {
            Read(recv, recv.Length, recvPacketCallback);
        }

        public void Read(byte[] recv, int recvSize, Action<Packet> recvPacketCallback)
        {
            if((object)logCallback != null)
            {
                logCallback(string.Format("recv {0} buffer {1} begin", recvSize, m_BufferDataSize));
            }
            CheckResizeBuffer(recvSize);
            Append(recv, recvSize);
            int read = 0;   //读检测偏移指针
            while (read < m_BufferDataSize)
            {
                //a packet requires at least 13 bytes: header(#dbg) + length(sizeof(int)) + type(sizeof(byte)) + mPacketGUID(sizeof(int))
                if (read + headerSize > m_BufferDataSize)
                {
                    ShiftBuffer(read);
                    break;
                }

                // A wrong magic at a frame start means the stream is out of sync, so everything
                // buffered is dropped and reading resumes with the next chunk.
                if (m_Buffer[read] != '#' || m_Buffer[read + 1] != 'd' || m_Buffer[read + 2] != 'b' || m_Buffer[read + 3] != 'g')
                {
                    Array.Clear(m_Buffer, 0, m_BufferDataSize);
                    read = m_BufferDataSize;
                    if((object)errorLogCallback != null)
                    {
                        errorLogCallback("panic drop buffer");
                    }
                    break;
                }

                int length = BitConverter.ToInt32(m_Buffer, read + 4);
                // An incomplete frame is moved to the front of the buffer and waits for more data.
                if (read + headerSize + length > m_BufferDataSize)
                {
                    ShiftBuffer(read);
                    break;
                }

                PacketType type = (PacketType)m_Buffer[read + 8];
                int id = BitConverter.ToInt32(m_Buffer, read + 9);

                int headSize = read + headerSize;
                Packet p = PacketPool.Create(id);
                p.type = type;

                // String payloads are decoded as UTF-8; any other type is copied into the packet's
                // byte buffer.
                if (type == PacketType.String)
                {
                    p.SetData(Encoding.UTF8.GetString(m_Buffer, headSize, length));
                }
                else
                {
                    p.SetData(m_Buffer, headSize, length);
                }
                read = headSize + length;
                // The callback runs synchronously on the caller's thread, once per complete frame.
                recvPacketCallback(p);
            }
            // Drops the consumed bytes. A 20-byte buffer holding one frame of 13+5 bytes gives
            // read 18, the last 2 bytes shifted to the front, and a count of 2.
            m_BufferDataSize -= read;
            if ((object)logCallback != null)
            {
                logCallback(string.Format("recv {0} buffer {1} end", recvSize, m_BufferDataSize));
            }
        }
	}
}
