/*
 * Entry component that sets a SIMApplication as GameFrame's event handler before the inherited
 * start-up runs, because that start-up immediately calls the handler's hooks.
 */
using UnityEngine;
using FileSystem;
using AssetBundleSystem;
using Rendering;
using UpdateSystem;
using ApplicationSystem;
using Common;
using Helpers;

namespace ApplicationSystem
{
    /// <summary>
    /// 1. 先进入First Install场景
    /// 2. 在进入Main Update场景
    /// 3. 在进入开始场景 开始场景做到出现开始按钮点击按钮再进入马甲包一
    /// </summary>
    public class MainEntry : MainEntryState
    {
        protected override void Start()
        {
            GameFrame.eventHandler = new SIMApplication();
            base.Start();
        }
    }
}
