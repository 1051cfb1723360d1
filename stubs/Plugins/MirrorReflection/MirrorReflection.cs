// Stand-in for MirrorReflection, the community planar-reflection script: the reflection texture
// its reflection camera renders into, shared by the game's ReflectionCameraControl. Nothing is
// rendered here, so the texture is whatever was set.
using UnityEngine;

public partial class MirrorReflection : MonoBehaviour
{
    public static RenderTexture m_ReflectionTexture;
}
