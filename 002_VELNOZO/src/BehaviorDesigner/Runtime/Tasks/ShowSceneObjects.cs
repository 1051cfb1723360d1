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
            // GameObject.Find returns only active objects, so the object is looked up under its
            // parent, where an inactive one is found too; a path that is not found is skipped.
            int split = gameObjectName.LastIndexOf('/');
            GameObject parent = split > 0 ? GameObject.Find(gameObjectName.Substring(0, split)) : null;
            Transform target = parent != null ? parent.transform.Find(gameObjectName.Substring(split + 1)) : null;
            BackGroundGo = target != null ? target.gameObject : GameObject.Find(gameObjectName);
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
