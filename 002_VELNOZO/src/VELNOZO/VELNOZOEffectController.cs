/*
 * Loads a pooled UI effect from an asset bundle under this object and steps it through fade-in,
 * playing and fade-out stages using a CanvasGroup's alpha. LoadEffect restarts the stage machine,
 * takes a new load handle and asks the pool loader to spawn the effect. The load callback keeps
 * only the asset whose handle matches the latest request and despawns any other. Update advances
 * alpha each frame; once the timeout passes, it fades out and then destroys or deactivates the
 * object. Unload, disable and destroy clear the LoadStruct callback, so a load that finishes
 * afterwards despawns its asset instead of attaching it.
 */
namespace VELNOZO
{
	using UnityEngine;

	public class VELNOZOEffectController : MonoBehaviour
	{
		/// <summary>
		/// The pool loader is given this object's method rather than the controller's. Setting
		/// m_callback to null detaches the controller, and any asset that arrives afterwards goes
		/// straight back to the pool.
		/// </summary>
		protected class LoadStruct
		{
			public AssetBundleSystem.Loader.LoadSpawnPoolCallback m_callback;
			public void OnEffectLoaded(object[] input_args, PoolSystem.PooledAsset asset)
			{
				if (m_callback != null)
				{
					m_callback(input_args, asset);
				}
				else
				{
					asset.Despawn();
				}
			}
		}

		protected enum stage
		{
			none,
			fadein,
			playing,
			fadeout
		}

		public const string poolname = "#UIEffect";

		public float m_fadinSpeed;
		public float m_fadoutSpeed;
		public float m_timeout;
		public bool m_timeoutDestroy;
		public bool m_autoStart;

		public string m_preloadAssetBundleName;
		public string m_preloadAssetName;

		protected CanvasGroup m_canvasGroup;
		protected stage m_stage;
		protected float m_timePassed = 0;
		protected LoadStruct m_loader = new LoadStruct();
		protected PoolSystem.PooledAsset m_asset;
		protected int m_loadHandle = 0;
		protected bool m_hasInit = false;

		public void LoadEffect(string assetBundleName)
		{
			LoadEffect(assetBundleName, null, true, true);
		}

		public void LoadEffect(string assetBundleName, string assetName, bool startNow, bool autoStart)
		{
			Restart(startNow);

			m_autoStart = autoStart;
			m_loader.m_callback = OnEffectLoaded;

			object[] args = new object[1];
			// Every request gets a fresh handle. If calls receive handles 1 and then 2 and asset 1
			// arrives last, it fails the handle check in OnEffectLoaded and is despawned.
			args[0] = ++m_loadHandle;

			AssetBundleSystem.Loader.AssetPoolLoader.SpawnGameObject(args, poolname, assetBundleName, assetName, true, m_loader.OnEffectLoaded, null);
		}

		protected void OnEffectLoaded(object[] input_args, PoolSystem.PooledAsset asset)
		{
			int handle = (int)input_args[0];
			if (m_loadHandle != handle)
			{
				asset.Despawn();
				return;
			}

			// A newer effect replaces the attached one, which is returned to the pool first.
			if (m_asset != null)
			{
				m_asset.Despawn();
			}

			m_asset = asset;

			// Passing false keeps the asset's local position, rotation and scale instead of
			// preserving its world placement.
			m_asset.transform.SetParent(this.transform, false);
		}

		public void UnloadEffect()
		{
			if (m_asset)
			{
				m_asset.Despawn();
			}

			m_asset = null;
			m_loader.m_callback = null;
		}

		protected void KillSelf()
		{
			m_loader.m_callback = null;
			if (m_asset != null)
			{
				m_asset.Despawn();
			}

			CloneUtility.DestoryGameObject(gameObject);
		}

		/// <summary>
		/// Runs its body once. A CanvasGroup is fetched or added only when some fade speed is
		/// positive, so without fades m_canvasGroup stays null. Restart and Update touch it only
		/// under matching speed checks.
		/// </summary>
		protected void Initialize()
		{
			if (m_hasInit)
			{
				return;
			}

			m_hasInit = true;

			if (m_fadinSpeed > 0 || m_fadoutSpeed > 0)
			{
				if (m_canvasGroup == null)
				{
					m_canvasGroup = gameObject.GetComponent<CanvasGroup>();
				}

				if (m_canvasGroup == null)
				{
					m_canvasGroup = gameObject.AddComponent<CanvasGroup>();
					// A group added here blocks no raycasts and takes no input, so the effect does
					// not catch clicks.
					m_canvasGroup.blocksRaycasts = false;
					m_canvasGroup.interactable = false;
				}

				if (m_autoStart)
				{
					m_stage = stage.fadein;
				}
			}
			else if (m_autoStart)
			{
				m_stage = stage.playing;
			}
		}

		protected void Awake()
		{
			Initialize();
		}

		protected void Start()
		{
			if (!string.IsNullOrEmpty(m_preloadAssetBundleName))
			{
				LoadEffect(m_preloadAssetBundleName, null, true, m_autoStart);
			}
		}

		/// <summary>
		/// With a fade configured, true starts at fadein, or playing when there is no fade-in.
		/// False parks the effect in none, where Update does nothing. Alpha starts at 0 only when
		/// there is a fade-in speed.
		/// </summary>
		public void Restart(bool flag)
		{
			Initialize();

			if (m_fadinSpeed > 0 || m_fadoutSpeed > 0)
			{
				if (m_fadinSpeed > 0)
				{
					m_canvasGroup.alpha = 0;
				}
				else
				{
					m_canvasGroup.alpha = 1;
				}

				if (flag)
				{
					m_stage = stage.fadein;
				}
				else
				{
					m_stage = stage.none;
				}
			}
			else if (flag)
			{
				m_stage = stage.playing;
			}
			else
			{
				m_stage = stage.none;
			}

			m_timePassed = 0;
		}

		protected void OnEnable()
		{
			// Unity runs Awake before OnEnable, so Initialize has already set up the CanvasGroup.
			Restart(m_autoStart);
		}

		protected void OnDisable()
		{
			m_timePassed = 0;
			m_loader.m_callback = null;
		}

		protected void OnDestroy()
		{
			m_loader.m_callback = null;
		}

		protected void Update()
		{
			if (m_stage == stage.none)
			{
				return;
			}

			// Counts time since the last Restart in any active stage. Once the timeout is
			// exceeded, the stage is forced to fadeout every frame, even in the middle of a
			// fade-in. A timeout of 0 or less never expires.
			if (m_timeout > 0)
			{
				m_timePassed += Time.deltaTime;
				if (m_timePassed > m_timeout)
				{
					m_stage = stage.fadeout;
				}
			}

			switch (m_stage)
			{
				case stage.fadein:
					if (m_fadinSpeed > 0)
					{
						// The step is per frame and is not scaled by deltaTime. A speed of 0.05
						// reaches full alpha after 20 frames.
						m_canvasGroup.alpha += m_fadinSpeed;
						if (m_canvasGroup.alpha >= 1f)
						{
							m_canvasGroup.alpha = 1;
							m_stage = stage.playing;
							break;
						}
					}


					break;
				case stage.fadeout:
					if (m_fadoutSpeed > 0)
					{
						m_canvasGroup.alpha -= m_fadoutSpeed;
						if (m_canvasGroup.alpha <= 0)
						{
							m_canvasGroup.alpha = 0;

							if (m_timeoutDestroy)
							{
								KillSelf();
							}
							else
							{
								// Deactivating triggers OnDisable, which clears the callback;
								// enabling the object again restarts it through OnEnable.
								gameObject.SetActive(false);
							}
						}
					}
					else
					{
						// Without a fade-out speed, the end action happens on the frame the
						// timeout expires.
						if (m_timeoutDestroy)
						{
							KillSelf();
						}
						else
						{
							gameObject.SetActive(false);
						}
					}

					break;
			}
		}
	}
}
