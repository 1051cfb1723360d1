using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Collection of so-called packers that pack several fields into one float.
/// </summary>
public static class Packer
{
    /// <summary>
    /// Pack four [0, 1] range values into the specified float.
    /// </summary>
    /// <param name="x">A [0, 1] range value to pack.</param>
    /// <param name="y">A [0, 1] range value to pack.</param>
    /// <param name="z">A [0, 1] range value to pack.</param>
    /// <param name="w">A [0, 1] range value to pack.</param>
    /// <returns>The given values in the form of squashed into a float.</returns>
    public static float ToFloat(float x, float y, float z, float w)
    {
        // Clamping keeps each 6-bit field from spilling into its neighbour.
        x = (x < 0f) ? 0f : ((1f < x) ? 1f : x);
        y = (y < 0f) ? 0f : ((1f < y) ? 1f : y);
        z = (z < 0f) ? 0f : ((1f < z) ? 1f : z);
        w = (w < 0f) ? 0f : ((1f < w) ? 1f : w);

        // Four 6-bit fields (0–63) use 24 bits. A float holds integers up to 16777215 exactly, so
        // no field is rounded. x = 1 gives 63, and w = 1 gives 63 << 18 = 16515072. Flooring makes
        // 0.999 store as 62.
        return
            ((Mathf.FloorToInt(w * 63f)) << 18) +
            ((Mathf.FloorToInt(z * 63f)) << 12) +
            ((Mathf.FloorToInt(y * 63f)) << 6) +
            ((Mathf.FloorToInt(x * 63f)));
    }

    /// <summary>
    /// Pack four [0, 1] range values into the specified float.
    /// </summary>
    /// <param name="factor">The 4 values to pack.</param>
    /// <returns>Returns a value containing all 4 values in a single specified float.</returns>
    public static float ToFloat(Vector4 factor)
    {
        return Packer.ToFloat(Mathf.Clamp01(factor.x), Mathf.Clamp01(factor.y), Mathf.Clamp01(factor.z), Mathf.Clamp01(factor.w));
    }

    /// <summary>
    /// Pack three [0, 1] range values into the specified float.
    /// </summary>
    /// <param name="x">A [0, 1] range value to pack.</param>
    /// <param name="y">A [0, 1] range value to pack.</param>
    /// <param name="z">A [0, 1] range value to pack.</param>
    /// <returns>Returns a value containing all 3 values in a single specified float.</returns>
    public static float ToFloat(float x, float y, float z)
    {
        x = (x < 0f) ? 0f : ((1f < x) ? 1f : x);
        y = (y < 0f) ? 0f : ((1f < y) ? 1f : y);
        z = (z < 0f) ? 0f : ((1f < z) ? 1f : z);

        // Three 8-bit fields (0–255) fill 24 bits. A reader must divide by 255 to get the values
        // back.
        return
            ((Mathf.FloorToInt(z * 255f)) << 16) +
            ((Mathf.FloorToInt(y * 255f)) << 8) +
            ((Mathf.FloorToInt(x * 255f)));
    }

    /// <summary>
    /// Pack two [0, 1] range values into the specified float.
    /// </summary>
    /// <param name="x">A [0, 1] range value to pack.</param>
    /// <param name="y">A [0, 1] range value to pack.</param>
    /// <returns>Returns a value containing all 2 values in a single specified float.</returns>
    public static float ToFloat(float x, float y)
    {
        x = (x < 0f) ? 0f : ((1f < x) ? 1f : x);
        y = (y < 0f) ? 0f : ((1f < y) ? 1f : y);

        // Two 12-bit fields (0–4095) fill 24 bits, giving finer steps than the three- and
        // four-value forms.
        return
            ((Mathf.FloorToInt(y * 4095f)) << 12) +
            ((Mathf.FloorToInt(x * 4095f)));
    }
}
