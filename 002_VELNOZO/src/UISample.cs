/*
 * UI callbacks that change the texture, strength and speed of the cloud shadow referenced by sscs,
 * calling its Refresh after each change.
 */
using UnityEngine;

public class UISample : MonoBehaviour
{
    public ScreenSpaceCloudShadow sscs;

    public Texture A, B, C, D;

    // PUBLIC

    public void OnTexture(int index)
    {
        // An index outside 0–3 leaves the texture and tiling unchanged, but Refresh is still
        // called.
        switch (index)
        {
            case 0: sscs.cloudTexture = A; sscs.cloudTiling.x = 3; sscs.cloudTiling.y = 3; break;
            case 1: sscs.cloudTexture = B; sscs.cloudTiling.x = 6; sscs.cloudTiling.y = 6; break;
            case 2: sscs.cloudTexture = C; sscs.cloudTiling.x = 5; sscs.cloudTiling.y = 5; break;
            case 3: sscs.cloudTexture = D; sscs.cloudTiling.x = 5; sscs.cloudTiling.y = 5; break;
        }
        sscs.Refresh();
    }

    public void OnIntensity(float value)
    {
        sscs.shadowIntensity = value;
        sscs.Refresh();
    }

    public void OnSpeed(float value)
    {
        // Both axes get the same speed, so a slider value of 2 gives 0.1 on each axis.
        sscs.cloudWindSpeed.x = 0.05f * value;
        sscs.cloudWindSpeed.y = 0.05f * value;

        sscs.Refresh();
    }
}
