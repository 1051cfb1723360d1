/*
 * Controls one emoticon element that shows either a static icon loaded through spriteLoader or a
 * sprite animation, and hides it by scaling it to zero.
 */
using UnityEngine;
using VELNOZO;
using UnityEngine.UI;


public class EmotInfo : VELNOZOResourceLoader
{
    /// <summary>
    /// Counter shared by all instances; SetName increments it before use, so names start at emot1.
    /// </summary>
    public static int guid = 0;
    public Image EmotIcon;
    public SpriteAnimationPlayer AnimationPlayer;

    public void SetName()
    {
        if (EmotIcon != null)
        {
            EmotIcon.gameObject.name = string.Format("emot{0}", ++guid);
        }
    }

    public void SetAnimation(string iconName)
    {
        // Both loaders first call Resume to restore scale and activate the object, then switch the
        // Image off.
        Resume();
        if (EmotIcon != null)
        {
            EmotIcon.enabled = false;
        }

        if (AnimationPlayer != null)
        {
            AnimationPlayer.Load(iconName);
        }
    }

    public void SetSize(Vector2 size)
    {
        if (EmotIcon != null)
        {
            EmotIcon.GetComponent<RectTransform>().sizeDelta = size;
        }
    }

    public void LoadIcon(string iconname, bool native)
    {
        Resume();
        if (EmotIcon != null)
        {
            EmotIcon.enabled = false;
        }
        spriteLoader.LoadIconAsset(EmotIcon, iconname, native, false, true);
    }

    public void Recycle()
    {
        Hide();
    }

    public void Hide()
    {        
        // Recycle and Hide keep the object active and only shrink its scale to zero; Resume
        // reverses this.
        gameObject.transform.localScale = Vector3.zero;
    }

    public void Resume()
    {
        gameObject.transform.localScale = Vector3.one;
        gameObject.SetActive(true);
    }
}
