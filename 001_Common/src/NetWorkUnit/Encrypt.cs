/*
 * Derives a 4-byte XOR key from two nonzero salts, one local and one taken from the peer, and uses
 * it to mask bytes into an output buffer. SetSelfSalt or GenSalt supplies the local salt.
 * SetTargetSalt stores the peer's salt and calls GenKey. Encode, EncodeRange and GetKeyCRC all
 * read the resulting key bytes. The key is self XOR target, so two ends that hold each other's
 * salts compute the same key, and applying the mask twice restores the input.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace NetWorkUnit
{
    ///<summary>
    /// 加密类，进行加密解密
    ///</summary>
    public class Encrypt
    {
        private int _mNSelfSalt;		// 加密盐(组合)
        private int _mNTargetSalt;	// 解密盐(组合)
        private int _mNKey;			// 加密密钥
        /// <summary>
        /// Bytes of _mNKey in the machine byte order used by BitConverter; byte i of any buffer is
        /// masked with entry i &amp; 3.
        /// </summary>
        private readonly byte[] _mSKeybuff;		// 加密密钥

        /// <summary>
        /// 构造加密类
        /// </summary>
        public Encrypt() {
            _mNSelfSalt   = 0;
            _mNTargetSalt = 0;
            _mNKey        = 0;
            _mSKeybuff = new byte[4];
        }

        /// <summary>
        /// 设置自己的加密盐
        /// </summary>
        /// <param name="salt"></param>
        public void SetSelfSalt(int salt){
            // Zero is ignored, so a salt that is already set survives; zero also means "not set"
            // to SetTargetSalt, Encode and GenKey.
            if (salt != 0)	{
                _mNSelfSalt = salt;
            }
        }

        /// <summary>
        /// 将对方的掩码给保存下来
        /// </summary>
        /// <param name="salt"></param>
        public void SetTargetSalt(int salt){
            _mNTargetSalt = salt;

            // A local salt is generated only when none was set, so a salt given earlier through
            // SetSelfSalt is kept.
            if (_mNSelfSalt == 0)	{
                _mNSelfSalt = GenSalt();
            }

            // When salt is zero, GenKey leaves the previous key and key bytes untouched.
            GenKey();
        }

        public int GetSelfSalt()
        {
            return _mNSelfSalt;
        }

        /// <summary>
        /// 编码
        /// </summary>
        /// <param name="pInBuff">输入buffer</param>
        /// <param name="len">长度</param>
        /// <param name="pOutBuff">输出buffer</param>
        /// <returns></returns>
        public bool Encode(byte[] pInBuff, int len,ref byte[] pOutBuff){
            // Unless both salts are set, nothing is written to pOutBuff and false is returned.
            if (_mNSelfSalt != 0 && _mNTargetSalt != 0) {
                for (int i = 0; i < len; i++)
                {
                    pOutBuff[i] = (byte)(pInBuff[i] ^ _mSKeybuff[i & 3]);
                }
                return true;
            }
            else
            {
                return false;
            }
            
        }

        /// <summary>
        /// 编码指定长度
        /// </summary>
        /// <param name="pInBuff"></param>
        /// <param name="start"></param>
        /// <param name="len"></param>
        /// <param name="pOutBuff"></param>
        /// <returns></returns>
        // 虽然这个函数可以被Encode替代，但由于加密解密这块非常核心，因此用效率更高的方式编写，不用函数调用的方式
        public bool EncodeRange(byte[] pInBuff, int start, int len, ref byte[] pOutBuff){
            if (_mNSelfSalt != 0 && _mNTargetSalt != 0){
                int end = start + len;
                for (int i = start; i < end; i++)
                {
                    // The key index comes from the absolute position i, not i - start, so a range
                    // starting at 8 uses key bytes 0..3 while one starting at 9 begins with key
                    // byte 1.
                    pOutBuff[i] = (byte)(pInBuff[i] ^ _mSKeybuff[i & 3]);
                }
                return true;
            }
            return false;
        }


        public bool Decode(byte[] pInBuff, int len, ref byte[] pOutBuff){
            return false;
        }

        /// <summary>
        /// 判断加密是否正确，检查双方加密key是否相等
        /// </summary>
        /// <param name="nKeyCRC"></param>
        /// <returns></returns>
        public bool IsKeyCrcCorrect(ushort nKeyCRC){
            return GetKeyCRC() == nKeyCRC;
        }

        /// <summary>
        /// 实现CRC16的算法
        /// </summary>
        public static ushort CRC16(byte[] lpBuffer,int len)
        {
            return (ushort)Utils.CRC16Calc(lpBuffer, len);
        }

        //特殊操作！！！ 只针对包头
        public static ushort CRC16Range(byte[] lpBuffer, int start, int len)
        {
            return (ushort)Utils.CRC16CalcRange(lpBuffer, start, len);
        }

        /// <summary>
        /// 获取加密key
        /// </summary>
        /// <returns></returns>
        public int GetKey()
        {
            return _mNKey;
        }

        /// <summary>
        /// 获取加密key的CRC值
        /// </summary>
        /// <returns></returns>
        public uint GetKeyCRC(){
            // Comparing this checksum of the 4 key bytes through IsKeyCrcCorrect checks that two
            // ends derived equal keys without comparing the bytes themselves.
            return Encrypt.CRC16(_mSKeybuff,4);
        }

        /// <summary>
        /// 生成加密盐
        /// </summary>
        /// <returns></returns>
        private int GenSalt(){
            int nSalt = 0;
            byte[] saltBytes = new byte[4];

            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                // 需要重新生成salt时，要排除salt==0的问题
                do {
                    rng.GetBytes(saltBytes);
                    // Masking with int.MaxValue clears the sign bit and the loop rejects zero, so
                    // the salt falls in 1..int.MaxValue and always counts as set.
                    nSalt = BitConverter.ToInt32(saltBytes, 0) & int.MaxValue;
                } while (nSalt == 0);
            }

            return nSalt;
        }

        /// <summary>
        /// 计算 KEY，加密的时候双方都需要获取一次KEY
        /// SELF、TARGET的混淆值不能为0，否则会运算错误
        /// </summary>
        public void GenKey(){
            if (_mNSelfSalt != 0 && _mNTargetSalt != 0) {
                // 进行异或运算，为了满足要求，需要将异或的结果随便加一个数，如8254
                _mNKey = (_mNSelfSalt ^ _mNTargetSalt) + 8254;
                BitConverter.GetBytes(_mNKey).CopyTo(_mSKeybuff, 0);

            }
        }
    }
}
