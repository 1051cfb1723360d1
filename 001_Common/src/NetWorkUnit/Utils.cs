/*
 * Static helpers for the network layer: a table-driven CRC-16 over polynomial 0x1021 with
 * bit-reflected input and output, the WELLRNG512 random generator over a fixed 16-word seed, a
 * seconds-since-epoch clock and a 64-bit join of two 32-bit halves. The CRC table and the
 * generator state are static and shared by all callers.
 */
namespace NetWorkUnit
{
	using System;
	using System.Security.Cryptography;

	public class Utils
	{
		private static readonly UInt64[] _mSTATE = { 2350044518, 12745022, 1343680207, 591948282, 1850509394, 844579718, 896785460, 2118910192, 3358609771, 139737065, 843550380, 3741113552, 4262050754, 887752829, 288306812, 52752298 };
		private static readonly UInt64 _mCRC16_POLYNOMIAL = 0x1021;

		private static int _mINDEX = 0;
		private static bool _mHAS_INITED = false;
		static UInt64[] _M_ULTABLE=null;

		public static void CRC16Init()
		{
			if (_mHAS_INITED)
				return;

			_M_ULTABLE = new UInt64[256];
			UInt64 crc;
			for (int i = 0; i < 256; i++)
			{
				// Table entries are not masked to 16 bits, but the extra high bits are never read:
				// the index keeps bits 8 to 15 of the register, and the final reflection reads
				// only its low 16 bits.
				crc = (UInt32)(i << 8);
				for (int j = 8; j > 0; j--)
				{
					if ((crc & 0x8000) != 0)
					{
						crc = (crc << 1) ^ _mCRC16_POLYNOMIAL;
					}
					else
					{
						crc <<= 1;
					}
				}

				_M_ULTABLE[i] = crc;
			}


			_mHAS_INITED = true;
		}

		private static UInt32 CRCBitReflect(UInt64 ulData, Int32 nBits)
		{
			UInt64 ulReflection = 0;

			for (Int32 i = 0; i < nBits; i++)
			{

				if ((ulData & (UInt32)1) != 0)
				{
					// Bit i of the input moves to bit nBits-1-i; with 8 bits, 0x01 becomes 0x80
					// and 0x06 becomes 0x60.
					ulReflection |= ((UInt64)1 << ((nBits - 1) - i));
				}
				ulData >>= 1;
			}

			return (UInt32)ulReflection;
		}


		public static UInt32 CRC16Calc(byte[] pucData, Int32 nBytes)
		{
			if (!_mHAS_INITED)
				CRC16Init();

			UInt32 reg = 0;
			var table = _M_ULTABLE;

			for (int i = 0; i < nBytes; i++)
			{
				byte a = (byte)(CRCBitReflect(pucData[i], 8) ^ (reg >> 8));
				reg = (UInt32)((table[a]) ^ (reg << 8));
			}

			var bits_reflect = CRCBitReflect(reg, 16);
			return bits_reflect ^ 0;
		}

		public static UInt32 CRC16CalcRange(byte[] pucData, Int32 start, Int32 nBytes)
		{
			if (!_mHAS_INITED)
				CRC16Init();

			UInt32 reg = 0;
			var table = _M_ULTABLE;
			var end = start + nBytes;
			for (int i = start; i < end; i++)
			{
				byte a = (byte)(CRCBitReflect(pucData[i], 8) ^ (reg >> 8));
				reg = (UInt32)((table[a]) ^ (reg << 8));
			}

			var bits_reflect = CRCBitReflect(reg, 16);
			return bits_reflect ^ 0;
		}



		public static UInt64 WELLRNG512()
		{
			var state = _mSTATE;
			// Every call advances the shared state, and because the starting table is fixed, the
			// sequence repeats from process start.
			var a = state[_mINDEX];
			var c = state[(_mINDEX + 13) & 15];
			var b = a ^ c ^ (a << 16) ^ (c << 15);
			c = state[(_mINDEX + 9) & 15];
			c ^= c >> 11;
			a = state[_mINDEX] = b ^ c;
			var d = a ^ ((a << 5) & 0XDA442D20);
			// The index steps back by one modulo 16, so 0 becomes 15.
			_mINDEX = (_mINDEX + 15) & 15;
			a = state[_mINDEX];
			state[_mINDEX] = a ^ b ^ d ^ (a << 2) ^ (b << 18) ^ (c << 28);

			return state[_mINDEX];
		}

		public static int ConvertDateTimeInt(DateTime time)
		{
			// The epoch is converted to local time so that a local value such as DateTime.Now
			// gives seconds since the epoch.
			DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
			return (int)((time - startTime).TotalSeconds);
		}

		public static int Wrand(int max)
		{
			var r = WELLRNG512();
			// The cast keeps the low 32 bits as a signed int, so the remainder can be negative,
			// and max must not be 0.
			return ((int)r) % max;
		}

		public static UInt64 ToUlong(UInt32 low, UInt32 high)
		{
			// For example, high 1 and low 2 give 0x0000000100000002.
			return (((UInt64)high) << 32) | low;
		}
	}
}
