/*
 * Holds a name id with a start and end color pair.
 */
using UnityEngine;

namespace Common
{
    public class ColorData
    {
        public int nameId;
        public Color startColor;
        public Color endColor;
    }
}
