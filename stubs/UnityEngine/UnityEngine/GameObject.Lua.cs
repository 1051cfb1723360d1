// Stand-in for GameObject.CreatePrimitive, PrimitiveType, GameObject.scene and GameObject.sceneCullingMask (added for
// ToLua's GameObject wrap). A primitive is a GameObject named after its shape with a mesh filter, a mesh renderer and
// the shape's collider, as Unity makes it (nothing is drawn).
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public enum PrimitiveType
    {
        Sphere = 0,
        Capsule = 1,
        Cylinder = 2,
        Cube = 3,
    }

    public sealed partial class GameObject
    {
        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            GameObject go = new GameObject(type.ToString());
            go.AddComponent<MeshFilter>();
            go.AddComponent<MeshRenderer>();
            switch (type)
            {
                case PrimitiveType.Sphere: go.AddComponent<SphereCollider>(); break;
                case PrimitiveType.Capsule:
                case PrimitiveType.Cylinder: go.AddComponent<CapsuleCollider>(); break;
                case PrimitiveType.Cube: go.AddComponent<BoxCollider>(); break;
                default: go.AddComponent<MeshCollider>(); break;
            }
            return go;
        }

        public Scene scene
        {
            get { return SceneManager.SceneOf(this); }
        }

        /// <summary>The game view's culling mask: there are no editor stages here.</summary>
        public ulong sceneCullingMask
        {
            get { return 0x8000000000000000UL; }
        }
    }
}
