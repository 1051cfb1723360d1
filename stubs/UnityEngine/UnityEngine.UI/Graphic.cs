// Stand-in for UnityEngine.UI.Graphic, MaskableGraphic and CanvasUpdate: the base of the drawn
// UI elements. It keeps colour, material and raycast settings, answers raycasts inside its
// rectangle (asking the raycast filters above it), and builds its mesh through OnPopulateMesh and
// the mesh effects when its geometry is updated. Nothing is drawn.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public enum CanvasUpdate
    {
        PreRender = 3,
    }

    [RequireComponent(typeof(RectTransform))]
    [RequireComponent(typeof(CanvasRenderer))]
    public abstract partial class Graphic : UIBehaviour
    {
        protected static Material s_DefaultUI;
        static readonly VertexHelper s_VertexHelper = new VertexHelper();

        [SerializeField] protected Material m_Material;
        [SerializeField] Color m_Color = Color.white;
        [SerializeField] bool m_RaycastTarget = true;

        protected bool useLegacyMeshGeneration { get; set; } = true;

        public static Material defaultGraphicMaterial
        {
            get
            {
                if (s_DefaultUI == null)
                    s_DefaultUI = new Material(Shader.Find("UI/Default"));
                return s_DefaultUI;
            }
        }

        public virtual Color color
        {
            get { return m_Color; }
            set
            {
                if (m_Color == value)
                    return;
                m_Color = value;
                SetVerticesDirty();
            }
        }

        public virtual bool raycastTarget
        {
            get { return m_RaycastTarget; }
            set { m_RaycastTarget = value; }
        }

        public RectTransform rectTransform
        {
            get { return transform as RectTransform; }
        }

        public Canvas canvas
        {
            get { return GetComponentInParent<Canvas>(); }
        }

        public virtual Material defaultMaterial
        {
            get { return defaultGraphicMaterial; }
        }

        public virtual Material material
        {
            get { return m_Material != null ? m_Material : defaultMaterial; }
            set
            {
                if (m_Material == value)
                    return;
                m_Material = value;
                SetMaterialDirty();
            }
        }

        public virtual Texture mainTexture
        {
            get { return material != null ? material.mainTexture : null; }
        }

        // Dirty marks: nothing is drawn, so the marks are only kept.
        protected bool m_VertsDirty;
        protected bool m_MaterialDirty;

        public virtual void SetAllDirty()
        {
            SetLayoutDirty();
            SetVerticesDirty();
            SetMaterialDirty();
        }

        public virtual void SetLayoutDirty()
        {
            if (IsActive())
                LayoutRebuilder.MarkLayoutForRebuild(rectTransform);
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            SetAllDirty();
        }

        protected override void OnDisable()
        {
            LayoutRebuilder.MarkLayoutForRebuild(rectTransform);
            base.OnDisable();
        }

        // The place in the drawing order of its canvas (-1 when no canvas draws it).
        public int depth
        {
            get
            {
                Canvas c = canvas;
                return c != null ? GraphicRegistry.DrawOrder(c).IndexOf(this) : -1;
            }
        }

        public virtual void SetVerticesDirty()
        {
            m_VertsDirty = true;
        }

        public virtual void SetMaterialDirty()
        {
            m_MaterialDirty = true;
        }

        protected virtual void UpdateMaterial()
        {
            m_MaterialDirty = false;
        }

        // The pre-render step of a canvas update: the dirty mesh and material are brought up to date.
        public virtual void Rebuild(CanvasUpdate update)
        {
            if (update != CanvasUpdate.PreRender)
                return;
            if (m_VertsDirty)
                UpdateGeometry();
            if (m_MaterialDirty)
                UpdateMaterial();
        }

        // Builds the mesh: OnPopulateMesh, then each mesh effect on the object in turn.
        protected virtual void UpdateGeometry()
        {
            DoMeshGeneration(s_VertexHelper);
            m_VertsDirty = false;
        }

        void DoMeshGeneration(VertexHelper vh)
        {
            Rect r = rectTransform.rect;
            if (r.width >= 0f && r.height >= 0f)
                OnPopulateMesh(vh);
            else
                vh.Clear();
            var effects = new List<BaseMeshEffect>();
            GetComponents(effects);
            foreach (BaseMeshEffect effect in effects)
            {
                if (effect.enabled)
                    effect.ModifyMesh(vh);
            }
        }

        // The default mesh: one quad over the rectangle in the graphic's colour.
        protected virtual void OnPopulateMesh(VertexHelper vh)
        {
            Rect r = GetPixelAdjustedRect();
            Color32 c = color;
            vh.Clear();
            vh.AddVert(new Vector3(r.xMin, r.yMin), c, new Vector2(0f, 0f));
            vh.AddVert(new Vector3(r.xMin, r.yMax), c, new Vector2(0f, 1f));
            vh.AddVert(new Vector3(r.xMax, r.yMax), c, new Vector2(1f, 1f));
            vh.AddVert(new Vector3(r.xMax, r.yMin), c, new Vector2(1f, 0f));
            vh.AddTriangle(0, 1, 2);
            vh.AddTriangle(2, 3, 0);
        }

        public virtual void SetNativeSize()
        {
        }

        public Vector2 PixelAdjustPoint(Vector2 point)
        {
            return point;
        }

        public Rect GetPixelAdjustedRect()
        {
            return rectTransform.rect;
        }

        // A point counts when every enabled raycast filter from here up to the nearest canvas that
        // sorts on its own lets it through.
        public virtual bool Raycast(Vector2 sp, Camera eventCamera)
        {
            if (!isActiveAndEnabled)
                return false;
            for (Transform t = transform; t != null; t = t.parent)
            {
                bool stop = false;
                foreach (Component component in t.GetComponents<Component>())
                {
                    var canvas = component as Canvas;
                    if (canvas != null && canvas.overrideSorting)
                        stop = true;
                    var filter = component as ICanvasRaycastFilter;
                    if (filter == null)
                        continue;
                    var behaviour = component as Behaviour;
                    if (behaviour != null && !behaviour.isActiveAndEnabled)
                        continue;
                    if (!filter.IsRaycastLocationValid(sp, eventCamera))
                        return false;
                }
                if (stop)
                    return true;
            }
            return true;
        }
    }

    public abstract partial class MaskableGraphic : Graphic
    {
    }
}
