/*
 * Serializes and parses a packet made of a 12-byte header followed by a body, both held in one
 * growable byte array. m_DataPtr is a position inside the body, and Tell adds the header length to
 * turn it into an array index, so each typed Write and Read works at HEADER_LENGTH + m_DataPtr and
 * then moves the pointer. Writes succeed only in write mode and grow the array through CanWrite
 * and _EnlargeDataSize. A refused write clears IsValid instead of throwing, while a read that
 * would pass the end of the body throws. Header fields are filled separately by the WriteXInHead
 * helpers, which ignore the pointer.
 */
using System;
using UnityEngine;

namespace NetWorkUnit
{
    /// <summary>
    /// 流通讯封包类，默认是读模式
    /// </summary>
    public class NetBitStream
    {
        // 包头的长度
        internal const int HEADER_LENGTH = 12;
        // 包长度（偏移:相对于包头偏移）
        internal const int DATALEN_OFFSET = 4;
        // 数据完整性（包头偏移）
        internal const int DATASUM_OFFSET = 8;
        // 包头长度所占空间 + Tag 的长度所占空间
        internal const int HDRSUM_OFFSET = 10;
        // Package默认Buffer 长度
        internal const int DEFAULT_PACKET_SIZE = 64;
        // 数据包最大长度,包头+包体
        internal const int MAX_PACKET_LENGTH = 32780;


        // 包标签的位置（包头偏移）
        internal const int TAG_OFFSET = 0;
        // 加密算法分段大小
        internal const int ENCODE_PART_SIZE = 4;

        // 各种类型长度
        internal const int BYTE_LEN = 1;
        /// <summary>
        /// Widths in bytes by which each typed Write and Read moves the pointer.
        /// </summary>
        internal const int INT32_LEN = 4;
        internal const int INT64_LEN = 8;
        internal const int SHORT16_LEN = 2;
        internal const int FLOAT_LEN = 4;
        internal const int DOUBLE_LEN = 8;

        // 判断是写入模式还是读取模式
        protected bool m_IsWrite;


        ///实际Packer下标
        protected int m_DataPtr;
        /// <summary>
        /// Number of body bytes written or received. The body ends at array index HEADER_LENGTH +
        /// m_DataLength, and reads may not pass that index.
        /// </summary>
        protected int m_DataLength;

        /// 存储数据的字节数组
        protected byte[] m_DataBytes;

        /// 数据是否成功,用于以后扩展错误判断
        protected bool m_IsValid = true;

        /// <summary>
        /// 数据是否成功,用于以后扩展错误判断
        /// </summary>
        public bool IsValid
        {
            // Stays true until a write is refused for wrong mode or lack of room; later successful
            // writes do not restore it, and only Reset does.
            get { return m_IsValid; }
        }

        // 外部只读
        protected byte[] BYTES
        {
            // Returns the live backing array, including the header and any unused capacity, not a
            // copy.
            get { return m_DataBytes; }
        }

        /// <summary>
        /// 字节数组的字节下标
        /// </summary>
        internal int BytePtr
        {
            get { return HEADER_LENGTH + m_DataPtr; }
        }


        /// <summary>
        /// 有效数据的长度
        /// </summary>
        internal int DataLength
        {
            get { return m_DataLength; }
        }

        public bool ReadAll()
        {
            // True when the pointer sits at the end of the body, meaning every body byte has been
            // consumed.
            return TellSize == PackageLength;
        }



        /// <summary>
        /// 整包数据的长度
        /// </summary>
        public virtual int PackageLength
        {
            get { return HEADER_LENGTH + m_DataLength; }
        }

        /// <summary>
        /// 当前操作到的数据的总长度
        /// </summary>
        public int TellSize
        {
            get { return HEADER_LENGTH + m_DataPtr; }
        }


        /// <summary>
        /// 原始数据长度（预估长度）
        /// </summary>
        protected int ByteLength
        {
            // Capacity of the backing array. It can exceed PackageLength, and CanWrite compares
            // needed room against it.
            get { return m_DataBytes.Length; }
        }


        
        /// <summary>
        /// Starts in read mode and leaves m_DataBytes unallocated; a derived type must supply the
        /// array, which NetPacket does by calling InitBuffer.
        /// </summary>
        protected NetBitStream ()
        {
            m_IsWrite = false;
        }



        /**
         * @brief Seek同SEP_FILE中的seek函数
         */
        public void Seek(NetBitStreamWhere where, int offset)
        {
            switch (where)
            {
                case NetBitStreamWhere.SEEK_SET:
                    m_DataPtr = offset;
                    break;
                case NetBitStreamWhere.SEEK_CUR:
                    m_DataPtr += offset;
                    break;
                case NetBitStreamWhere.SEEK_END:
                    m_DataPtr = m_DataLength + offset;
                    break;
            }

            // The result is clamped to 0..m_DataLength. With a 10-byte body, SEEK_END -4 gives 6,
            // while SEEK_CUR +20 from 0 stops at 10.
            m_DataPtr = Math.Min(Math.Max(m_DataPtr, 0), m_DataLength);
        }


        protected virtual int Tell()
        {
            return HEADER_LENGTH + m_DataPtr;
        }

        /// <summary>
        /// Each write makes the current position the new end of the body, so seeking back and
        /// writing drops anything after the written bytes from DataLength.
        /// </summary>
        protected void AdvanceWriteOffset(int offset)
        {
            m_DataPtr += offset;
            m_DataLength = m_DataPtr;
        }

        /// <summary>
        /// Reads only move the pointer; the body length stays as set by the writer or by UnPacket.
        /// </summary>
        protected void AdvanceReadOffset(int offset)
        {
            m_DataPtr += offset;
        }

        /// <summary>
        /// Allocates a fresh 64-byte array, which holds the header plus 52 body bytes before
        /// CanWrite has to grow it.
        /// </summary>
        protected void InitBuffer()
        {
            m_DataPtr = 0;
            m_DataLength = 0;
            m_DataBytes = new byte[DEFAULT_PACKET_SIZE];
        }

        /// <summary>
        /// The header writers store a value at an absolute array index. They check neither mode nor
        /// capacity and move neither the pointer nor the body length.
        /// </summary>
        protected void WriteUShortInHead(ushort number, int index)
        {
            FastBitConverter.GetBytes(m_DataBytes, index, number);
        }

        protected void WriteIntInHead(int number, int index)
        {
            FastBitConverter.GetBytes(m_DataBytes, index, number);
        }

        /**
         * @brief 写入signed char
         */
        public void WriteSByte(SByte bt)
        {
            WriteByte((byte)bt);
        }

        /**
         * @brief 写入unsigned char
         */
        public void WriteByte(Byte bt)
        {
            // A refused write leaves the array, the pointer and the body length untouched.
            if (CanWrite(BYTE_LEN))
            {
                m_DataBytes[Tell()] = bt;
                AdvanceWriteOffset(BYTE_LEN);
            }
            else
            {
                m_IsValid = false;
            }
        }

        public void WriteBool(bool flag)
        {
            if (CanWrite(BYTE_LEN))
            {
                // Stored as one byte, 1 for true and 0 for false; ReadBool treats any nonzero byte
                // as true.
                byte b = 1;
                if (!flag)
                {
                    b = 0;
                }
                m_DataBytes[Tell()] = b;
                AdvanceWriteOffset(BYTE_LEN);
            }
            else
            {
                m_IsValid = false;
            }
        }

        /**
         * @brief 写入32位整数
         */
        public void WriteInt(int number)
        {
            if (CanWrite(INT32_LEN))
            {
                FastBitConverter.GetBytes(m_DataBytes, Tell(), number);
                AdvanceWriteOffset(INT32_LEN);
            }
            else
            {
                m_IsValid = false;
            }
        }

        /**
         * @brief 写入32位整数
         */
        public void WriteUInt(UInt32 number)
        {
            if (CanWrite(INT32_LEN))
            {
                FastBitConverter.GetBytes(m_DataBytes, Tell(), number);
                AdvanceWriteOffset(INT32_LEN);
            }
            else
            {
                m_IsValid = false;
            }
        }

        /**
         * @brief 写入浮点数 (the counterpart of ReadFloat)
         */
        public void WriteFloat(float number)
        {
            if (CanWrite(FLOAT_LEN))
            {
                FastBitConverter.GetBytes(m_DataBytes, Tell(), number);
                AdvanceWriteOffset(FLOAT_LEN);
            }
            else
            {
                m_IsValid = false;
            }
        }

        /**
         * @brief 写入64位整数,存储连接ID
         */
        public void WriteInt64(string number)
        {
            // The text is parsed as base 16, so "ff" writes 255; text that is not hex makes
            // Convert throw instead of marking the stream invalid.
            WriteInt64(Convert.ToInt64(number, 16));
        }



        public void WriteInt64(long number)
        {
            // 直接赋值了，没有调用int合并
            if (CanWrite(INT64_LEN))
            {
                FastBitConverter.GetBytes(m_DataBytes, Tell(), number);
                AdvanceWriteOffset(INT64_LEN);
            }
            else
            {
                m_IsValid = false;
            }
        }

        public void WriteUInt64(string number)
        {
            WriteUInt64(Convert.ToUInt64(number, 16));
        }

        public void WriteUInt64(UInt64 number)
        {
            if (CanWrite(INT64_LEN))
            {
                FastBitConverter.GetBytes(m_DataBytes, Tell(), number);
                AdvanceWriteOffset(INT64_LEN);
            }
            else
            {
                m_IsValid = false;
            }
        }

        /**
         * @brief 写入16位整数
         */
        public void WriteShort(Int16 number)
        {
            if (CanWrite(SHORT16_LEN))
            {
                FastBitConverter.GetBytes(m_DataBytes, Tell(), number);
                AdvanceWriteOffset(SHORT16_LEN);
            }
            else
            {
                m_IsValid = false;
            }
        }

        /**
         * @brief 写入16位无符号整数
         */
        public void WriteUShort(UInt16 number)
        {
            if (CanWrite(SHORT16_LEN))
            {
                FastBitConverter.GetBytes(m_DataBytes, Tell(), number);
                AdvanceWriteOffset(SHORT16_LEN);
            }
            else
            {
                m_IsValid = false;
            }
        }

        /**
        * @brief 写入字符串，UTF-8
        */
        public virtual void WriteString(string str)
        {
            if (str == null)
            {
                str = "";
            }
            // The layout is a 4-byte byte count, then the UTF-8 bytes, then one zero byte that the
            // count does not include; "ab" takes 4 + 2 + 1 = 7 bytes.
            int nByteCount = System.Text.Encoding.UTF8.GetByteCount(str);
            WriteInt(nByteCount);
            // The count has already been written by this point, and this check covers only the
            // text bytes plus the trailing zero.
            if (CanWrite(nByteCount + 1))
            {
                // Encodes directly into the backing array at Tell(); CanWrite has already grown
                // the array so that nByteCount bytes fit.
                System.Text.Encoding.UTF8.GetBytes(str, 0, str.Length, m_DataBytes, Tell());
                AdvanceWriteOffset(nByteCount);
                WriteByte(0);
            }
            else
            {
                m_IsValid = false;
            }
        }

        /**
         * 读取signed char
         */
        public SByte ReadSByte()
        {
            // ReadAssert throws before any byte is touched when the body has no byte left.
            ReadAssert(BYTE_LEN);
            SByte bt = (SByte)(m_DataBytes[Tell()]);
            AdvanceReadOffset(BYTE_LEN);
            return bt;
        }

        /**
         * 读取unsigned char
         */
        public Byte ReadByte()
        {
            ReadAssert(BYTE_LEN);
            byte bt = m_DataBytes[Tell()];
            AdvanceReadOffset(BYTE_LEN);
            return bt;
        }

        public bool ReadBool()
        {
            bool returnValue = false;
            ReadAssert(BYTE_LEN);
            byte bt = m_DataBytes[Tell()];
            if (bt != 0)
            {
                returnValue = true;
            }
            AdvanceReadOffset(BYTE_LEN);
            return returnValue;
        }

        /**
         * 读取32位整数
         */
        public int ReadInt()
        {
            int number = 0;
            ReadAssert(INT32_LEN);
            // Values are read with BitConverter, in machine byte order, at array index Tell().
            number = System.BitConverter.ToInt32(m_DataBytes, Tell());
            AdvanceReadOffset(INT32_LEN);
            return number;
        }

        /**
         * 读取无符号32位整数
         */
        public UInt32 ReadUInt()
        {
            UInt32 number = 0;
            ReadAssert(INT32_LEN);
            number = System.BitConverter.ToUInt32(m_DataBytes, Tell());
            AdvanceReadOffset(INT32_LEN);
            return number;
        }

        /**
         * 读取16位整数
         */
        public Int16 ReadShort()
        {
            Int16 number = 0;
            ReadAssert(SHORT16_LEN);

            number = System.BitConverter.ToInt16(m_DataBytes, Tell());

            AdvanceReadOffset(SHORT16_LEN);
            return number;
        }

        /**
         * 读取无符号16位整数
         */
        public UInt16 ReadUShort()
        {
            ReadAssert(SHORT16_LEN);
            UInt16 number = 0;

            number = System.BitConverter.ToUInt16(m_DataBytes, Tell());

            AdvanceReadOffset(SHORT16_LEN);
            return number;
        }

        /**
         * 读取浮点数
         */
        public float ReadFloat()
        {
            float number = 0f;
            ReadAssert(FLOAT_LEN);
            number = System.BitConverter.ToSingle(m_DataBytes, Tell());
            AdvanceReadOffset(FLOAT_LEN);
            return number;
        }

        /**
        * 读取64位整数
        */
        public Int64 ReadInt64()
        {
            long number = 0;
            ReadAssert(INT64_LEN);
            number = System.BitConverter.ToInt64(m_DataBytes, Tell());
            AdvanceReadOffset(INT64_LEN);
            return number;
        }

        /**
        * 读取无符号64位整数
        */
        public UInt64 ReadUInt64()
        {
            UInt64 number = 0;
            ReadAssert(INT64_LEN);
            number = System.BitConverter.ToUInt64(m_DataBytes, Tell());
            AdvanceReadOffset(INT64_LEN);
            return number;
        }

        public string ReadInt64AsString()
        {
            long number = 0;
            ReadAssert(INT64_LEN);
            number = System.BitConverter.ToInt64(m_DataBytes, Tell());
            AdvanceReadOffset(INT64_LEN);
            // Formats as lowercase hex without leading zeros, the same base-16 text that
            // WriteInt64(string) accepts: 255 becomes "ff".
            return number.ToString("x");
        }

        public string ReadUInt64AsString()
        {
            UInt64 number = 0;
            ReadAssert(INT64_LEN);
            number = System.BitConverter.ToUInt64(m_DataBytes, Tell());
            AdvanceReadOffset(INT64_LEN);
            return number.ToString("x");
        }

        /**
         * 读取字符串，UTF-8
         */
        public virtual string ReadString()
        {
            string str = "";
            int nByteCount = ReadInt();
            // An empty string still carries its zero terminator, so one byte is skipped to stay
            // aligned with the next field.
            if (nByteCount == 0)
            {
                AdvanceReadOffset(1);
                return str;
            }
            ReadAssert(nByteCount);
            str = System.Text.Encoding.UTF8.GetString(m_DataBytes, Tell(), nByteCount);
            // The extra 1 skips the zero byte that WriteString appends after the text.
            AdvanceReadOffset(nByteCount + 1);
            return str;
        }


        /// <summary>
        /// Grows the array only when bs is longer, then copies bs to index 0; bytes past bs.Length
        /// keep their old values.
        /// </summary>
        private void CopyBytes(byte[] bs)
        {
            if (bs.Length > m_DataBytes.Length)
            {
                m_DataBytes = new byte[bs.Length];
            }
            bs.CopyTo(m_DataBytes, 0);
        }

        /**
         * 是否可以写入
         */
        protected virtual bool CanWrite(int writeLen)
        {
            if (!m_IsWrite)
            {
                Debug.LogWarning("unable to write packet _mIsWrite is false");
                return false;
            }
            // Room is measured from the end of the body (PackageLength), not from the pointer, and
            // compared with the array's capacity.
            int newSize = PackageLength + writeLen;
            if (newSize <= ByteLength)
                return true;
            else
                return _EnlargeDataSize(newSize);
        }

        /**
         * 是否可以读取
         */
        protected void ReadAssert(int readLen)
        {
            ReadAssert_Impl(readLen);
        }
        protected virtual void ReadAssert_Impl(int readLen)
        {
            // The limit is the end of the body. With a 10-byte body, reading 4 bytes from position
            // 6 passes (18 + 4 = 22), while reading from 7 throws (19 + 4 > 22).
            if (Tell() + readLen > PackageLength)
                throw new SystemException(string.Format("read excess read={0} where={1} size={2}", readLen, m_DataPtr, m_DataLength));
        }

        protected virtual bool _EnlargeDataSize(int needSize)
        {
            // 32780 is the 12-byte header plus 32768 body bytes. A request above it fails, and the
            // calling write then marks the stream invalid.
            if (needSize > MAX_PACKET_LENGTH)
            {
                Debug.LogError("unable to write packet is full");
                return false;
            }

            int curSize = PackageLength;
            // The new capacity is the current package length plus the needed size, cut back to
            // needSize when that sum passes the maximum. With 64 bytes used and 68 needed, the
            // array becomes 132 bytes.
            int newSize = curSize + needSize;

            if (newSize > MAX_PACKET_LENGTH)
            {
                newSize = needSize;
            }

            byte[] pOldBuffer = m_DataBytes;
            m_DataBytes = new byte[newSize];

            // Only the header and the written body (curSize bytes) are carried over into the new
            // array.
            Array.Copy(pOldBuffer, m_DataBytes, curSize);
            return true;
        }
            internal virtual void Reset()
            {
                // Returns to read mode with an empty body; the array keeps its capacity and is
                // zeroed rather than replaced.
                m_IsWrite = false;
                m_IsValid = true;
                m_DataPtr = 0;
                m_DataLength = 0;
                Array.Clear(m_DataBytes, 0, m_DataBytes.Length);
            }
    }
}
