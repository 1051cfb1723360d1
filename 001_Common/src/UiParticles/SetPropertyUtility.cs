/*
 * Helpers that assign a new value through a ref and return whether the stored value actually
 * changed, so callers can skip follow-up work when the value is the same.
 */
using UnityEngine;
namespace UiParticles
{
    internal static class SetPropertyUtility
    {
        public static bool SetColor(ref Color currentValue, Color newValue)
        {
            // Each channel is compared with exact float equality, so even a tiny difference counts
            // as a change.
            if (currentValue.r == newValue.r &&
                currentValue.g == newValue.g &&
                currentValue.b == newValue.b &&
                currentValue.a == newValue.a)
            {
                return false;
            }

            currentValue = newValue;
            return true;
        }

        public static bool SetStruct<T>(ref T currentValue, T newValue) where T : struct
        {
            if (currentValue.Equals(newValue))
                return false;

            currentValue = newValue;
            return true;
        }

        public static bool SetClass<T>(ref T currentValue, T newValue) where T : class
        {
            // Two nulls count as equal. A null current value with a non-null new value counts as a
            // change. Otherwise the current value's Equals decides.
            if ((currentValue == null && newValue == null) || (currentValue != null && currentValue.Equals(newValue)))
                return false;

            currentValue = newValue;
            return true;
        }
    }
}
