// Stand-in for FImpossible's Look Animator: it keeps the object to follow and its enabled state;
// no bone is turned.
using UnityEngine;

namespace FIMSpace.FLook
{
    public partial class FLookAnimator : MonoBehaviour
    {
        public Transform ObjectToFollow;
    }
}
