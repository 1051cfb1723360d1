using System;
using UnityEngine;
namespace BehaviorDesigner.Runtime.Tasks
{
    /// <summary>
    /// Shows or hides a scene object found by hierarchy path when the task starts.
    /// </summary>
    public class ShowSceneObjects : Action
    {
        //天空盒
        public string gameObjectName = "ThisMapOnly/LOD2/SkyTexture";
        public bool isShow;

        protected GameObject BackGroundGo;
        public override void OnStart()
        {
            BackGroundGo = GameObject.Find(gameObjectName);
            // A path that is not found, or an object that is already inactive, is skipped, because
            // GameObject.Find returns only active objects.
            if (BackGroundGo != null)
            {
                BackGroundGo.SetActive(isShow);
            }
        }
        public override TaskStatus OnUpdate()
        {
            return TaskStatus.Success;
        }
        public override void OnReset()
        {
        }
    }
}
