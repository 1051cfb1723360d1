// Stand-in for UnityEngine.UI.BaseMeshEffect, Shadow and Outline: components that change the mesh
// of the graphic on their object after it is populated.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public abstract partial class BaseMeshEffect : UIBehaviour
    {
        public Graphic graphic
        {
            get { return GetComponent<Graphic>(); }
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            if (graphic != null)
                graphic.SetVerticesDirty();
        }

        protected override void OnDisable()
        {
            if (graphic != null)
                graphic.SetVerticesDirty();
            base.OnDisable();
        }

        public abstract void ModifyMesh(VertexHelper vh);
    }

    // A copy of the mesh under it, moved by effectDistance and tinted with effectColor.
    public partial class Shadow : BaseMeshEffect
    {
        Color m_EffectColor = new Color(0f, 0f, 0f, 0.5f);
        protected Vector2 m_EffectDistance = new Vector2(1f, -1f);

        public Color effectColor
        {
            get { return m_EffectColor; }
            set
            {
                m_EffectColor = value;
                if (graphic != null)
                    graphic.SetVerticesDirty();
            }
        }

        public override void ModifyMesh(VertexHelper vh)
        {
            if (!IsActive())
                return;
            var stream = new List<UIVertex>();
            vh.GetUIVertexStream(stream);
            var shadows = new List<UIVertex>();
            AddCopies(stream, shadows);
            shadows.AddRange(stream);
            vh.Clear();
            vh.AddUIVertexTriangleStream(shadows);
        }

        protected virtual void AddCopies(List<UIVertex> source, List<UIVertex> result)
        {
            AddCopy(source, result, m_EffectDistance.x, m_EffectDistance.y);
        }

        protected void AddCopy(List<UIVertex> source, List<UIVertex> result, float x, float y)
        {
            foreach (UIVertex vertex in source)
            {
                UIVertex v = vertex;
                v.position = v.position + new Vector3(x, y, 0f);
                Color32 c = m_EffectColor;
                // Alpha here is always the effect colour's alpha scaled by the vertex's own alpha.
                // Unity does this only while useGraphicAlpha is on, which is its default; this
                // stub has no such setting.
                c.a = (byte)(c.a * vertex.color.a / 255);
                v.color = c;
                result.Add(v);
            }
        }
    }

    // Four shadows, one toward each corner.
    public partial class Outline : Shadow
    {
        protected override void AddCopies(List<UIVertex> source, List<UIVertex> result)
        {
            Vector2 d = m_EffectDistance;
            AddCopy(source, result, d.x, d.y);
            AddCopy(source, result, d.x, -d.y);
            AddCopy(source, result, -d.x, d.y);
            AddCopy(source, result, -d.x, -d.y);
        }
    }
}
