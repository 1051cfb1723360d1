using UnityEngine;

namespace Helpers
{
    /// <summary>
    /// The bridge to the Android native side (splash screens). There is no native side on this
    /// platform: the calls do nothing.
    /// </summary>
    public class AndroidSDKProxy
    {
        private static AndroidSDKProxy s_Instance;

        public static AndroidSDKProxy Insance
        {
            get
            {
                if (s_Instance == null)
                {
                    s_Instance = new AndroidSDKProxy();
                }
                return s_Instance;
            }
        }

        public void ScreenSlashShow()
        {
            Debug.Log("AndroidSDKProxy.ScreenSlashShow: no native side");
        }

        public void ScreenSlashClose()
        {
            Debug.Log("AndroidSDKProxy.ScreenSlashClose: no native side");
        }

        public void HideCustomSplash()
        {
            Debug.Log("AndroidSDKProxy.HideCustomSplash: no native side");
        }
    }
}
