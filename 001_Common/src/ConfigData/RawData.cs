/*
 * Reads binary configuration tables into dictionaries keyed by record id. RawFile wraps a byte
 * buffer that starts with a header (version, timestamp, data type, key count, CRC string, entry
 * count) followed by the records, and RawData subclasses each parse one record from it.
 * RawDataDictionary loads a table on the first Get or ReadAll, checks the header against the key
 * count and CRC it was built with, and fills its dictionary. A split table is stored in several
 * files, and only the file holding the requested key is read. DataLoader.s_data_from_bundle
 * decides, when a collection is initialized, whether bytes come from bundles or from files under
 * RawDataConfig.rootPath.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System;
using Common;
using NetWorkUnit;
using FileSystem;
using ConfigData;

namespace ConfigData
{
    /// <summary>
    /// Base record: subclasses override Read to take their fields from the file in order and set
    /// id, and DoneRead to derive values afterwards; the base Read consumes nothing.
    /// </summary>
    public class RawData<TKey>
    {
        public TKey id;

        public virtual bool Read(RawFile file)
        {
            return false;
        }

        public virtual void DoneRead()
        {

        }
    }

    /// <summary>
    /// Each collection registers itself in RawDataConfig.s_RawDataDictAll under its file url; only
    /// the first collection for a given url is registered.
    /// </summary>
    public class RawDataDictionary<TKey, TValue> : IRawDataCollection where TValue : RawData<TKey>, new()
    {
        /// <summary>
        /// Must equal the MaxKeys header field of every file this collection reads, or ReadFile
        /// throws.
        /// </summary>
        protected int mKeyCount;
        /// <summary>
        /// Number of ids per sub-file; 0 or 1 means the table is a single file.
        /// </summary>
        protected int m_Splitter;
        /// <summary>
        /// For a split table this is a format string whose {0} slot takes the sub-file index.
        /// </summary>
        protected string m_Fileurl;
        protected string m_CRC;
        protected Dictionary<TKey, TValue> m_Data;
        public Dictionary<TKey, TValue> Data
        {
            get
            {
                return m_Data;
            }
        }
        /// <summary>
        /// Split tables call this to find the file for a key; the base returns an empty string, so
        /// split loading relies on an override such as RawDataIntDictionary's.
        /// </summary>
        protected virtual string GetSubTableName(TKey key)
        {
            return "";
        }

        public RawDataDictionary()
        {

        }

        public RawDataDictionary(string fileurl, int Keys, int Splitter, string crc)
        {
            Init(fileurl, Keys, Splitter, crc);
        }

        /// <summary>
        /// With fileurl "item" and Splitter 1, bundle mode keeps "item" and file mode gives
        /// rootPath/item.data; with Splitter 100 these become "item_{0}" and
        /// rootPath/item_{0}.data. In bundle mode fileurl must begin with a bundle folder such as
        /// data/ so that DataLoader.ReadData can resolve it. s_data_from_bundle and rootPath are
        /// read only here, so both must be set before the collection is built.
        /// </summary>
        protected void Init(string fileurl, int Keys, int Splitter, string crc)
        {
            if (!RawDataConfig.s_RawDataDictAll.ContainsKey(fileurl))
            {
                RawDataConfig.s_RawDataDictAll.Add(fileurl, this);
            }
            this.mKeyCount = Keys;
            this.m_Splitter = Splitter;
            this.m_CRC = crc;

            if (DataLoader.s_data_from_bundle)
            {
                if (m_Splitter <= 1)
                {
                    m_Fileurl = fileurl;
                }
                else
                {
                    m_Fileurl = fileurl + "_{0}";
                }
            }
            else
            {
                if (m_Splitter <= 1)
                {
                    m_Fileurl = System.IO.Path.Combine(RawDataConfig.rootPath, fileurl) + ".data";
                }
                else
                {
                    m_Fileurl = System.IO.Path.Combine(RawDataConfig.rootPath, fileurl) + "_{0}.data";
                }
            }
        }

        /// <summary>
        /// An unsplit table reads its whole file on the first call and then answers from the
        /// dictionary; a missing key returns default. If that first read returns false, m_Data
        /// stays empty but not null, so later calls do not read again.
        /// </summary>
        public TValue Get(TKey key, bool warning = true)
        {
            TValue value = default(TValue);
            if (m_Splitter <= 1)
            {
                if (m_Data == null)
                {
                    m_Data = new Dictionary<TKey, TValue>();
                    if (!ReadFile(m_Fileurl))
                    {
                        return default(TValue);
                    }
                }
                if (m_Data.TryGetValue(key, out value))
                {
                    return value;
                }
                else
                {
                    return default(TValue);
                }
            }
            else
            {
                // A split table reads a sub-file only when the key is not already present, and
                // keeps every record from that file: with Splitter 100, key 250 reads sub-file 2
                // and adds ids 200–299 as well.
                if (m_Data == null)
                {
                    m_Data = new Dictionary<TKey, TValue>();
                }
                else if (m_Data.TryGetValue(key, out value))
                {
                    return value;
                }
                string fileUrl = GetSubTableName(key);
                ReadFile(fileUrl);
                if (m_Data.TryGetValue(key, out value))
                {
                    return value;
                }
                else
                {
                    return default(TValue);
                }
            }
        }

        /// <summary>
        /// Reads only when nothing has been loaded yet; once m_Data exists it returns true without
        /// reading.
        /// </summary>
        public bool ReadAll()
        {
            if (m_Data == null)
            {
                m_Data = new Dictionary<TKey, TValue>();
                if (!ReadFile(m_Fileurl))
                {
                    return false;
                }
            }
            return true;
        }

        public Dictionary<TKey, TValue> GetData()
        {
            if (m_Data == null)
            {
                ReadAll();
            }
            return m_Data;
        }

        /// <summary>
        /// Parses one file and merges its records into m_Data, which the caller must already have
        /// created. In file mode RawFile returns false for a missing file, and the check below
        /// turns that into an exception.
        /// </summary>
        public bool ReadFile(string fileUrl)
        {
            RawFile file = new RawFile();
            bool ret = false;

            // 当使用bundle加载文件时，先创建RawFile，然后手动赋值；否则读取文件
            if (DataLoader.s_data_from_bundle)
            {
                byte[] data = DataLoader.ReadData(fileUrl);
                if (data == null)
                {
                    return false;
                }
                ret = file.ReadFile(data);
                if (!ret)
                {
                    return true;
                }
            }
            else
            {
                ret = file.ReadFile(fileUrl);
            }

            if (!ret)
            {
                throw new System.SystemException(string.Format("Reader File {0} Failed", fileUrl));
            }

            // The key count is checked first, then the CRC when s_IsCheckKeyCRC is set; either
            // mismatch throws before any record is added.
            if (this.mKeyCount != file.MaxKeys)
            {
                throw new System.SystemException(string.Format("Reader File {0} KeyCount Not match expected {1} get {2}", fileUrl, this.mKeyCount, file.MaxKeys));
            }

            if (RawFile.s_IsCheckKeyCRC && file.CRC != this.m_CRC)
            {
                throw new System.SystemException(string.Format("Reader File {0} CRC Not match expected {1} get {2}", this.m_Fileurl, this.m_CRC, file.CRC));
            }

            // Records sit back to back with no length prefix, so each Read must consume exactly
            // its own bytes; a duplicate id keeps the first record and logs an error.
            for (int i = 0; i < file.EntryCount; i++)
            {
                TValue data = new TValue();
                data.Read(file);
                data.DoneRead();
                if (!m_Data.ContainsKey(data.id))
                {
                    m_Data.Add(data.id, data);
                }
                else
                {
                    Debug.LogErrorFormat("duplicate id {0} in {1}", data.id, m_Fileurl);
                }
            }
            // After EntryCount records the read position must sit exactly at the end of the
            // buffer; leftover bytes throw.
            if (file.EndOfFile())
            {
                return true;
            }
            throw new System.SystemException(string.Format("Reader File excess {0}", m_Fileurl));
        }

        /// <summary>
        /// Setting m_Data to null makes the next Get, ReadAll or GetData load from file again.
        /// </summary>
        public void Clear()
        {
            if (m_Data != null)
            {
                m_Data.Clear();
                m_Data = null;
            }
        }
    }

    /// <summary>
    /// Sub-file index is key / Splitter in integer division, so with Splitter 100 ids 0–99 are in
    /// item_0 and ids 100–199 in item_1; negative keys round toward zero.
    /// </summary>
    public class RawDataIntDictionary<TValue> : RawDataDictionary<int, TValue> where TValue : RawData<int>, new()
    {
        public RawDataIntDictionary(string fileurl, int Keys, int Splitter, string crc)
        {
            Init(fileurl, Keys, Splitter, crc);
        }
        protected override string GetSubTableName(int key)
        {
            return string.Format(m_Fileurl, key / m_Splitter);
        }
    }



    /// <summary>
    /// Reads and writes the table format on top of NetBitStream through m_DataBytes, the position
    /// m_DataPtr and the used length m_DataLength.
    /// </summary>
    public class RawFile : NetWorkUnit.NetBitStream
    {
        /// <summary>
        /// Global switch read by RawDataDictionary.ReadFile; false skips the CRC comparison.
        /// </summary>
        public static bool s_IsCheckKeyCRC = true;
        public int Version;
        public int Timestamp;
        public int DataType;
        public int MaxKeys;
        public int EntryCount;
        public string CRC;
        public string FileName;

        public RawFile()
        {
            m_DataPtr = 0;
            m_DataLength = 0;
        }
        protected override void ReadAssert_Impl(int readLen)
        {
        }

        /// <summary>
        /// The Conditional attribute drops calls to this method unless UNITY_ASSERTIONS is defined.
        /// </summary>
        [System.Diagnostics.Conditional("UNITY_ASSERTIONS")]
        void UNITY_ASSERTIONS_ReadAssert_Impl(int readLen)
        {
            if (Tell() + readLen > PackageLength)
                throw new SystemException(string.Format("read excess sys={0} read={1} where={2} size={3}", FileName, readLen, m_DataPtr, m_DataLength));
        }

        /// <summary>
        /// Adopts the buffer without copying it and rewinds to the start; a null buffer throws on
        /// Length.
        /// </summary>
        public bool ReadFromBytes(byte[] buffer)
        {
            m_DataBytes = buffer;
            m_DataPtr = 0;
            m_DataLength = buffer.Length;
            return true;
        }

        public bool ReadFile(byte[] buffer)
        {
            ReadFromBytes(buffer);
            ReadHeader();
            return true;
        }

        // resize write buffer method
        protected override bool CanWrite(int writeLen)
        {
            // Writing is allowed only after StartWrite; otherwise a warning is logged and the
            // write is refused.
            if (!m_IsWrite)
            {
                UnityEngine.Debug.LogWarning("unable to write packet _mIsWrite is false");
                return false;
            }
            // Grows the buffer only when the used length plus the write would exceed its capacity.
            int needSize = PackageLength + writeLen;
            if (needSize <= ByteLength || _EnlargeDataSize(needSize))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// New capacity is the used length plus needSize, and needSize already includes the used
        /// length: with 10 bytes used and a 4-byte write, needSize is 14 and the buffer becomes 24
        /// bytes. Only the used bytes are copied across.
        /// </summary>
        protected override bool _EnlargeDataSize(int needSize)
        {
            int len = PackageLength;
            int newSize = len + needSize;
            byte[] lastBuff = m_DataBytes;
            m_DataBytes = new byte[newSize];
            Array.Copy(lastBuff, m_DataBytes, len);
            return true;
        }

        /// <summary>
        /// Starts a fresh write into a buffer of Size bytes, which CanWrite grows as needed.
        /// </summary>
        public void StartWrite(int Size)
        {
            m_IsWrite = true;
            m_DataPtr = 0;
            m_DataLength = 0;
            m_DataBytes = new byte[Size];
        }

        /// <summary>
        /// Writes only the first m_DataLength bytes, so spare capacity never reaches the file; an
        /// existing file is overwritten.
        /// </summary>
        public void EndWrite(string fileurl)
        {
            Stream outFile = new FileStream(fileurl, FileMode.Create);
            outFile.Write(m_DataBytes, 0, m_DataLength);
            outFile.Dispose();
            Debug.LogFormat("finish write {0}", fileurl);
        }

        public override int PackageLength
        {
            get
            {
                return m_DataLength;
            }
        }

        protected override int Tell()
        {
            return m_DataPtr;
        }


        /// <summary>
        /// Format is a ushort byte length, the UTF-8 bytes, then one terminator byte that is
        /// skipped: "ab" is stored as 2, 'a', 'b', 0, and the position moves four bytes past the
        /// length field. Length 0 stands for both null and empty and has no terminator.
        /// </summary>
        public override string ReadString()
        {
            const int nNullStringFlag = 0;
            string szString = "";
            int length = ReadUShort();
            if (length == nNullStringFlag)
            {
                return szString;
            }
            ReadAssert(length);
            UnityEngine.Debug.Assert(length > 0, "不应小于0");
            // 内存方式解析
            szString = System.Text.Encoding.UTF8.GetString(m_DataBytes, Tell(), length);
            AdvanceReadOffset(length + 1);
            return szString;
        }

        /// <summary>
        /// Mirrors ReadString, with null and empty both written as length 0; the length is cast to
        /// UInt16, so a string over 65535 UTF-8 bytes wraps.
        /// </summary>
        public override void WriteString(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                WriteUShort(0);
                return;
            }
            UInt16 nLen = (UInt16)System.Text.Encoding.UTF8.GetByteCount(str);
            WriteUShort(nLen);

            if (CanWrite(nLen + 1))
            {
                System.Text.Encoding.UTF8.GetBytes(str, 0, str.Length, m_DataBytes, Tell());
                AdvanceWriteOffset(nLen);
                WriteByte(0);
            }
            else
            {
                // A failed resize marks the stream invalid after the length field has already been
                // written.
                m_IsValid = false;
            }
        }

        /// <summary>
        /// 从给定位置读取文件
        /// </summary>
        public bool ReadData(string path, string filename)
        {
            byte[] buffer = DataLoader.ReadData(path, filename);
            return ReadFromBytes(buffer);
        }

        /// <summary>
        /// 读取一个确定文件名的文件
        /// </summary>
        public bool ReadFileOnly(string filename)
        {
            FileInfo pFile = new FileInfo(filename);
            if (!pFile.Exists)
            {
                return false;
            }
            this.FileName = filename;
            long lSize = pFile.Length;

            Stream pStream = new FileStream(filename, FileMode.Open);
            byte[] buffer = new byte[lSize];
            pStream.Read(buffer, 0, (int)lSize);
            pStream.Close();

            m_DataBytes = buffer;
            m_DataPtr = 0;
            m_DataLength = (int)lSize;

            return true;
        }

        /// <summary>
        /// 读取文件并校验格式
        /// </summary>
        public bool ReadFile(string filename)
        {
            if (!ReadFileOnly(filename))
            {
                return false;
            }
            ReadHeader();
            return true;
        }

        /// <summary>
        /// Field order must match the writer: four ints, the CRC string, then EntryCount;
        /// afterwards the position is at the first record.
        /// </summary>
        private void ReadHeader()
        {
            this.Version = ReadInt();
            this.Timestamp = ReadInt();
            this.DataType = ReadInt();
            this.MaxKeys = ReadInt();
            this.CRC = ReadString();
            this.EntryCount = ReadInt();
        }

        public bool EndOfFile()
        {
            if (m_DataPtr == m_DataLength)
                return true;
            else
                return false;
        }

        public virtual bool Read(RawFile file)
        {
            return false;
        }

        public virtual bool DoneRead()
        {
            return false;
        }

        /// <summary>
        /// bHeader chooses between parsing the header and taking raw bytes. In bundle mode a null
        /// read returns an empty RawFile rather than null; in file mode fileName is relative to
        /// GamePath.writablePath and a missing file returns null.
        /// </summary>
        public static RawFile CreateFromFileSystem(string fileName, bool bHeader)
        {
            RawFile file = new RawFile();
            bool bRet = false;
            if (DataLoader.s_data_from_bundle)
            {
                byte[] data = DataLoader.ReadData(fileName);
                if (data == null)
                {
                    return file;
                }
                if (bHeader)
                    bRet = file.ReadFile(data);
                else
                    bRet = file.ReadFromBytes(data);
            }
            else
            {
                string filePath = System.IO.Path.Combine(GamePath.writablePath, fileName);
                if (bHeader)
                    bRet = file.ReadFile(filePath);
                else
                    bRet = file.ReadFileOnly(filePath);
            }
            return bRet ? file : null;
        }
    }
}
