using UnityEngine;
using LitJson;
using Common;

namespace ConfigJson
{
    /// <summary>
    /// 配置垃圾收集;
    /// 如果不需要使用完整配置表时 执行
    /// </summary>
    public interface IJsonColllection
    {
        /// <summary>
        /// Implementations drop loaded table data, so callers must not read the full table after
        /// this runs.
        /// </summary>
        void Cleanup();
    }
}
