/*
 * Dims or brightens a UI subtree by scaling the RGB of colors recorded at Awake. RecordData walks
 * the hierarchy once, storing each Graphic's color or, for a UIModelShow, white. SetGraphicColor
 * then writes each recorded color times brightness back to its target. SetBrightness applies a
 * value at once or tweens from the last requested value, and it kills any earlier tween first.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using Lua;

//控制UI的亮度，只作用于Grahpic,建议老UI使用
public class UIBrightness : MonoBehaviour
{
    /// <summary>
    /// One recorded target: either a Graphic or, when isModel is set, a UIModelShow, together with
    /// the base color that brightness multiplies.
    /// </summary>
    private class BrightnessData
    {
        public bool isModel;
        public UIModelShow model;
        public UnityEngine.UI.Graphic graphic;
        public Color color;
    }

    private readonly List<BrightnessData> m_DataList = new List<BrightnessData>();
	private float m_Brightness = 1;
    private TweenerProxy tweener;

    void Awake()
    {
        RecordData (transform);
    }

	private void RecordData(Transform tran)
	{
		Graphic graphic = tran.GetComponent<UnityEngine.UI.Graphic> ();
		// A Graphic takes precedence over a UIModelShow on the same object, and the Graphic's
		// children are still visited.
		if (graphic != null) {
			BrightnessData data = new BrightnessData ();
			data.graphic = graphic;
			data.color = graphic.color;
			m_DataList.Add (data);
		} 
        else 
        {
            UIModelShow model = tran.GetComponent<UIModelShow>();

            if (model != null)
            {
                BrightnessData data = new BrightnessData();
                data.model = model;
                data.color = Color.white;
                data.isModel = true;
                m_DataList.Add(data);
                // A model's children are not visited, so graphics under it are not recorded.
                return;
            }
        }

        int childCount = tran.childCount;
		for (int i = 0; i < childCount; i++) 
		{
			Transform trans = tran.GetChild (i);
			//遍历子类GameObject
			RecordData (trans);
		}
        
    }

    //获得采用指定亮度后作用的颜色数据
    private Color GetColor(Color color, float brightness)
    {
        // Alpha is kept unchanged; for example (1,0.5,0.2,0.8) at brightness 0.5 gives
        // (0.5,0.25,0.1,0.8).
        return new Color(color.r * brightness, color.g * brightness, color.b * brightness, color.a);
    }

    //直接改变亮度值
    public TweenerProxy SetBrightness(float brightness,float duration)
	{
        if (duration > 0)
        {
            // The tween starts from the last requested brightness, which is stored before any
            // tween finishes, so a tween started part-way through another begins from the previous
            // target rather than from the value currently shown.
            var lastValue = m_Brightness;
            if (tweener != null)
            {
                tweener.Kill(false);
            }

            tweener=DOTweenProxyExtensions.DoValueTo(()=> {
                return lastValue;
            },(x)=> {
                lastValue = x;
                SetGraphicColor(lastValue);
            },brightness,duration);

            // GetBrightness therefore returns the target value while a tween is still running.
            m_Brightness = brightness;
            return tweener;
        }
        else
        {
            if (tweener != null)
            {
                tweener.Kill(false);
                tweener = null;
            }
            m_Brightness = brightness;
            SetGraphicColor(brightness);
        }
        return null;
    }

    //得到当前亮度值
	public float GetBrightness()
	{
		return m_Brightness;
	}

	public void SetGraphicColor(float brightness)
	{
		for (int i = 0; i < m_DataList.Count; i++) {
            var Data = m_DataList [i];
            // Colors always come from the values recorded at Awake, so any later color change made
            // elsewhere is overwritten here.
            var color= GetColor(Data.color, brightness);
            if (Data.isModel)
            {
                Data.model.SetColor(color);
            }
            else
            {
                Data.graphic.color = color;
            }
		}
	}

    void OnDestroy()
    {
        if (tweener!=null)
        {
            tweener.Kill(false);
        }
    }
}
