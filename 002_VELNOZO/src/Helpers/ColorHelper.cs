/*
 * Turns a "#RRGGBB" string into an opaque Unity Color, falling back to black for any other form.
 */
using UnityEngine;
using System.Globalization;

namespace Helpers
{
    /// <summary>
    ///颜色辅助类
    /// </summary>
    public static class ColorHelper
    {
        /// <summary>
        ///格式：#596F62(#RRGGBB)
        /// </summary>
        public static Color HexToColor(string s)
        {
            Color color = new Color(0, 0, 0);
            // A string of another length or without a leading '#' gives black; a null string
            // throws.
            if (s.Length == 7 && s.Substring(0, 1) == "#")//格式：#596F62(#RRGGBB)
            {
                //截取R色码转换成r色值除以255
                int r = int.Parse(s.Substring(1, 2), NumberStyles.AllowHexSpecifier);
                int g = int.Parse(s.Substring(3, 2), NumberStyles.AllowHexSpecifier);
                int b = int.Parse(s.Substring(5, 2), NumberStyles.AllowHexSpecifier);
                color.r = (r / 255.0f);
                color.g = (g / 255.0f);
                color.b = (b / 255.0f);
            }
            return color;
        }
    }
}
