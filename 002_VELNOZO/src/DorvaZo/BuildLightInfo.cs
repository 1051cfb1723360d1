/*
 * Plain data records for lights drawn into the simulated light map: a model light follows a
 * transform, a scene static light has an offset and scale, and an actor light pairs a renderer
 * with optional light data.
 */
using ActorSystem;

using UnityEngine;

namespace DorvaZo
{
    public class ModelLightInfo
    {
        public BuildLightData buildLightData;
        public Transform target;
    }

    public class SceneStaticLightInfo
    {
        public BuildLightData lightData;
        public float offsetX;
        public float offsetY;
        public float scale;
    }

    public class ActorLightInfo
    {
        /// <summary>
        /// -1 means the info is not registered; AddActorLightInfo overwrites it and Reset restores
        /// it.
        /// </summary>
        public int guid = -1;
        public MeshRenderer meshRenderer;
        public Texture texture;
        public IActor spineActor;
        public BuildLightData buildLightData;

        public void Reset()
        {
            guid = -1;
            meshRenderer = null;
            texture = null;
            spineActor = null;
            buildLightData = null;
        }
    }
}
