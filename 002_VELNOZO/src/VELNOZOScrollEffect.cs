/*
 * Scrolls a RawImage's texture. Awake sizes uvRect so one texel covers one unit of the rect, so a
 * 512-wide rect over a 256-wide texture gives width 2. Update then shifts uvRect by scrollSpeed
 * per second.
 */
using UnityEngine;
using UnityEngine.UI;

public class VELNOZOScrollEffect : MonoBehaviour
{


	private RawImage m_Image;

	public Vector2 scrollSpeed;

	void Awake(){
		SetImageUV ();
	}

	void Update () {
		var uvRect = m_Image.uvRect;
		 uvRect.position += scrollSpeed * Time.deltaTime;
		m_Image.uvRect = uvRect;
	}

	private void SetImageUV()
	{
		m_Image = GetComponent<RawImage>();
		RectTransform rt = this.GetComponent<RectTransform>();
		m_Image.uvRect = new Rect(0, 0, rt.rect.width / m_Image.texture.width, rt.rect.height / m_Image.texture.height);
	}
}
