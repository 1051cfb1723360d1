/*
 * Singleton behaviour that installs itself as the asset system's performance settings provider and
 * keeps the previous provider as a fallback. Start loads an array of settings from JSON and
 * applies the last one. While Resume is in effect, Update measures FPS every UpdateInterval
 * unscaled seconds and applies the first setting whose scaled target is above the measured FPS. It
 * also feeds each sample to a trimmed-average check that raises OnPerformanceLevelChange. The
 * limit properties return load-map or gameplay values from the active setting, depending on
 * m_IsLoadingScene.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;
using ConfigData;
using AssetBundleSystem;
using Common;

namespace Framework
{
    public class PerformanceInterface : SharedSingletonBehaviour<PerformanceInterface>, IPerformanceSetting
    {
        public static float SkillEffects_CollideEffect_Interval = 0.1f;
        public float UpdateInterval = 5;
        float m_LastUnscaledTime;
        int m_LastFrameCount;
        public float FPS;

        public TextAsset m_PerformanceSettingTextAsset;
        int caculateFPSCount;
        float totalFPS;
        List<float> fpsList = new List<float>();

        public float checkPerformanceInCount = 6;
        public float minFPSInCheck = 15;
        public float maxFPSInCheck = 40; 

        public static Action<float> OnPerformanceLevelChange = null;

        public List<CachedAssetGroupDynamicOverride> mCachedAssetGroupDynamicOverride = new List<CachedAssetGroupDynamicOverride>();


        /// <summary>
        /// Starts as an empty array rather than null, so the length checks in Start and Update work
        /// when no asset is assigned.
        /// </summary>
        PerformanceSetting[] m_PerformanceSetting = new PerformanceSetting[0];
        PerformanceSetting m_ActivePerformanceSetting;

        /// <summary>
        /// false initially, so Update does nothing until Resume is called.
        /// </summary>
        protected bool m_IsUpdating;
        protected bool m_IsLoadingScene = true;

        /// <summary>
        /// Compares by reference, so the setting's own Apply runs only when a different entry
        /// becomes active.
        /// </summary>
        void Apply(PerformanceSetting setting)
        {
            if (m_ActivePerformanceSetting == setting)
            {
                return;
            }
            m_ActivePerformanceSetting = setting;
            m_ActivePerformanceSetting.Apply();
        }

        /// <summary>
        /// Stops sampling and switches the limit properties to their gameplay values. Resume does
        /// the reverse. Both restart the measuring window and clear the samples, so paused time
        /// never counts toward a measurement.
        /// </summary>
        public void Pause()
        {
            m_IsUpdating = false;
            m_IsLoadingScene = false;
            ResetFPS();
            ResetCheckData();
        }

        public void Resume()
        {
            m_IsUpdating = true;
            m_IsLoadingScene = true;
            ResetFPS();
            ResetCheckData();
        }

        const int c_DefaultMaxCount = 64;
        const double c_DefaultMaxTime = 1.0f;

		protected IPerformanceSetting m_DefaultPerformanceSetting;

        /// <summary>
        /// The provider this replaces is stored as m_DefaultPerformanceSetting and serves the limit
        /// properties until a setting is applied. The frame rate target set here is also the base
        /// that Update scales.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();
            m_DefaultPerformanceSetting = AssetBundleSystemLocator.performanceSetting;
            AssetBundleSystemLocator.performanceSetting = this;

            Application.targetFrameRate = 60;
        }

        protected void Start()
		{
            if (m_PerformanceSettingTextAsset != null)
            {
                m_PerformanceSetting = JsonConvert.DeserializeObject<PerformanceSetting[]>(m_PerformanceSettingTextAsset.text);
                Resources.UnloadAsset(m_PerformanceSettingTextAsset);
				m_PerformanceSettingTextAsset = null;
			}

            // The last entry becomes the starting setting; after that, Update picks entries by
            // scanning from index 0.
            if (m_PerformanceSetting.Length > 0)
            {
                Apply(m_PerformanceSetting[m_PerformanceSetting.Length - 1]);
            }

            ResetFPS();
        }

        public void Update()
        {
            if (!m_IsUpdating)
            {
                return;
            }

            var deltaTime = Time.unscaledTime - m_LastUnscaledTime;
            if (deltaTime < UpdateInterval)
            {
                return;
            }

            // Example: 250 frames over 5 seconds gives 50 FPS.
            var FPS = (Time.frameCount - m_LastFrameCount) / deltaTime;
            this.FPS = FPS;

            ResetFPS();

            // The first match wins. With a target of 60 and percents 0.5 and 0.8, a reading of 40
            // FPS skips index 0 (target 30) and applies index 1 (target 48). A reading that meets
            // every target leaves the current setting in place. A targetFrameRate of -1 is treated
            // as 60.
            for (int i = 0; i < m_PerformanceSetting.Length; i++)
            {
                float targetFPS = (Application.targetFrameRate == -1 ? 60 : Application.targetFrameRate) * m_PerformanceSetting[i].targetFrameRatePercent;
                if (FPS < targetFPS)
                {
                    Apply(m_PerformanceSetting[i]);
                    break;
                }
            }
            DoCheckFPS(FPS);
        }

        void ResetFPS()
        {
            m_LastFrameCount = Time.frameCount;
            m_LastUnscaledTime = Time.unscaledTime;
        }

        /// <summary>
        /// Restarts the window and discards samples on both focus gain and focus loss, so time
        /// spent away is not measured.
        /// </summary>
        void OnApplicationFocus(bool focusStatus)
        {
            ResetFPS();
            ResetCheckData();
        }


        /// <summary>
        /// Once checkPerformanceInCount samples have been collected, the lowest and highest are
        /// dropped and the rest are averaged. Example: 20, 30, 32, 34, 36 and 60 leave 30 to 36,
        /// averaging 33, which is inside 15 to 40, so no event is raised. The count must be at
        /// least 3: a count of 1 makes the second RemoveAt throw, and a count of 2 averages zero
        /// items into NaN.
        /// </summary>
        void DoCheckFPS(float fps)
        {
            fpsList.Add(fps);

            totalFPS += fps;
            caculateFPSCount++;

            if (caculateFPSCount >= checkPerformanceInCount)
            {
                fpsList.Sort();
                fpsList.RemoveAt(0);
                fpsList.RemoveAt(fpsList.Count - 1);

                float totalFPS = 0;
                int listCount = fpsList.Count;
                for (int i = 0; i < listCount; i++)
                {
                    totalFPS += fpsList[i];
                }

                float averageFPS = totalFPS / listCount;

                if (averageFPS <= minFPSInCheck || averageFPS > maxFPSInCheck)
                {
                    if (OnPerformanceLevelChange != null)
                    {
                        // Passes the FPS field, which holds the latest window's reading, rather
                        // than averageFPS.
                        OnPerformanceLevelChange(FPS);
                    }
                }

                ResetCheckData();
            }
        }

        void ResetCheckData()
        {
            caculateFPSCount = 0;
            totalFPS = 0;
            fpsList.Clear();
        }


        #region IPerformanceSetting

        /// <summary>
        /// Each limit property uses the fallback provider until a setting has been applied, then
        /// chooses the load-map or gameplay value based on m_IsLoadingScene.
        /// </summary>
        public int loadAssetMaxCount
		{
			get
			{
				if(m_ActivePerformanceSetting == null)
				{
					return m_DefaultPerformanceSetting.loadAssetMaxCount;
				}
				return m_IsLoadingScene ? m_ActivePerformanceSetting.loadSetting.loadMapLoadAssetMaxCount : m_ActivePerformanceSetting.loadSetting.gamePlayLoadAssetMaxCount;
			}
		}

		public int poolInstantiateMaxCount
		{
			get
			{
				if(m_ActivePerformanceSetting == null)
				{
					return m_DefaultPerformanceSetting.poolInstantiateMaxCount;
				}
				return m_IsLoadingScene ? m_ActivePerformanceSetting.poolSetting.loadMapInstantiateHitMaxCount : m_ActivePerformanceSetting.poolSetting.gamePlayInstantiateHitMaxCount;
			}
		}

		public double poolInstantiateMaxTime
		{
			get
			{
				if(m_ActivePerformanceSetting == null)
				{
					return m_DefaultPerformanceSetting.poolInstantiateMaxTime;
				}
				return m_IsLoadingScene ? m_ActivePerformanceSetting.poolSetting.loadMapInstantiateHitMaxTime : m_ActivePerformanceSetting.poolSetting.gamePlayInstantiateHitMaxTime;
			}
		}

		public int gameObjectInstantiateMaxCount
		{
			get
			{
				if(m_ActivePerformanceSetting == null)
				{
					return m_DefaultPerformanceSetting.gameObjectInstantiateMaxCount;
				}
				return m_IsLoadingScene ? m_ActivePerformanceSetting.gameObjectSetting.loadMapInstantiateHitMaxCount : m_ActivePerformanceSetting.gameObjectSetting.gamePlayInstantiateHitMaxCount;
			}
		}

		public double gameObjectInstantiateMaxTime
		{
			get
			{
				if(m_ActivePerformanceSetting == null)
				{
					return m_DefaultPerformanceSetting.gameObjectInstantiateMaxTime;
				}
				return m_IsLoadingScene ? m_ActivePerformanceSetting.gameObjectSetting.loadMapInstantiateHitMaxTime : m_ActivePerformanceSetting.gameObjectSetting.gamePlayInstantiateHitMaxTime;
			}
		}


		#endregion
	}
}
