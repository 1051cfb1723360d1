/*
 * Builds and parses framed network messages on top of NetBitStream. A sender calls InitWrite,
 * writes its fields, calls Packet to fill the 12-byte header and mask its two checksum fields,
 * then copies the bytes out with GetSendData. A receiver calls UnPacket on raw bytes, or Unwind to
 * reread the series and ids from the start of the body.
 */
using System;
using System.Net.Sockets;
using UnityEngine;


namespace NetWorkUnit
{
    public class NetPacket : NetBitStream
    {
        // 包标签的值（0xCCEE）
        // 包头的标签将会影响到异步加密算法
        internal const ushort TAG_VALUE = (0xCC << 8) + 0xEE;
        

        public byte SysId {get;private set;}
        public byte MsgId { get;private set; }
        public int PackSeries { get;private set; }
        private ushort _mOperation;
        public ushort Operation { get { return _mOperation; } 
            set { _mOperation = value; } }
       
        // 包头的第二标签的值（0x765D）
        internal const ushort HEAD_SUM = (0x76 << 8) + 0x5D;
        // 操作无
        internal const ushort OPERATION_NONE = 0;
        // 操作发送：用于发包加密
        internal const ushort OPERATION_SEND = 0;
        // 操作接受：用于收包解密
        internal const ushort OPERATION_RECV = 0;
        
        public uint connectionID{get;set;}
        public Socket socket{get;set;}


        internal NetPacket()
        {
            PackSeries = 0;
             InitBuffer();
            SysId = 0;
            MsgId = 0;
        }

        /// <summary>
        /// On a fresh or reset packet, the body starts with the 4-byte series and then the two id
        /// bytes, so payload fields follow from body offset 6.
        /// </summary>
        internal void InitWrite(byte sysId, byte msgId, int packSeries)
        {
            m_IsWrite = true;
            WriteInt(packSeries);
            _BeginWrite(sysId, msgId);
            this.SysId = sysId;
            this.MsgId = msgId;
        }

        internal override void Reset()
        {
            _mOperation = 0;

            SysId = 0;
            MsgId = 0;
            connectionID = 0;
            socket = null;

            base.Reset();
        }
        public byte[] GetData()
        {
            return BYTES;
        }

        /// <summary>
        /// 复制出整包数据，用于发送
        /// </summary>
        /// <returns></returns>
        public byte[] GetSendData()
        {
            // Copies exactly the header plus the body, unlike GetData, which returns the whole
            // backing array.
            byte[] buffer = new byte[PackageLength];
            for (int i = 0; i < PackageLength; i++)
            {
                buffer[i] = m_DataBytes[i];
            }

            return buffer;
        }


        protected void _BeginWrite(byte sysId, byte msgId)
        {
            WriteByte(sysId);
            WriteByte(msgId);
        }

        /// <summary>
        /// 发送数据前的组包，此处要补写数据包的长度和 CRC16 的校验值。
        /// 此处要算包头的 CRC16，必须先补写这几个值，而后计算整个包头的 CRC16值，再补写包头的 CRC16。其中，包头的CRC16包括：
        /// 
        /// 1) 包头的标记(0xCCEE)
        /// 
        /// 2) 包头的第二个标记(0x765D)
        /// 
        /// 3) 包的长度
        /// 
        /// 4) 数据内容的 CRC16。
        /// 
        /// 最后对包头中两个 CRC16 所在的 4 个字节进行加密。
        /// </summary>
        public void Packet(Encrypt encrypt)
        {
            
            WriteIntInHead(TAG_VALUE, TAG_OFFSET);		// 标签
            WriteIntInHead(DataLength, DATALEN_OFFSET); 	// 数据大小（除去包头部分的数据大小）
            // The body checksum is computed first because the header checksum below covers it,
            // along with the tag and the length.
            ushort crc16 = Encrypt.CRC16Range(m_DataBytes, HEADER_LENGTH, DataLength);
            WriteUShortInHead(crc16, DATASUM_OFFSET);		// 数据校验和
            // HEAD_SUM occupies the header-checksum slot while that checksum is computed, so the
            // marker is what gets covered; the slot is then overwritten with the result.
            WriteUShortInHead(HEAD_SUM, HDRSUM_OFFSET);	// 第2个标签
            ushort hsum = Encrypt.CRC16Range(m_DataBytes, 0, HEADER_LENGTH);
            WriteUShortInHead(hsum, HDRSUM_OFFSET);		// 包头部分的数据校验和

            // Masking comes last so that both checksums are computed over plain bytes. Bytes 8..11
            // use key bytes 0..3 because 8 & 3 is 0, and nothing changes unless both salts are
            // set.
            encrypt.EncodeRange(m_DataBytes, DATASUM_OFFSET, 4, ref m_DataBytes);	// 加密
        }

        public void UnPacket(byte[] buff, int startIndex, int pack_size, int data_len)
        {
            // pack_size bytes are copied from buff[startIndex], while data_len alone sets the body
            // length that bounds later reads.
            CopyFrom(buff, startIndex, pack_size);
            m_DataPtr = 0;
            m_DataLength = data_len;




            // The ids are read from the first two body bytes, which leaves the pointer at body
            // offset 2.
            SysId = _GetSysId();
            MsgId = _GetMsgId();
        }

       

        public void Unwind()
        {
            m_DataPtr = 0;
            // Rereads from the start of the body in InitWrite order: the 4-byte series, then the
            // two ids, leaving the pointer at offset 6.
            PackSeries = ReadInt();

            SysId = _GetSysId();
            MsgId = _GetMsgId();
        }

        private void CopyFrom(byte[] buff, int startIndex, int dataLen)
        {
            // The array grows only when it is too small; a larger existing array keeps its extra
            // bytes.
            if (m_DataBytes.Length < dataLen)
            {
                m_DataBytes = new byte[dataLen];
            }

            byte[] bs = m_DataBytes;
            for (int i = 0; i < dataLen; ++i)
                bs[i] = buff[i + startIndex];
        }

        private byte _GetSysId()
        {
            return ReadByte();
        }

        private byte _GetMsgId()
        {
            return ReadByte();
        }
        protected override void ReadAssert_Impl(int readLen)
        {
            if (Tell() + readLen > PackageLength)
                throw new SystemException(string.Format("read excess sys={0} func={1} read={2} where={3} size={4} arg={5}", SysId, MsgId, readLen, m_DataPtr, m_DataLength, -1));
        }

            public void SetBuffer(byte[] bts, int start_index, int size)
        {
            // The stream then works on the caller's array itself, with the pointer and body length
            // left as they were.
            m_DataBytes = bts;
        }
    }
}
