// Stand-in for the ScreenSpaceCloudShadow camera effect: it keeps its cloud settings; nothing is
// drawn, so Refresh has no material to update.
using UnityEngine;

public partial class ScreenSpaceCloudShadow : MonoBehaviour
{
    public Texture cloudTexture;
    public Vector2 cloudTiling = Vector2.one;
    public Vector2 cloudWindSpeed;
    public float shadowIntensity = 1f;

    public void Refresh()
    {
    }
}
