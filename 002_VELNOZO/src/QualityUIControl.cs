/*
 * Keeps a quality settings panel in step with CustomQuality. Start and OnEnable copy the current
 * values into the controls, each control handler writes its own value back, and Confirm applies
 * the typed resolution.
 */
using UnityEngine;
using UnityEngine.UI;

public class QualityUIControl : MonoBehaviour
{
	public GameObject m_Root;

	public Slider m_TotalSlider;

	public Slider m_BoneSlider;

	public Slider m_TextureSlider;

	public Slider m_VsyncSlider;

	public Toggle m_AnisotropicToggle;

	public Toggle m_AliasingToggle;

	public Toggle m_BillboardToggle;

	public Toggle m_ParticleToggle;

	public InputField m_HorizontalInput;

	public InputField m_VerticalInput;

	private void RefreshData()
	{
		// This also runs after the total level changes, so the detail controls show whatever
		// values CustomQuality reports for that level.
		m_BoneSlider.value = CustomQuality.BlendWeight;
		m_TextureSlider.value = CustomQuality.TextureQuality;
		m_VsyncSlider.value = CustomQuality.VSyncCount;
		m_AnisotropicToggle.isOn = CustomQuality.Anisotropic;
		m_AliasingToggle.isOn = CustomQuality.Aliasing;
		m_BillboardToggle.isOn = CustomQuality.BillboardsFaceCameraPosition;
		m_ParticleToggle.isOn = CustomQuality.SoftParticles;
		m_HorizontalInput.text = Screen.width.ToString();
		m_VerticalInput.text = Screen.height.ToString();
	}

	private void Start()
	{
		// RefreshData leaves the total slider alone, so OnTotalSlider can call it without
		// resetting the value just chosen.
		m_TotalSlider.value = CustomQuality.TotalQuality;
		RefreshData();
	}

	private void OnEnable()
	{
		m_TotalSlider.value = CustomQuality.TotalQuality;
		RefreshData();
	}

	public void OnClickClose()
	{
		m_Root.SetActive(value: false);
	}

	public void OnTotalSlider()
	{
		// Slider values are truncated to int, so a value of 2.7 becomes level 2.
		CustomQuality.TotalQuality = (int)m_TotalSlider.value;
		RefreshData();
	}

	public void OnBoneSlider()
	{
		CustomQuality.BlendWeight = (int)m_BoneSlider.value;
	}

	public void OnTextureSlider()
	{
		CustomQuality.TextureQuality = (int)m_TextureSlider.value;
	}

	public void OnVsyncSlider()
	{
		CustomQuality.VSyncCount = (int)m_VsyncSlider.value;
	}

	public void OnAnisotropicToggle()
	{
		CustomQuality.Anisotropic = m_AnisotropicToggle.isOn;
	}

	public void OnAliasingToggle()
	{
		CustomQuality.Aliasing = m_AliasingToggle.isOn;
	}

	public void OnBillboardToggle()
	{
		CustomQuality.BillboardsFaceCameraPosition = m_BillboardToggle.isOn;
	}

	public void OnParticleToggle()
	{
		CustomQuality.SoftParticles = m_ParticleToggle.isOn;
	}

	public void OnClickConfirm()
	{
		// int.Parse throws on empty or non-numeric text, and in that case nothing is applied.
		int width = int.Parse(m_HorizontalInput.text);
		int height = int.Parse(m_VerticalInput.text);
		CustomQuality.SetResolution(width, height);
	}
}
