/*
 * Switches the post-process effects on this object. Start collects every BaseEffect component here
 * and turns them all off, so all effects begin disabled. The other methods then enable or
 * configure single effects: Wiggle and Negative through their own fields, and any entry of
 * internelEffect by its list position.
 */
using Colorful;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 屏幕后处理效果．按照字段顺序，序号从0开始
/// </summary>
[APILevel(10, "20230607 devuser 屏幕后处理效果控制")]
public class CameraScreenEffect : MonoBehaviour
{
    public Wiggle wiggle;
    public Negative negative;
    //激活的屏幕处理效果列表
    public List<BaseEffect> internelEffect;
    protected List<BaseEffect> baseEffects;
    void Start()
    {
        // baseEffects is built only once, so DisableAllEffect does nothing before Start has filled
        // it.
        if (baseEffects == null)
        {
            BaseEffect[] allEffect = gameObject.GetComponents<BaseEffect>();


            baseEffects = new List<BaseEffect>(allEffect);
            foreach (var item in baseEffects)
            {
                item.enabled = false;
            }
        }
    }



    [APILevel(10, "20230607 devuser 屏幕后处理效果控制")]
    public void DisableAllEffect()
    {
        if (baseEffects != null)
        {
            foreach (var item in baseEffects)
            {
                item.enabled = false;
            }
        }
    }

    [APILevel(10, "20230607 devuser 屏幕后处理效果控制")]
    public void SetWiggle(bool enbaled, int mode, float speed, float fre, float am)
    {
        if (wiggle != null)
        {
            wiggle.enabled = enbaled;
            // Parameters are written only when enabling, so disabling leaves the last settings on
            // the component; mode is cast straight to Wiggle.Algorithm.
            if (enbaled)
            {
                wiggle.Mode = (Wiggle.Algorithm)mode;
                wiggle.Speed = speed;
                wiggle.Frequency = fre;
                wiggle.Amplitude = am;
            }
        }
    }

    [APILevel(67, "202340521 devuser 屏幕反色后处理效果")]
    public void SetNegative(bool enbaled, float Amount, float fadeTime)
    {
        if (negative != null)
        {
            // Negative is not toggled here; its Fade call receives the flag, the amount and the
            // duration.
            negative.Fade(enbaled, Amount, fadeTime);
        }
    }



    [APILevel(10, "20230607 devuser 屏幕后处理效果控制")]
    public void EnableIndex(bool enable, int index)
    {
        // Out-of-range indexes and null entries log an error instead of throwing.
        if (index >= 0 && index < internelEffect.Count)
        {
            BaseEffect baseEffect = internelEffect[index];
            if (baseEffect != null)
            {
                baseEffect.enabled = enable;
            }
            else
            {
                Debug.LogError(string.Format("激活的屏幕后处理效果{0}为空", index));
            }
        }
        else
        {
            Debug.LogError(string.Format("激活的屏幕后处理效果{0}越界", index));
        }
    }

}
