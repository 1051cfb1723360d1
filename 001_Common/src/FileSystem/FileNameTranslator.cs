/*
 * Maps asset file names to hashed names. Initialize finds a lookup file under a hashed name in the
 * streaming asset bundle folder, decodes it, and fills a shared name table and an encoder key.
 * Translate then resolves names against that table. MD5Hash, MD5Mix and GenMD5 each add a suffix
 * (a config value, the app identifier, or a key) after the name and hash the result. GenMD5(file)
 * uses whatever key Initialize has loaded, so Initialize should run first.
 */
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
namespace FileSystem
{
    public class SplitFileInfo
    {
        public string name;
        public long crc;
        public long zipcrc;
        public int blockSize;
        public long size;

        public SplitFileInfo(string _name, byte[] _bytes)
        {
            this.name = _name;
            this.bytes = _bytes;
        }

        protected byte[] bytes;

        /// <summary>
        /// Computes CRC and size from the bytes given to the constructor. Resetting before and
        /// after lets one shared Crc32 be reused without carrying state between files. zipcrc and
        /// blockSize are not set here.
        /// </summary>
        public void Finish(ICSharpCode.SharpZipLib.Checksums.Crc32 crc32)
        {
            crc32.Reset();
            crc32.Update(bytes);
            this.crc = crc32.Value;
            this.size = bytes.Length;
            crc32.Reset();
        }
    }
    public static class FileNameTranslator
    {
        public static bool isMakeMD5Hash = true;
        public static string fileLookupName = "lookupName.bytes";
        static string m_EncoderKey = "";
        static Dictionary<string, string> s_FileLookup = new Dictionary<string, string>();
        public static string encoderKey { get { return m_EncoderKey; } }
        public static string MD5Hash(string file)
        {
            // When hashing is off or the config suffix is empty, the name comes back unchanged, so
            // callers may get either form.
            if (!isMakeMD5Hash) return file;
            if (string.IsNullOrEmpty(file)) return file;
            string md5Pos = AppDataModel.AppConfig_GetString("abmd5Posfix","");
            if (string.IsNullOrEmpty(md5Pos)) return file;
            file = string.Format("{0}{1}", file, md5Pos);
            return MD5Security(file);
        }

        public static IEnumerator Initialize()
        {
            var md5Name = MD5Hash(fileLookupName);
            string path = Path.Combine(GamePath.streamingAssetsAssetBundlePath, md5Name);
            // On any early exit the table keeps whatever a previous run loaded, since Clear
            // happens only after data is read.
            if (!System.IO.File.Exists(path))
            {
                Debug.LogErrorFormat("Load fileLookupName Exception {0} has error,error info is :{1}", path, "file missing" );
                yield break;
            }
            var bytes = System.IO.File.ReadAllBytes(path);
            if (bytes != null && bytes.Length > 0)
            {
                s_FileLookup.Clear();
                // The decoded stream holds the key string, an Int32 count, then that many
                // length-prefixed key/value string pairs. A duplicate key makes Add throw, leaving
                // the table partly filled.
                using (BinaryReader reader = new BinaryReader(new MemoryStream(FileHelper.DecodeWithAppConfigKey(bytes))))
                {
                    m_EncoderKey = reader.ReadString();
                    int count = reader.ReadInt32();
                    for (int i = 0; i < count; i++)
                    {
                        string k = reader.ReadString();
                        string v = reader.ReadString();
                        s_FileLookup.Add(k, v);
                    }
                }
            }
            else
            {
                Debug.LogErrorFormat("Load fileLookupName Exception {0} data is null.", path);
                yield break;
            }

            yield break;
        }

        public static string Translate(string input)
        {
            string output = null;
            // Matching is exact and case-sensitive; names not in the table pass through as given.
            if (s_FileLookup.TryGetValue(input,out output))
            {
                return output;
            }
            else
            {
                return input;
            }
        }

        public static string GenMD5(string file)
        {
            return GenMD5(m_EncoderKey, file);
        }

        /// <summary>
        /// The key is appended after the name, the same order MD5Hash and MD5Mix use, and is hashed
        /// even when empty.
        /// </summary>
        public static string GenMD5(string key , string file)
        {

            return MD5Security(string.Format("{0}{1}", file, key));
        }

        public static string MD5Mix(string file)
        {
            if (!isMakeMD5Hash) return file;
            if (string.IsNullOrEmpty(file)) return file;
            string md5Pos = GetEncryptionKey();
            if (string.IsNullOrEmpty(md5Pos)) return file;
            file = string.Format("{0}{1}", file, md5Pos);
            return MD5Security(file);
        }

        public static string MD5Security(string key)
        {
            MD5 md5 = new MD5CryptoServiceProvider();
            // MD5 yields 16 bytes, so the result is always 32 lowercase hex characters.
            byte[] data = md5.ComputeHash(Encoding.UTF8.GetBytes(key));
            StringBuilder sb = new StringBuilder();
            for (var i = 0; i < data.Length; i++)
            {
                // 如何将 byte数据转换为16进制
                sb.Append(data[i].ToString("x2"));
            }
            return sb.ToString();
        }

        public static string GetEncryptionKey()
        {
            return Application.identifier;
        }
    }
}
