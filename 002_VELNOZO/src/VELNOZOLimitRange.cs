/*
 * Clamps this object's position into a box each LateUpdate, in the space chosen by model: 1 is
 * world position, 2 anchoredPosition, 3 anchoredPosition3D, and anything else local position. A
 * negative model passed to SetLimitRangeArgs disables the component and keeps the old bounds.
 */
using UnityEngine;

public class VELNOZOLimitRange : MonoBehaviour 
{
	public float left;
	public float right;
	public float top;
	public float bottom;
	public int model;
	public void SetLimitRangeArgs (int model,float left, float right, float top, float bottom)
	{
		bool isOpen = model >= 0;
		this.enabled = isOpen;
		if (isOpen)
		{
			this.model = model;
			this.left = left;
			this.right = right;
			this.top = top;
			this.bottom = bottom;
		}
	}

	void LateUpdate()
	{
		Vector3 pos;
		switch(model)
		{
			case 1:pos = this.transform.position;break;
			// Models 2 and 3 cast the transform to RectTransform, so the object must have one.
			case 2:pos = (Vector3)((RectTransform)this.transform).anchoredPosition;break;
			case 3:pos = ((RectTransform)this.transform).anchoredPosition3D;break;
			default:pos = this.transform.localPosition;break;
		}
		// Each axis is corrected independently every frame.
		if (pos.x < left)
			pos.x = left;
		else if (pos.x > right)
			pos.x = right;
		// top is the upper bound and bottom the lower bound, so with top 200 a y of 250 becomes
		// 200.
		if (pos.y > top)
			pos.y = top;
		else if (pos.y < bottom)
			pos.y = bottom;

		switch(model)
		{
			case 1:this.transform.position = pos;break;
			case 2:((RectTransform)this.transform).anchoredPosition = pos;break;
			case 3:((RectTransform)this.transform).anchoredPosition3D = pos;break;
			default:this.transform.localPosition = pos;break;
		}
	}
}
