/*
 * Turns the Bloom_ImageEffect on the main logic camera on or off; it does nothing when there is no
 * map logic camera, no camera, or no such component on it.
 */
using UnityEngine;
namespace GameState.Effect
{
    public class ImageEffectManager
    {
        public void SetEnableBloom(bool enable)
        {
            if (GameFrame.HasMapLogicCamera == false)
                return;

            UnityEngine.Camera main_cam = GameFrame.MainLogicCamera;
            if (main_cam)
            {
                Bloom_ImageEffect bloomImageEffect = main_cam.GetComponent<Bloom_ImageEffect>();
                if (bloomImageEffect != null)
                {
                    bloomImageEffect.enabled = enable;
                }
            }
        }
    }
}
