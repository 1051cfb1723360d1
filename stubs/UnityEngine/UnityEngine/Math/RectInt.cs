// Stand-in for Unity's UnityEngine.RectInt: an axis-aligned rectangle of ints (pixel and cell areas).
using System;

namespace UnityEngine
{
}
