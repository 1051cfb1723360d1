/*
 * Encrypts and decrypts byte arrays with XXTEA. Bytes are packed little-endian into 32-bit words,
 * the word array is mixed in place over several rounds with a four-word key, and the words are
 * unpacked back into bytes. Encryption appends the plaintext length as an extra word before
 * mixing, and decryption reads that word afterwards to trim the padding, so non-empty ciphertext
 * length is a multiple of four bytes.
 */
using System;

namespace Common
{
    /// <summary>
    /// XXTEA 算法库，目前主流的游戏开发中，有很多加密方式，比较简单的方式，异或，DES，RSA，CBC等加解密方式。但是微端一般比较看重运算速度与传输数据的大小 ，在二次世界跟微端公用的情况下，又有传输代码的需求。所以XXTEA加密算法很适合微端传输与校验加密。
    /// </summary>
    public class XXTEAHelper
    {
        public static byte[] Encrypt(byte[] data, string key)
        {
            // Encoding.Unicode is UTF-16 little-endian with two bytes per char, so eight
            // characters fill the 16-byte key.
            byte[] k = System.Text.Encoding.Unicode.GetBytes(key);
            return Encrypt(data, k);
        }

        public static byte[] Encrypt(byte[] Data, byte[] Key)
        {
            // Empty input comes back as the same array instance, not a copy.
            if (Data.Length == 0)  
                return Data;
            // Example: 5 bytes become two data words plus a length word holding 5, so the
            // ciphertext is 12 bytes.
            return ToByteArray(Encrypt(ToUInt32Array(Data, true), ToUInt32Array(Key, false)), false);
        }
        
        public static byte[] Decrypt(byte[] Data, string key)
        {
            byte[] k = System.Text.Encoding.Unicode.GetBytes(key);
            return Decrypt(Data, k);
        }
        
        public static byte[] Decrypt(byte[] Data, byte[] Key)
        {
            if (Data.Length == 0)
                return Data;
            return ToByteArray(Decrypt(ToUInt32Array(Data, false), ToUInt32Array(Key, false)), true);
        }
 
        public static uint[] Encrypt(uint[] v, uint[] k)
        {
            // n is the last index. A single word (n < 1) is returned unchanged, which cannot
            // happen when called from the byte overload, because the length word makes at least
            // two words.
            int n = v.Length - 1;
            if (n < 1)
            {
                return v;
            }
            // Short keys are zero-padded to four words. Longer keys are accepted, but only words 0
            // to 3 are ever read, since (p & 3) ^ e is at most 3.
            if (k.Length < 4)
            {
                uint[] Key = new uint[4];
                k.CopyTo(Key, 0);
                k = Key;
            }
            uint z = v[n], y = v[0], delta = 0x9E3779B9, sum = 0, e;
            // Round count q = 6 + 52 / (n + 1); for three words that is 6 + 17 = 23 rounds.
            int p, q = 6 + 52 / (n + 1);
            while (q-- > 0)
            {
                sum += delta;
                e = (sum >> 2) & 3;
                for (p = 0; p < n; p++)
                {
                    y = v[p + 1];
                    z = v[p] += ((z >> 5 ^ y << 2) + (y >> 3 ^ z << 4)) ^ ((sum ^ y) + (k[(p & 3) ^ e] ^ z));
                }
                y = v[0];
                // The last word is mixed with the first word as its neighbour, which closes the
                // ring of words.
                z = v[n] += ((z >> 5 ^ y << 2) + (y >> 3 ^ z << 4)) ^ ((sum ^ y) + (k[(p & 3) ^ e] ^ z));
            }
            return v;
        }
        
        public static uint[] Decrypt(uint[] v, uint[] k)
        {
            int n = v.Length - 1;
            if (n < 1)
            {
                return v;
            }
            if (k.Length < 4)
            {
                uint[] Key = new uint[4];
                k.CopyTo(Key, 0);
                k = Key;
            }
            uint z = v[n], y = v[0], delta = 0x9E3779B9, sum, e;
            int p, q = 6 + 52 / (n + 1);
            // Starts sum at the value Encrypt reaches after q rounds, wrapped to 32 bits, and
            // steps it back to zero while undoing the words in reverse order.
            sum = (uint)(q * delta);
            while (sum != 0)
            {
                e = (sum >> 2) & 3;
                for (p = n; p > 0; p--)
                {
                    z = v[p - 1];
                    y = v[p] -= ((z >> 5 ^ y << 2) + (y >> 3 ^ z << 4)) ^ ((sum ^ y) + (k[(p & 3) ^ e] ^ z));
                }
                z = v[n];
                y = v[0] -= ((z >> 5 ^ y << 2) + (y >> 3 ^ z << 4)) ^ ((sum ^ y) + (k[(p & 3) ^ e] ^ z));
                sum -= delta;
            }
            return v;
        }

        private static uint[] ToUInt32Array(byte[] Data,bool IncludeLength)
        {
            // Rounds the byte count up to whole words; 5 bytes give 2 words, with the missing high
            // bytes left zero.
            int uint32Length = (Data.Length & 3) == 0 ? Data.Length >> 2 : (Data.Length >> 2) + 1;
            uint[] io_result;
            if (IncludeLength)
            {
                io_result = new uint[uint32Length + 1];
                io_result[uint32Length] = (uint)Data.Length;
            }
            else
            {
                io_result = new uint[uint32Length];
            }
            int DataLength = Data.Length;
            for (int i = 0; i < DataLength; ++i)
            {
                // Byte i goes into word i / 4 at bit offset 8 * (i % 4), so the first byte is the
                // lowest.
                io_result[i >> 2] |= (uint)Data[i] << ((i & 3) << 3);
            }
            return io_result;
        }
        
        private static byte[] ToByteArray(uint[] Data, bool IncludeLength)
        {
            int length;
            if (IncludeLength)
            {
                // With a length word, the output is cut to the stored byte count, which drops both
                // the padding and the length word.
                length = ((int)Data[Data.Length - 1]);
            }
            else
                length = Data.Length << 2;
            byte[] io_result = new byte[length];

            for (int i = 0; i < length; i++)
            {
                io_result[i] = (byte)(Data[i >> 2] >> ((i & 3) << 3));
            }
            return io_result;
        }    
    }
}
