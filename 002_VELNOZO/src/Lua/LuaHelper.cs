/*
 * Static helpers for script code, covering bit masks and shifts on 32- and 64-bit integers, signed
 * and unsigned reinterpretation and bit fields read from hex strings. They also set transform and
 * RectTransform values from separate floats, compute MD5 and hex encodings, format numbers, times
 * and dates, convert to the lunisolar calendar and look up sorting layers. Each method stands
 * alone and keeps no state. The GameObject_ setters only fetch the transform or RectTransform and
 * forward to the matching Transform_ or RectTransform_ setter.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Globalization;
using UnityEngine;
using NPinyin;
using Common;

namespace Lua
{
    public static class LuaHelper
    {
        public const int BUFFER_SIZE = 4096;

        /// <summary>
        /// Keeps only the lowest 8 bits, the same as LowByte: 0x1234 gives 0x34.
        /// </summary>
        public static uint Low8Word(uint number)
        {
            return number & byte.MaxValue;
        }

        /// <summary>
        /// Returns every bit above the low byte, not just the next eight: 0x12345 gives 0x123.
        /// </summary>
        public static uint High8Word(uint number)
        {
            return number >> 8;
        }

        public static uint LowByte(uint number)
        {
            return number & byte.MaxValue;
        }

        public static uint Low16(uint number)
        {
            return number & ushort.MaxValue;
        }

        public static uint High16(uint number)
        {
            return number >> 16;
        }

        /// <summary>
        /// Shifting left and then arithmetically right keeps the low 32 bits with sign extension,
        /// so the cast cannot overflow. For example, 0x1FFFFFFFF gives -1.
        /// </summary>
        public static int LowInt32(long number)
        {
            return (int)((number << 32) >> 32);
        }

        /// <summary>
        /// splitLen is a hex mask string applied after the right shift. For number 0x1234 with
        /// splitLen "FF" and rShiftNum 8, the result is 0x12, which is 18. Convert.ToInt32 throws
        /// OverflowException if the masked value does not fit in an int.
        /// </summary>
        public static int SplitInt32(long number,string splitLen,int rShiftNum)
        {
            return Convert.ToInt32((number >> rShiftNum) & Convert.ToInt32(splitLen, 16));
        }

        public static int HighInt32(long number)
        {
            return (int)(number >> 32);
        }

        /// <summary>
        /// Masking before the conversion keeps the value within uint range, so Convert never throws
        /// here.
        /// </summary>
        public static uint LowUInt32(ulong number)
        {
            return Convert.ToUInt32(number & uint.MaxValue);
        }

        public static uint HighUInt32(ulong number)
        {
            return Convert.ToUInt32(number >> 32);
        }

        public static int RShift(int number, int pos)
        {
            return number >> pos;
        }

        public static int LShift(int number, int pos)
        {
            return number << pos;
        }

        public static uint Band(uint n1, uint n2)
        {
            return n1 & n2;
        }

        public static uint UBor(uint n1, uint n2)
        {
            return n1 | n2;
        }

        public static uint UXor(uint n1, uint n2)
        {
            return n1 ^ n2;
        }

        public static int Bor(int n1, int n2)
        {
            return n1 | n2;
        }

        public static int Xor(int n1, int n2)
        {
            return n1 ^ n2;
        }

        /// <summary>
        /// unchecked reinterprets the same bits, so 200 becomes -56.
        /// </summary>
        public static sbyte ByteToSbyte(byte n)
        {
            return unchecked((sbyte)n);
        }

        public static short UShortToShort(short n)
        {
            return Convert.ToInt16(n);
        }

        /// <summary>
        /// Reinterprets the bits, so 0xFFFFFFFF becomes -1 and values up to int.MaxValue are
        /// unchanged.
        /// </summary>
        public static int UIntToInt(uint n)
        {
            return unchecked((int)n);
        }

        public static string ToInt64String(int high32, int low32)
        {
            // Masking low32 with uint.MaxValue widens it to long without sign extension. So high32
            // 1 with low32 -1 gives 0x1FFFFFFFF, printed as 8589934591.
            return (((long)high32 << 32) | (low32 & uint.MaxValue)).ToString();
        }

        public static bool IsSysEnabled(uint sysOpenState, int sys)
        {
            // Returns true when bit sys of sysOpenState is clear and false when it is set. For
            // sysOpenState 5 (binary 101), sys 1 gives true and sys 2 gives false.
            return ((sysOpenState & (1 << sys)) == 0);
        }

        /// <summary>
        /// Parses szValue as hex and returns field number index, counting from 1 at the low end,
        /// where each field is stept bits wide. The left shift drops the higher fields and the
        /// right shift drops the lower ones. For "ABCD" with index 2 and stept 8, lsh is 48, and
        /// shifting left by 48 then right by 56 leaves 0xAB.
        /// </summary>
        public static uint DataOfUInt64String(string szValue, int index, int stept)
        {
            var un = Convert.ToUInt64(szValue, 16);
            var lsh = 64 - index * stept;
            return (uint)((un << lsh) >> (lsh + (index - 1) * stept));
        }

        /// <summary>
        /// Does the same field extraction on a signed value, but the arithmetic right shift copies
        /// the field's top bit into the bits above it. So "FF" with index 1 and stept 8 gives -1
        /// rather than 255.
        /// </summary>
        public static int DataOfInt64String(string szValue, int index, int stept)
        {
            var sn = Convert.ToInt64(szValue, 16);
            var lsh = 64 - index * stept;
            return (int)((sn << lsh) >> (lsh + (index - 1) * stept));
        }

        public static string GenerateShortGuidString()
        {
            var key = "x";
            var buffer = Guid.NewGuid().ToByteArray();
            long num = 1;
            // Multiplies each of the GUID's bytes plus one into num. It then subtracts the current
            // local time in ticks and formats the difference as lowercase hex through the "x"
            // format specifier.
            for (int i = 0; i < buffer.Length; i++)
            {
                num *= ((int)buffer[i] + 1);
            }
            return string.Format("{0:" + key + "}", num - System.DateTime.Now.Ticks);
        }

        public static string ToPinYin(string res)
        {
            // Takes the initials NPinyin returns for the input, read as UTF-8, and lowercases
            // them.
            return Pinyin.GetInitials(res, Encoding.UTF8).ToLower();
        }

        public static void LogError(string msg)
        {
            Debug.LogError(msg);
        }

        public static void LogWarning(string msg)
        {
            Debug.LogWarning(msg);
        }

        public static string Int64ToString(Int64 v)
        {
            return v.ToString();
        }

        public static string UInt64ToString(UInt64 v)
        {
            return v.ToString();
        }

        public static string GetUnityType(UnityEngine.Object go)
        {
            return go.GetType().ToString();
        }

        public static void GameObject_SetPosition(GameObject gameObject, float x, float y, float z)
        {
            Transform_SetPosition(gameObject.transform, x, y, z);
        }

        public static void GameObject_SetRotation(GameObject gameObject, float x, float y, float z)
        {
            Transform_SetRotation(gameObject.transform, x, y, z);
        }

        public static void GameObject_SetLocalPosition(GameObject gameObject, float x, float y, float z)
        {
            Transform_SetLocalPosition(gameObject.transform, x, y, z);
        }

        public static void GameObject_SetLocalRotation(GameObject gameObject, float x, float y, float z)
        {
            Transform_SetLocalRotation(gameObject.transform, x, y, z);
        }

        public static void GameObject_SetLocalScale(GameObject gameObject, float x, float y, float z)
        {
            Transform_SetLocalScale(gameObject.transform, x, y, z);
        }

        /// <summary>
        /// Fails when the GameObject has no RectTransform, because GetComponent then yields null;
        /// the size setter below has the same requirement.
        /// </summary>
        public static void GameObject_SetAnchoredPosition(GameObject gameObject, float x, float y)
        {
            RectTransform_SetAnchoredPosition(gameObject.GetComponent<RectTransform>(), x, y);
        }

        public static void GameObject_SetSizeDelta(GameObject gameObject, float x, float y)
        {
            RectTransform_SetSizeDelta(gameObject.GetComponent<RectTransform>(), x, y);
        }

        public static void Transform_SetPosition(Transform transform, float x, float y, float z)
        {
            transform.position = new Vector3(x, y, z);
        }

        public static void Transform_SetRotation(Transform transform, float x, float y, float z)
        {
            // The angles are Euler degrees, which Unity turns into a quaternion; the local
            // rotation setter below works the same way.
            transform.rotation = Quaternion.Euler(new Vector3(x, y, z));
        }

        public static void Transform_SetLocalPosition(Transform transform, float x, float y, float z)
        {
            transform.localPosition = new Vector3(x, y, z);
        }

        public static void Transform_SetLocalRotation(Transform transform, float x, float y, float z)
        {
            transform.localRotation = Quaternion.Euler(new Vector3(x, y, z));
        }

        public static void Transform_SetLocalScale(Transform transform, float x, float y, float z)
        {
            transform.localScale = new Vector3(x, y, z);
        }

        public static void RectTransform_SetAnchoredPosition(RectTransform t, float x, float y)
        {
            t.anchoredPosition = new Vector2(x, y);
        }

        public static void RectTransform_SetSizeDelta(RectTransform t, float x, float y)
        {
            t.sizeDelta = new Vector2(x, y);
        }

        public static string GetMD5UTF8(string inputString)
        {
            // Hashes the UTF-8 bytes of the input and returns the 16-byte digest as 32 lowercase
            // hex characters.
            byte[] bytesToComute = new UTF8Encoding(false).GetBytes(inputString);
            byte[] hashBytes = MD5.Create().ComputeHash(bytesToComute);

            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < hashBytes.Length; i++)
            {
                builder.Append(hashBytes[i].ToString("x2"));//byte类型转string类型
            }
            return builder.ToString();
        }

        public static string StringToHex(string inputString)
        {
            // Encodes each UTF-8 byte as two lowercase hex digits, so "A" gives "41" and a
            // non-ASCII character produces four to eight digits.
            byte[] bytesToComute = new UTF8Encoding(false).GetBytes(inputString);

            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < bytesToComute.Length; i++)
            {
                builder.Append(bytesToComute[i].ToString("x2"));//byte类型转string类型
            }
            return builder.ToString();
        }

        public static string ConvertUnit(uint value)
        {
            // Below 10000 the plain number is returned. Otherwise, integer division drops the
            // remainder and the text from Language.Get("exp_unit") is appended, so 12345 becomes
            // "1" followed by that text.
            if (value < 10000)
            {
                return Convert.ToString(value);
            }
            return string.Format("{0}{1}", value / 10000, Language.Get("exp_unit"));
        }

        public static string GetStyle1(int t)
        {
            // Forwards the integer time to TimeHelper.GetStyle1 and returns its formatted string;
            // GetYTD below forwards to TimeHelper.GetYTD in the same way.
            return TimeHelper.GetStyle1(t);
        }

        public static string GetYTD(int t)
        {
            return TimeHelper.GetYTD(t);
        }

        /// <summary>
        /// Returns the lunisolar year, month, day and the leap month of that year. In a year with a
        /// leap month, months run from 1 to 13, ch[3] is the number of the leap month itself and
        /// later months read one higher. ch[3] is 0 in a year without a leap month. An invalid date
        /// or one outside the calendar's supported range throws.
        /// </summary>
        [APILevel(24, "2023-11-28 添加新历转换为农历接口")]
        public static int[] ToChineseCalendar(int year, int month,int day)
        {
            var ll = new System.Globalization.ChineseLunisolarCalendar();
            int[] ch = new int[4];
            ch[0] = ll.GetYear(new DateTime(year, month, day));
            ch[1] = ll.GetMonth(new DateTime(year, month, day));
            ch[2] = ll.GetDayOfMonth(new DateTime(year, month, day));
            ch[3] = ll.GetLeapMonth(ch[0]);
            return ch;
        }

        public static int SortingLayerNameToID(string name)
        {
            // Forwards to Unity's SortingLayer.NameToID to turn a sorting layer name into its ID.
            return SortingLayer.NameToID(name);
        }
    }
}
