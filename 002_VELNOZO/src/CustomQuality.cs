/*
 * Static wrapper that reads and writes Unity QualitySettings through properties, remapping some to
 * a simpler range or a boolean. Each property goes straight to the live QualitySettings, so no
 * state is kept here. SetResolution either derives a fullscreen resolution from the monitor or
 * applies a requested size.
 */
using UnityEngine;

public class CustomQuality
{ 
    public static int TotalQuality
    {
        get
        {
            return QualitySettings.GetQualityLevel();
        }
        set
        {
            // The second argument tells Unity to apply costly changes, such as anti-aliasing, at
            // once.
            QualitySettings.SetQualityLevel(value, true);
        }
    }
    public static int VSyncCount
    {
        get
        {
            return QualitySettings.vSyncCount;
        }
        set
        {
            QualitySettings.vSyncCount = value;
        }
    }
    public static int TextureQuality
    {
        get
        {
            // Inverts masterTextureLimit so higher means sharper: 3 maps to limit 0 (full-size
            // textures) and 0 maps to limit 3.
            return (3- QualitySettings.masterTextureLimit);
        }
        set
        {
            QualitySettings.masterTextureLimit = 3 - value;
        }
    }
    public static int BlendWeight
    {
        get
        {
            return (0);
        }
        set
        {
        }
    }
    public static bool Anisotropic
    {
        get
        {
            // AnisotropicFiltering.Enable reads as false; only ForceEnable counts as on.
            return (QualitySettings.anisotropicFiltering == AnisotropicFiltering.ForceEnable);
        }
        set
        {
            QualitySettings.anisotropicFiltering  = (value ? AnisotropicFiltering.ForceEnable : AnisotropicFiltering.Disable);
        }
    }
    public static bool Aliasing
    {
        get
        {
            // Any other MSAA sample count, such as 4 or 8, reads as false.
            return (QualitySettings.antiAliasing == 2);
        }
        set
        {
            QualitySettings.antiAliasing =(value ? 2 : 0);
        }
    }
    public static bool BillboardsFaceCameraPosition
    {
        get
        {
            return (QualitySettings.billboardsFaceCameraPosition);
        }
        set
        {
            QualitySettings.billboardsFaceCameraPosition = value;
        }
    }
    public static bool SoftParticles
    {
        get
        {
            return (QualitySettings.softParticles);
        }
        set
        {
            QualitySettings.softParticles = value;
        }
    }

    public static void SetResolution(int scaleWidth,int scaleHeight)
    {
        // Both zero selects automatic mode: start from 1280x720 and widen or heighten it to match
        // the monitor's aspect ratio.
        if (scaleWidth==0&& scaleHeight==0)
        {
            var currentResWidth = Screen.currentResolution.width;
            var currentResHeight = Screen.currentResolution.height;
            float targetWidth = 1280;
            float targetHeight = 720;
            var targetRatio = targetWidth / targetHeight;
            var screenRatio = (float)currentResWidth / (float)currentResHeight;
            // For example, a 2560x1080 monitor has a ratio of about 2.37, so the width becomes
            // floor(720*2.37)=1706 and the target is 1706x720.
            if (targetRatio < screenRatio)
                targetWidth = Mathf.FloorToInt(targetHeight * screenRatio);
            else if (targetRatio > screenRatio)
                targetHeight = Mathf.FloorToInt(targetWidth / screenRatio);
            // Applies only when the target is narrower than the monitor, so on a screen 1280 wide
            // or smaller nothing changes.
            if ((targetWidth / currentResWidth) < 1)
            {
                scaleWidth = (int)(targetWidth);
                scaleHeight = (int)(targetHeight);
                Screen.SetResolution(scaleWidth, scaleHeight, true);
            }
        }
        else if (scaleWidth>0&& scaleHeight>0)
        {
            // Flips the lowest bit of the width, so 1920 becomes 1921 and 1921 becomes 1920; any
            // other mix of zero and negative sizes does nothing.
            if ((scaleWidth & 1) == 0)
                scaleWidth += 1;
            else
                scaleWidth -= 1;
            Screen.SetResolution(scaleWidth,scaleHeight,true);
        }
    }

    public static void PrintQualitySettingsProperty()
    {
      
    }
}
