/*
 * Narrows a long to int, returning 0 when the value lies outside int's range.
 */
using System;

public static class NumberConverter
{
    public static int ToInt32(long val)
    {
        if (val < Int32.MinValue || val > Int32.MaxValue)
        {
            return 0;
        }

        return (int)val;
    }
}
