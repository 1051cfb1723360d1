/*
 * Pairs a Renderer with the ColorData meant for it.
 */
using UnityEngine;

namespace Common
{
    public class MaterialPropertyBlockColorData
    {
        public Renderer renderer;
        public ColorData colorData;
    }
}
