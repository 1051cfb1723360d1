/*
 * Compresses a string by gzipping its UTF-8 bytes and returning Base64 text; UnCompressString
 * undoes those steps in reverse order.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace SolnoRex
{
    public class Compression
    {
        public static string CompressString(string str)
        {
            using (var msi = new MemoryStream(Encoding.UTF8.GetBytes(str)))
            {
                using (var mso = new MemoryStream())
                {
                    using (var gs = new GZipStream(mso, CompressionMode.Compress))
                    {
                        CopyTo(msi, gs);
                    }
                    // ToArray runs after the GZipStream is disposed, which writes the final block
                    // and the gzip footer; reading earlier would give truncated data.
                    // MemoryStream.ToArray still works after the stream is closed.
                    return Convert.ToBase64String(mso.ToArray());
                }
            }
        }

        public static string UnCompressString(string str)
        {
            // Throws FormatException on text that is not valid Base64.
            Byte[] inputBytes = Convert.FromBase64String(str);
            using (var msi = new MemoryStream(inputBytes))
            {
                using (var mso = new MemoryStream())
                {
                    using (var gs = new GZipStream(msi, CompressionMode.Decompress))
                    {
                        CopyTo(gs, mso);
                    }

                    return Encoding.UTF8.GetString(mso.ToArray());
                }
            }
        }

        //将一个流的内容读取,然后写入另一个流中（复制）
        private static void CopyTo(Stream src, Stream dest)
        {
            var bytes = new byte[4096];
            int cnt;
            // Copies in 4096-byte chunks until Read returns 0 at the end of the stream.
            while ((cnt = src.Read(bytes, 0, bytes.Length)) != 0)
            {
                dest.Write(bytes, 0, cnt);
            }
        }
    }
}
