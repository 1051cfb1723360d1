/*
 * Hands device layout settings to VELNOZODeviceAutoFit. The layout name and both landscape factors
 * are stored before LoadConfig is called with the asset bundle name and a null second argument.
 */
using Configs;
using GameState;
using UnityEngine;
using XNode;

namespace GameState
{
    public static class GameConfigLoader
    {

        public static void PreloadGameConfig()
        {

        }

        public static void PreloadDeviceLayoutConfig(string configAssetBundleName, string deviceGeneration, float landscapeLeftFactor, float landscapeRightFactor)
        {
			VELNOZODeviceAutoFit.s_CurrentDeviceLayoutName = deviceGeneration;
			VELNOZODeviceAutoFit.SetLandscapeFactor(landscapeLeftFactor, landscapeRightFactor);
			VELNOZODeviceAutoFit.LoadConfig(configAssetBundleName, null);
        }
    }
}
