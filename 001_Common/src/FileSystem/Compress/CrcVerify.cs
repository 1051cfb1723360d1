/*
 * Computes checksums of files and byte arrays: MD5 digests as lowercase hex strings, and
 * SharpZipLib CRC-32 values. Instance hands out one lazily created object for the instance
 * methods, while GenMD5 is static.
 */
using UnityEngine;
using System.IO;
using System.Security.Cryptography;
using ICSharpCode.SharpZipLib.Checksums;

namespace FileSystem.Compress
{
    public class CrcVerify
    {
        static CrcVerify _mInstance = null;
        CrcVerify()
        {
        }
        public static CrcVerify Instance()
        {
            if(_mInstance == null)
                _mInstance = new CrcVerify();
            return _mInstance;
        }
        public static string GenMD5(byte[] bytes)
        {
            MD5 md5 = new MD5CryptoServiceProvider();

            byte[] result = md5.ComputeHash(bytes);
            // change it into 2 hexadecimal digits
            // for each byte
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int i = 0; i < result.Length; i++)
            {
                // x2 writes each byte as two lowercase hex digits, so a 16-byte MD5 becomes a
                // 32-character string; byte 0x0A, for example, gives "0a".
                sb.Append(result[i].ToString("x2"));
            }

            return sb.ToString();
        }
        public string GenHash(string file)
        {
            using (Stream stream = File.OpenRead(file))
            {

                MD5 md5 = new MD5CryptoServiceProvider();

                // Hashing the stream reads the file in pieces rather than loading it whole, unlike
                // GenCrc32 below.
                byte[] result = md5.ComputeHash(stream);
                // change it into 2 hexadecimal digits
                // for each byte
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                for (int i = 0; i < result.Length; i++)
                {
                    sb.Append(result[i].ToString("x2"));
                }

                return sb.ToString();
            }
        }
        public long GenCrc32(string file)
        {
            using (FileStream fs = File.OpenRead(file))
            {
                Crc32 crc = new Crc32();
                // The whole file is loaded into one buffer sized from its length before the
                // checksum runs.
                byte[] buffer = new byte[fs.Length];
                fs.Read(buffer, 0, buffer.Length);
                crc.Reset();
                crc.Update(buffer);
                return crc.Value;
            }
        }
        public long GenCrc32(byte[] buffer)
        {
            Crc32 crc = new Crc32();
            // A fresh Crc32 is used per call, so results from separate calls never mix.
            crc.Reset();
            crc.Update(buffer);
            return crc.Value;
        }
    }
}
