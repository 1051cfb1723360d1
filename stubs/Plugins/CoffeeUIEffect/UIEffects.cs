// Stand-in for Coffee UIEffect's mesh effects: they keep their settings (and their enabled
// state, from Behaviour); nothing is drawn.
using UnityEngine;

namespace Coffee.UIExtensions
{
    public abstract partial class UIEffectBase : MonoBehaviour
    {
    }

    public partial class UIDissolve : UIEffectBase
    {
        public float effectFactor { get; set; }
    }

    public partial class UIHsvModifier : UIEffectBase
    {
        public float hue { get; set; }
        public float saturation { get; set; }
        public float value { get; set; }
    }
}
