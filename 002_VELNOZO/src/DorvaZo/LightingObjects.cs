/*
 * Serializable editor-side lighting data: each EditorBuildLightData pairs a BuildLightConfig and a
 * Spine SkeletonDataAsset with a placement. EditorLightSceneConfig holds a list of those entries
 * where LightSceneConfig holds BuildLightData, and it has no light-state list. The three
 * ExecuteAlways components declare no members.
 */
using System;
using System.Collections.Generic;
using CustomShaders;
using Spine.Unity;
using UnityEngine;
using UnityEngine.Rendering;

namespace DorvaZo {
    [Serializable]
    public class EditorBuildLightData {
        public BuildLightConfig buildLightConfig;
        public SkeletonDataAsset skeletonDataAsset;
        /// <summary>
        /// Defaults leave an entry unscaled and at the origin until they are edited.
        /// </summary>
        public Vector3 scale = Vector3.one;
        public Vector3 position = Vector3.zero;
    }

    [Serializable, CreateAssetMenu(fileName = "建筑光照信息", menuName = "ZongMen/EditorLightSceneConfig")]
    public class EditorLightSceneConfig : ScriptableObject {
        [SerializeField] public int ID;
        [SerializeField] public List<EditorBuildLightData> LightDatas = new List<EditorBuildLightData>();
        [SerializeField] public String Name = "Name";
        [SerializeField] public int SimLightMapSize = 1024;
        [SerializeField] public Vector2 Size = new Vector2(130, 100);
        [SerializeField] public Vector3 Offset = Vector3.zero;
    }

    /// <summary>
    /// ExecuteAlways lets Unity run this component's callbacks in edit mode as well, but the class
    /// defines none.
    /// </summary>
    [ExecuteAlways]
    public class EmissvieDataEditorHelper : MonoBehaviour {
    }

    [ExecuteAlways]
    public class EditorSceneLightNode : MonoBehaviour {
    }

    [ExecuteAlways]
    public class LightNode : MonoBehaviour {
    }
}
