// Stand-in for DragonBones' UnityUGUIDisplay: the UI graphic that shows one slot's mesh of an
// armature built for the UI. Written by the actors part, which alone uses it (DragonBonesActor
// draws these displays into a command buffer); the stand-in's armatures make none, so it keeps
// its mesh and draws nothing.
using UnityEngine;
using UnityEngine.UI;

namespace DragonBones
{
    public partial class UnityUGUIDisplay : MaskableGraphic
    {
        public Mesh sharedMesh;
    }
}
