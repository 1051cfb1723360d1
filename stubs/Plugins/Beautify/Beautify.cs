// Stand-in for Beautify's camera effect: it keeps its tone settings and enabled state; nothing is
// drawn.
using UnityEngine;

namespace BeautifyEffect
{
    public partial class Beautify : MonoBehaviour
    {
        public float brightness { get; set; } = 1f;
        public float contrast { get; set; } = 1f;
        public float saturate { get; set; }
        public Color tintColor { get; set; } = new Color(1f, 1f, 1f, 0f);
    }
}
