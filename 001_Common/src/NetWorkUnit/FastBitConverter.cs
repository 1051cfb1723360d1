/*
 * Each overload writes the value's bytes lowest first, starting at bytes[index], through a span
 * over the array, so nothing is allocated and the array is filled in place; the caller moves index
 * on by the type's size (2, 4 or 8).
 */
using System;
using System.Buffers.Binary;

namespace NetWorkUnit
{
    /// <summary>
    /// Writes numbers into a byte array at an offset without allocating, little-endian like the
    /// BitConverter reads on the other side of NetBitStream.
    /// </summary>
    public static class FastBitConverter
    {
        public static void GetBytes(byte[] bytes, int index, short value)
        {
            BinaryPrimitives.WriteInt16LittleEndian(bytes.AsSpan(index), value);
        }

        public static void GetBytes(byte[] bytes, int index, ushort value)
        {
            BinaryPrimitives.WriteUInt16LittleEndian(bytes.AsSpan(index), value);
        }

        public static void GetBytes(byte[] bytes, int index, int value)
        {
            // For example, value 0x01020304 at index 2 puts 04, 03, 02, 01 into bytes[2] to
            // bytes[5]; fewer than four bytes from index onward throws
            // ArgumentOutOfRangeException.
            BinaryPrimitives.WriteInt32LittleEndian(bytes.AsSpan(index), value);
        }

        public static void GetBytes(byte[] bytes, int index, uint value)
        {
            BinaryPrimitives.WriteUInt32LittleEndian(bytes.AsSpan(index), value);
        }

        public static void GetBytes(byte[] bytes, int index, float value)
        {
            // The float's IEEE 754 bit pattern is written, four bytes like an int.
            BinaryPrimitives.WriteSingleLittleEndian(bytes.AsSpan(index), value);
        }

        public static void GetBytes(byte[] bytes, int index, long value)
        {
            BinaryPrimitives.WriteInt64LittleEndian(bytes.AsSpan(index), value);
        }

        public static void GetBytes(byte[] bytes, int index, ulong value)
        {
            BinaryPrimitives.WriteUInt64LittleEndian(bytes.AsSpan(index), value);
        }
    }
}
