using UnityEngine;

namespace GameDLLBridge

{
    public enum GameDLLComponentLoadFlag
    {
        /// <summary>
        /// Order follows the load steps; None is 0 and Loaded is last, so later steps have larger
        /// values.
        /// </summary>
        None,           //未添加组件
        Awake,          //Awake完成
        OnEnable,       //ONEnable中
        Start,          //Start中
        Loaded,         //已经添加过组件
    }

}
