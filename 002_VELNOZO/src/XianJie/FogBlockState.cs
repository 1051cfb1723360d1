/*
 * Two fog block states; Open is 0, the value of an unset field.
 */
using UnityEngine;

namespace XianJie
{
    public enum FogBlockState { Open, Close }
}
