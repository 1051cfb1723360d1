/*
 * Builds a runtime panel that edits Unity QualitySettings. Awake wires a button that first loads
 * the panel prefab from an asset bundle (Init, then OnLoaded, then initUI) and on later clicks
 * only shows it again. initUI fills the dropdowns and toggles and routes their events to
 * OnDropChanged and OnValueChanged, which pick a setting by the sender's GameObject name. It then
 * selects the top quality level, and ApplySettings copies the live settings back into the widgets.
 * setDesignContentScale and OnApplicationPause switch the screen between the size read in Awake
 * and a scaled size worked out once and kept in scaleWidth/scaleHeight.
 */
using AssetBundleSystem;
using AssetBundleSystem.Loader;
using UnityEngine;
using UnityEngine.UI;

namespace CustomShaders
{
	public class Quality : MonoBehaviour
	{
		/// <summary>
		/// Label showing the current quality level name; it is assigned once the panel has loaded
		/// and is null before that.
		/// </summary>
		private Text              mShowText;
		public GameObject         qualityGo;
		/// <summary>
		/// Used by OnClickBtn to cycle levels; it is kept apart from the level chosen through the
		/// total dropdown.
		/// </summary>
		private int               currentIndex    = 0;
		private Dropdown          total, bone, vsny, tex;
		private Toggle            anisotropicFiltering, antiAliasing, billboardsFaceCameraPosition, softParticles, resolution;
		private Slider            lodbias;
		/// <summary>
		/// Display mode size read in Awake; turning the resolution toggle off returns the screen to
		/// it.
		/// </summary>
		private int               defaultWidth, defaultHeight;
		/// <summary>
		/// Scaled size; both zero means it has not been worked out yet.
		/// </summary>
		private int               scaleWidth, scaleHeight;

		public void Awake()
		{
			// The first click loads and builds the panel; once qualityGo exists, a click only
			// activates it again.
			transform.Find("Quality/Button").GetComponent<Button>().onClick.AddListener(() =>
			{
				if (qualityGo == null)
				{
					this.Init();
				}
				else
				{
					qualityGo.gameObject.SetActive(true);
				}
			});
			defaultWidth  = Screen.currentResolution.width;
			defaultHeight = Screen.currentResolution.height;
			// Keeps this component, with its stored sizes, across scene loads.
			DontDestroyOnLoad(this);
		}

		public void Init()
		{
			var priority = 1;
			// Loading is asynchronous, so qualityGo stays null until OnLoaded runs.
			AssetLoader.LoadAssetAsGameObject(null, "ui/windows/layout/story/quality.ab", null, false, priority, OnLoaded, null, eABLoadPriority.eMid);
		}

		private void OnLoaded(object[] args, GameObject go, IAssetRef assetRef)
		{
			qualityGo = CloneUtility.CloneGameObject(go, assetRef, Vector3.zero, Quaternion.identity);
			qualityGo.name = "ShowQuality";
			mShowText = qualityGo.transform.Find("Quality/text1").GetComponent<Text>();
			this.initUI(qualityGo);
		}

		private void initUI(GameObject go)
		{
			mShowText = go.transform.Find("Quality/text1").GetComponent<Text>();
			qualityGo.name = "testQuality";
			go.transform.Find("Quality/Close").GetComponent<Button>().onClick.AddListener(() => { qualityGo.gameObject.SetActive(false); });

			//骨骼动画等级
			bone = go.transform.Find("Quality/Drop/bone").GetComponent<Dropdown>();
			// Option order must match the mapping in OnDropChanged: 0 one bone, 1 two bones, 2
			// unlimited.
			bone.options.Clear();
			bone.options.Add(new Dropdown.OptionData(CSTRING.GET_CN(57)));
			bone.options.Add(new Dropdown.OptionData(CSTRING.GET_CN(58)));
			bone.options.Add(new Dropdown.OptionData(CSTRING.GET_CN(59)));
			bone.onValueChanged.AddListener((int index) => { OnDropChanged(bone.gameObject, index); });

			//贴图资源
			tex = go.transform.Find("Quality/Drop/texture").GetComponent<Dropdown>();
			// The four entries map straight to masterTextureLimit 0 to 3, each step halving
			// texture resolution.
			tex.options.Clear();
			tex.options.Add(new Dropdown.OptionData(CSTRING.GET_CN(60)));
			tex.options.Add(new Dropdown.OptionData(CSTRING.GET_CN(61)));
			tex.options.Add(new Dropdown.OptionData(CSTRING.GET_CN(62)));
			tex.options.Add(new Dropdown.OptionData(CSTRING.GET_CN(63)));
			tex.onValueChanged.AddListener((int index) => { OnDropChanged(tex.gameObject, index); });

			//效果质量
			total = go.transform.Find("Quality/Drop/total").GetComponent<Dropdown>();
			total.options.Clear();
			// Options follow QualitySettings.names, so the dropdown index equals the quality level
			// index.
			string[] datas = QualitySettings.names;
			for (int i = 0; i < datas.Length; i++)
			{
				total.options.Add(new Dropdown.OptionData(datas[i]));
			}
			total.onValueChanged.AddListener((int index) => { OnDropChanged(total.gameObject, index); });

			//垂直同步
			vsny = go.transform.Find("Quality/Drop/vsny").GetComponent<Dropdown>();
			// The index is written straight to vSyncCount: 0 off, 1 every VBlank, 2 every second
			// VBlank.
			vsny.options.Clear();
			vsny.options.Add(new Dropdown.OptionData(CSTRING.GET_CN(64)));
			vsny.options.Add(new Dropdown.OptionData("VBlank"));
			vsny.options.Add(new Dropdown.OptionData("Second VBlank"));
			vsny.onValueChanged.AddListener((int index) => { OnDropChanged(vsny.gameObject, index); });

			//各向异性过滤模式
			anisotropicFiltering = go.transform.Find("Quality/toggle/anisotropicFiltering").GetComponent<Toggle>();
			anisotropicFiltering.onValueChanged.AddListener((bool ison) => { OnValueChanged(anisotropicFiltering.gameObject, ison); });

			//图形质量
			antiAliasing = go.transform.Find("Quality/toggle/antiAliasing").GetComponent<Toggle>();
			antiAliasing.onValueChanged.AddListener((bool ison) => { OnValueChanged(antiAliasing.gameObject, ison); });
			//二维图片是否面对摄像机 关了后杂树等物体摄像机旋转的时候将不会旋转。
			billboardsFaceCameraPosition = go.transform.Find("Quality/toggle/billboardsFaceCameraPosition").GetComponent<Toggle>();
			billboardsFaceCameraPosition.onValueChanged.AddListener((bool ison) => { OnValueChanged(billboardsFaceCameraPosition.gameObject, ison); });
			//软粒子
			softParticles = go.transform.Find("Quality/toggle/softParticles").GetComponent<Toggle>();
			softParticles.onValueChanged.AddListener((bool ison) => { OnValueChanged(softParticles.gameObject, ison); });

			//清晰度
			lodbias = go.transform.Find("Quality/Drop/Slider").GetComponent<Slider>();
			// The slider writes lodBias directly instead of going through OnValueChanged.
			lodbias.onValueChanged.AddListener((float t) => { QualitySettings.lodBias = t; });

			//2D设计的缩放
			resolution = go.transform.Find("Quality/toggle/resolution").GetComponent<Toggle>();
			resolution.onValueChanged.AddListener((bool ison) => { OnValueChanged(resolution.gameObject, ison); });

			// Starts at the highest level with expensive changes applied, then brings the widgets
			// in line with it.
			QualitySettings.SetQualityLevel(QualitySettings.names.Length - 1, true);
			ApplySettings();
			// A toggle fires its listener only when its state changes, so a toggle that is already
			// off leaves the screen size alone here.
			resolution.isOn = false;
		}

		public void OnClickBtn()
		{
			string[] m_AllQuality = QualitySettings.names;
			// Cycles with wrap-around: with six levels, index 5 steps to 6 and wraps to 0.
			currentIndex++;
			if (currentIndex >= m_AllQuality.Length)
			{
				currentIndex = 0;
			}
			QualitySettings.SetQualityLevel(currentIndex, true);
			mShowText.text = m_AllQuality[currentIndex];
		}

		public void OnDropChanged(GameObject sender, int index)
		{
			// Dispatch is by GameObject name, so the prefab objects must keep the names bone,
			// texture, total and vsny; any other name does nothing.
			string name = sender.name;
			switch (name)
			{
				default:
					break;
				case "bone":
					if (index == 0)
					{
						QualitySettings.skinWeights = SkinWeights.OneBone;
					}
					else if (index == 1)
					{
						QualitySettings.skinWeights = SkinWeights.TwoBones;
					}
					else if (index == 2)
					{
						QualitySettings.skinWeights = SkinWeights.Unlimited;
					}
					break;
				case "texture":
					QualitySettings.masterTextureLimit = index;
					break;
				case "total":
					QualitySettings.SetQualityLevel(index, true);
					mShowText.text = QualitySettings.names[index];
					// A new quality level replaces the other settings, so the other widgets are
					// refreshed to match.
					ApplySettings();
					break;
				case "vsny":
					QualitySettings.vSyncCount = index;
					break;
			}
		}

		public void OnValueChanged(GameObject sender, bool ison)
		{
			string name = sender.name;
			switch (name)
			{
				default:
					break;
				case "anisotropicFiltering":
					// On keeps any mode already active, such as ForceEnable, and picks Enable only
					// when filtering was off.
					QualitySettings.anisotropicFiltering = ison ? (QualitySettings.anisotropicFiltering == AnisotropicFiltering.Disable ? AnisotropicFiltering.Enable : QualitySettings.anisotropicFiltering) : AnisotropicFiltering.Disable;
					break;
				case "antiAliasing":
					// Turning the toggle on uses 2x MSAA unless MSAA is already on; off turns it off.
					QualitySettings.antiAliasing = ison ? (QualitySettings.antiAliasing == 0 ? 2 : QualitySettings.antiAliasing) : 0;
					break;
				case "billboardsFaceCameraPosition":
					QualitySettings.billboardsFaceCameraPosition = ison ? true : false;
					break;
				case "softParticles":
					QualitySettings.softParticles = ison ? true : false;
					break;
				case "resolution":
					this.setDesignContentScale(ison);
					break;
			}
		}

		public void setDesignContentScale(bool ison)
		{
			// Off restores the display size read in Awake.
			if (false == ison)
			{
				Screen.SetResolution(defaultWidth, defaultHeight, true);
				return;
			}

			// Worked out once: a 1280x720 design is fitted to the screen's aspect ratio by
			// widening or heightening it. Example: a 2560x1080 display has a ratio of about 2.37,
			// above 1.78, so dw = floor(720 × 2.37…) = 1706, giving 1706x720.
			if (scaleWidth == 0 && scaleHeight == 0)
			{
				int wd = Screen.currentResolution.width;
				int hg = Screen.currentResolution.height;
				int dw = 1280;
				int dh = 720;
				float d_ratio = (float)dw / dh;
				float realRatio = (float)wd / hg;

				if (d_ratio < realRatio)
				{
					dw = Mathf.FloorToInt(dh * realRatio);
				}
				else if (d_ratio > realRatio)
				{
					dh = Mathf.FloorToInt(dw / realRatio);
				}

				// The result is kept only if it is narrower than the screen; otherwise the fields
				// stay zero and the toggle changes nothing.
				if (((float)dw / (float)wd) < 1.0f)
				{
					scaleWidth = dw;
					scaleHeight = dh;
				}
			}

			if (scaleWidth > 0 && scaleHeight > 0)
			{
				// Each call moves the stored width by one, switching it between even and odd; in
				// the example 1706 becomes 1707.
				if (scaleWidth % 2 == 0) ++scaleWidth;
				else                      --scaleWidth;
				Screen.SetResolution(scaleWidth, scaleHeight, true);
			}
		}

		private void OnApplicationPause(bool paused)
		{
			// On resume the chosen resolution is applied again, the scaled one if scaling is on
			// and it has been worked out, otherwise the default.
			if (!paused)
			{
				if (scaleWidth == 0 || scaleHeight == 0 || !resolution.isOn)
				{
					Screen.SetResolution(defaultWidth, defaultHeight, true);
				}
				else
				{
					Screen.SetResolution(scaleWidth, scaleHeight, true);
				}
			}
		}

		private void ApplySettings()
		{
			// Assigning a widget value fires its listener when the value changes, so the matching
			// handler writes the same setting back. The total handler calls this method again, but
			// by then no value changes.
			total.value = QualitySettings.GetQualityLevel();
			if (QualitySettings.skinWeights == SkinWeights.OneBone)
				bone.value = 0;
			else if (QualitySettings.skinWeights == SkinWeights.TwoBones)
				bone.value = 1;
			else if (QualitySettings.skinWeights == SkinWeights.Unlimited)
				bone.value = 2;

			// Dropdown indices line up with vSyncCount and masterTextureLimit as set in
			// OnDropChanged.
			vsny.value                           = QualitySettings.vSyncCount;
			tex.value                            = QualitySettings.masterTextureLimit;
			anisotropicFiltering.isOn            = QualitySettings.anisotropicFiltering == AnisotropicFiltering.Disable ? false : true;
			antiAliasing.isOn                    = QualitySettings.antiAliasing == 0 ? false : true;
			billboardsFaceCameraPosition.isOn    = QualitySettings.billboardsFaceCameraPosition;
			softParticles.isOn                   = QualitySettings.softParticles;
			lodbias.value                        = QualitySettings.lodBias;
		}
	}
}
