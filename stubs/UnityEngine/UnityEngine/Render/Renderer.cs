// Stand-in for UnityEngine.Renderer and its kinds (MeshRenderer, SkinnedMeshRenderer, SpriteRenderer,
// LineRenderer, TrailRenderer, ParticleSystemRenderer, SpriteMask): nothing is drawn; materials
// (shared, and per-renderer copies made on first use of .material as Unity does), property blocks,
// sorting and the kinds' own settings are kept. A SpriteRenderer or TilemapRenderer begins with the
// engine's default sprite material, shared by all of them, as Unity's do.
using System.Collections.Generic;
using UnityEngine.Rendering;

namespace UnityEngine
{
    public partial class Renderer : Component
    {
        Material[] m_Materials = new Material[0];
        bool[] m_Instanced = new bool[0];
        readonly MaterialPropertyBlock m_Block = new MaterialPropertyBlock();
        int m_SortingLayerID;
        static Material s_SpritesDefault;

        internal static Material spritesDefault => s_SpritesDefault ?? (s_SpritesDefault = new Material(Shader.Find("Sprites/Default")) { name = "Sprites-Default" });

        public bool enabled { get; set; } = true;

        // Nothing is culled by a camera here: a renderer counts as seen while it is enabled and its
        // object is active.
        public bool isVisible => enabled && gameObject != null && gameObject.activeInHierarchy;

        public bool receiveShadows { get; set; } = true;
        public ShadowCastingMode shadowCastingMode { get; set; } = ShadowCastingMode.On;
        public int sortingOrder { get; set; }

        public int sortingLayerID
        {
            get => m_SortingLayerID;
            set => m_SortingLayerID = value;
        }

        public string sortingLayerName
        {
            get => SortingLayer.IDToName(m_SortingLayerID);
            set => m_SortingLayerID = SortingLayer.NameToID(value);
        }

        public Material sharedMaterial
        {
            get => m_Materials.Length > 0 ? m_Materials[0] : null;
            set => sharedMaterials = new[] { value };
        }

        public Material[] sharedMaterials
        {
            get => (Material[])m_Materials.Clone();
            set
            {
                m_Materials = value != null ? (Material[])value.Clone() : new Material[0];
                m_Instanced = new bool[m_Materials.Length];
            }
        }

        // The first use makes a copy for this renderer, so changes stay off the shared asset.
        public Material material
        {
            get
            {
                if (m_Materials.Length == 0)
                    return null;
                Instance(0);
                return m_Materials[0];
            }
            set
            {
                if (m_Materials.Length == 0)
                    sharedMaterials = new[] { value };
                else
                {
                    m_Materials[0] = value;
                    m_Instanced[0] = true;
                }
            }
        }

        public Material[] materials
        {
            get
            {
                for (int i = 0; i < m_Materials.Length; i++)
                    Instance(i);
                return (Material[])m_Materials.Clone();
            }
            set
            {
                sharedMaterials = value;
                for (int i = 0; i < m_Instanced.Length; i++)
                    m_Instanced[i] = true;
            }
        }

        void Instance(int i)
        {
            if (m_Instanced[i] || m_Materials[i] == null)
                return;
            var copy = new Material(m_Materials[i]);
            copy.name = m_Materials[i].name + " (Instance)";
            m_Materials[i] = copy;
            m_Instanced[i] = true;
        }

        public void GetPropertyBlock(MaterialPropertyBlock properties) => properties.CopyFrom(m_Block);

        public void SetPropertyBlock(MaterialPropertyBlock properties) => m_Block.CopyFrom(properties);

        // World bounds: the kind's local bounds moved by the transform (position and scale).
        public Bounds bounds
        {
            // Rotation is left out here: the box stays on the world axes at the scaled local size.
            // Unity's bounds enclose the rotated box, so a turned object gets a smaller box here
            // than in Unity.
            get
            {
                var local = localBounds;
                var t = transform;
                if (t == null)
                    return local;
                var s = t.lossyScale;
                var size = new Vector3(Mathf.Abs(local.size.x * s.x), Mathf.Abs(local.size.y * s.y), Mathf.Abs(local.size.z * s.z));
                return new Bounds(t.TransformPoint(local.center), size);
            }
        }

        public virtual Bounds localBounds { get => default; set { } }
    }

    public partial class MeshRenderer : Renderer
    {
        public override Bounds localBounds
        {
            get
            {
                var filter = GetComponent<MeshFilter>();
                return filter != null && filter.sharedMesh != null ? filter.sharedMesh.bounds : default;
            }
        }
    }

    public partial class SkinnedMeshRenderer : Renderer
    {
        public Transform[] bones { get; set; } = new Transform[0];
        public Transform rootBone { get; set; }
        public Mesh sharedMesh { get; set; }

        Bounds? m_LocalBounds;

        public override Bounds localBounds
        {
            get => m_LocalBounds ?? (sharedMesh != null ? sharedMesh.bounds : default);
            set => m_LocalBounds = value;
        }
    }

    public partial class SpriteRenderer : Renderer
    {
        Vector2? m_Size;

        public SpriteRenderer()
        {
            sharedMaterial = spritesDefault;
        }

        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public bool flipX { get; set; }

        // The sprite's own size unless a size was set (for sliced and tiled drawing).
        public Vector2 size
        {
            get => m_Size ?? (sprite != null ? (Vector2)sprite.bounds.size : Vector2.zero);
            set => m_Size = value;
        }

        public override Bounds localBounds => sprite != null ? sprite.bounds : default;
    }

    public partial class SpriteMask : Renderer
    {
        public int frontSortingLayerID { get; set; }
        public int frontSortingOrder { get; set; }
        public int backSortingLayerID { get; set; }
        public int backSortingOrder { get; set; }
    }

    public partial class LineRenderer : Renderer
    {
        readonly List<Vector3> m_Positions = new List<Vector3>();

        public bool loop { get; set; }
        public float startWidth { get; set; } = 1f;
        public Color startColor { get; set; } = Color.white;
        public Color endColor { get; set; } = Color.white;
        public int numCornerVertices { get; set; }

        public int positionCount
        {
            get => m_Positions.Count;
            set
            {
                while (m_Positions.Count > value)
                    m_Positions.RemoveAt(m_Positions.Count - 1);
                while (m_Positions.Count < value)
                    m_Positions.Add(Vector3.zero);
            }
        }

        public void SetPosition(int index, Vector3 position) => m_Positions[index] = position;

        public Vector3 GetPosition(int index) => m_Positions[index];

        public void SetPositions(Vector3[] positions)
        {
            for (int i = 0; i < positions.Length && i < m_Positions.Count; i++)
                m_Positions[i] = positions[i];
        }
    }

    public partial class TrailRenderer : Renderer
    {
        // No trail points are recorded, so there are none to clear.
        public void Clear() { }
    }

    public partial class ParticleSystemRenderer : Renderer
    {
    }
}
