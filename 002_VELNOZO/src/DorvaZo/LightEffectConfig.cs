/*
 * Describes light effects for a building as Unity-serializable data. Each BuildLightData holds a
 * list of EmissvieData entries, and BuildLightConfig stores one BuildLightData as an asset created
 * from the editor menu. The CopyNew methods build new objects, so edits to a copy do not reach the
 * source.
 */
using System.Collections.Generic;
using UnityEngine;

namespace DorvaZo
{
    [System.Serializable]
    public class EmissvieData
    {
        [SerializeField]
        public string name;
        [SerializeField]
        public int typo;
        [SerializeField]
        public Vector2 offset;
        [SerializeField]
        public Color color = Color.white;
        [SerializeField]
        public Vector2 scale = Vector2.one;
        [SerializeField]
        public float rotZ;
        [SerializeField]
        public float shearX;
        [SerializeField]
        public float shearY;
        [SerializeField]
        public int lightMeshType;
        /// <summary>
        /// prefix goes in front of the name, so the default turns "glow" into "newglow";
        /// BuildLightData passes an empty prefix so names stay the same.
        /// </summary>
        public EmissvieData CopyNew(string prefix = "new")
        {
            return new EmissvieData
            {
                name = prefix + this.name,
                color = this.color,
                typo = this.typo,
                offset = this.offset,
                scale = this.scale,
                rotZ = this.rotZ,
                lightMeshType = this.lightMeshType,
            };
        }

    }

    [System.Serializable]
    public class BuildLightData
    {
        [SerializeField]
        public string ShowName;
        [SerializeField]
        public string Name;
        [SerializeField]
        public List<EmissvieData> lights = new List<EmissvieData>();
        [SerializeField]
        public bool UnobstructedLight = false;
        [SerializeField]
        public bool Active = true;
        [SerializeField]
        public int Order = 1;
        [SerializeField]
        public Vector2 Offset = Vector2.zero;

        /// <summary>
        /// Not serialized, so these fields take their default values of one and zero when the asset
        /// is loaded, and CopyNew does not copy them.
        /// </summary>
        [System.NonSerialized]
        public Vector3 RootScale = Vector3.one;
        [System.NonSerialized]
        public Vector3 RootPos = Vector3.zero;

        public BuildLightData CopyNew() {
            var newData = new BuildLightData();
            newData.Name = this.Name;
            // Each light is copied rather than shared, so changing the copy's lights leaves this
            // list untouched.
            for (int i = 0; i < this.lights.Count; i++)
            {
                newData.lights.Add(this.lights[i].CopyNew(""));
            }
            newData.UnobstructedLight = this.UnobstructedLight;
            newData.Active = this.Active;
            newData.Order = this.Order;
            newData.Offset = this.Offset;
            return newData;
        }
    }

    [CreateAssetMenu(fileName = "BuildLightConfig", menuName = "ZongMen/BuildLightConfig")]
    public class BuildLightConfig : ScriptableObject
    {
        [SerializeField]
        public BuildLightData buildlightData;
    }

}
