/*
 * Turns every listed Coffee UIExtensions effect component on in PlayEffect and off in StopEffect;
 * the index argument is ignored.
 */
using UnityEngine;
using Coffee.UIExtensions;

namespace VELNOZO
{
	public class VELNOZOEffectCoffeeUIExtensions : UIShaderEffect
	{
		public UIEffectBase[] m_UIEffectBaseArray;
		public override void PlayEffect (int index)
		{
			for (int i = 0; i < m_UIEffectBaseArray.Length; ++i)
			{
				m_UIEffectBaseArray[i].enabled = true;
			}
		}

		public override void StopEffect (int index)
		{
			for (int i = 0; i < m_UIEffectBaseArray.Length; ++i)
			{
				m_UIEffectBaseArray[i].enabled = false;
			}
		}
	}
}
