/*
 * Supplies process-wide defaults for file name translation and loading limits; either static field
 * can be replaced before loading starts.
 */
using UnityEngine;

namespace AssetBundleSystem
{
    public struct DefaultFileNameTranslator : IFileNameTranslator
    {
        /// <summary>
        /// Both methods return the input unchanged.
        /// </summary>
        public string TranslateFileNameToMD5(string input) { return input; }
        public string TranslateFileName(string input) { return input; }
    };

    public struct DefaultPerformanceSetting : IPerformanceSetting
    {
        private const double oneSecondInMilliseconds = 1000.0d;
        /// <summary>
        /// 1000 times 1/20 is about 50 milliseconds, used as the time budget for both instantiate
        /// limits.
        /// </summary>
        private const double oneFrameTimeInMilliseconds = oneSecondInMilliseconds * (1.0f / 20.0f);
        public int loadAssetMaxCount { get { return 64; } }
        public int poolInstantiateMaxCount { get { return 64; } }
        public double poolInstantiateMaxTime { get { return oneFrameTimeInMilliseconds; } }
        public int gameObjectInstantiateMaxCount { get { return 8; } }
        public double gameObjectInstantiateMaxTime { get { return oneFrameTimeInMilliseconds; } }
    };

    public static class AssetBundleSystemLocator
    {
        public static IFileNameTranslator fileNameTranslator = new DefaultFileNameTranslator();
        public static IPerformanceSetting performanceSetting = new DefaultPerformanceSetting();
    }
}
