// Stand-in for the DynamicBone component (with the members its game subclass
// DynamicBoneInclusion overrides and the game's m_EnableUpdate): the particle chain is really
// built from the bones and the bones are really put back to their first pose; the spring
// simulation itself (physics) does not run, so the bones keep their pose and m_Force its value.
using System.Collections.Generic;
using UnityEngine;

public partial class DynamicBone : MonoBehaviour
{
    public Transform m_Root;
    public float m_Damping = 0.1f;
    public AnimationCurve m_DampingDistrib;
    public float m_Elasticity = 0.1f;
    public AnimationCurve m_ElasticityDistrib;
    public float m_Stiffness = 0.1f;
    public AnimationCurve m_StiffnessDistrib;
    public float m_Inert;
    public AnimationCurve m_InertDistrib;
    public float m_Radius;
    public AnimationCurve m_RadiusDistrib;
    public float m_EndLength;
    public Vector3 m_EndOffset = Vector3.zero;
    public Vector3 m_Force = Vector3.zero;

    protected bool m_EnableUpdate = true;
    protected float m_ObjectScale = 1f;
    protected Vector3 m_ObjectPrevPosition = Vector3.zero;
    protected Vector3 m_ObjectMove = Vector3.zero;
    protected float m_BoneTotalLength;
    protected bool m_HasRoot;
    protected List<Particle> m_Particles = new List<Particle>();

    protected class Particle
    {
        public Transform m_Transform;
        public int m_ParentIndex = -1;
        public float m_Damping;
        public float m_Elasticity;
        public float m_Stiffness;
        public float m_Inert;
        public float m_Radius;
        public float m_BoneLength;
        public Vector3 m_Position = Vector3.zero;
        public Vector3 m_PrevPosition = Vector3.zero;
        public Vector3 m_EndOffset = Vector3.zero;
        public Vector3 m_InitLocalPosition = Vector3.zero;
        public Quaternion m_InitLocalRotation = Quaternion.identity;
    }

    void Start()
    {
        SetupParticles();
    }

    protected virtual void OnEnable()
    {
        m_ObjectPrevPosition = transform.position;
        for (int i = 0; i < m_Particles.Count; ++i)
        {
            Particle p = m_Particles[i];
            if (p.m_Transform != null)
            {
                p.m_Position = p.m_PrevPosition = p.m_Transform.position;
            }
            else if (p.m_ParentIndex >= 0)
            {
                p.m_Position = p.m_PrevPosition = m_Particles[p.m_ParentIndex].m_Transform.TransformPoint(p.m_EndOffset);
            }
        }
    }

    protected virtual void OnDisable()
    {
        InitTransforms();
    }

    /// <summary>
    /// This body is empty in this stub, unlike the DynamicBone component, which draws the particle
    /// chain and each particle's radius as gizmos in the editor when the object is selected.
    /// </summary>
    protected virtual void OnDrawGizmosSelected()
    {
    }

    // The chain below m_Root, one particle a bone, plus an end particle where an end is set.
    protected virtual void SetupParticles()
    {
        m_Particles.Clear();
        m_ObjectScale = Mathf.Abs(transform.lossyScale.x);
        m_ObjectPrevPosition = transform.position;
        m_ObjectMove = Vector3.zero;
        m_BoneTotalLength = 0;
        if (m_Root == null)
        {
            m_HasRoot = false;
            return;
        }
        AppendParticles(m_Root, -1, 0);
        for (int i = 0; i < m_Particles.Count; ++i)
        {
            Particle p = m_Particles[i];
            p.m_Damping = m_Damping;
            p.m_Elasticity = m_Elasticity;
            p.m_Stiffness = m_Stiffness;
            p.m_Inert = m_Inert;
            p.m_Radius = m_Radius;
            if (m_BoneTotalLength > 0)
            {
                float v = p.m_BoneLength / m_BoneTotalLength;
                p.m_Damping *= Scale(m_DampingDistrib, v);
                p.m_Elasticity *= Scale(m_ElasticityDistrib, v);
                p.m_Stiffness *= Scale(m_StiffnessDistrib, v);
                p.m_Inert *= Scale(m_InertDistrib, v);
                p.m_Radius *= Scale(m_RadiusDistrib, v);
            }
            p.m_Damping = Mathf.Clamp01(p.m_Damping);
            p.m_Elasticity = Mathf.Clamp01(p.m_Elasticity);
            p.m_Stiffness = Mathf.Clamp01(p.m_Stiffness);
            p.m_Inert = Mathf.Clamp01(p.m_Inert);
            p.m_Radius = Mathf.Max(p.m_Radius, 0f);
        }
        m_HasRoot = true;
    }

    static float Scale(AnimationCurve curve, float v)
    {
        return curve != null && curve.keys.Length > 0 ? curve.Evaluate(v) : 1f;
    }

    // Adds b (or, for a null b, an end particle off its parent) and then b's children, depth first.
    protected void AppendParticles(Transform b, int parentIndex, float boneLength)
    {
        Particle p = new Particle();
        p.m_Transform = b;
        p.m_ParentIndex = parentIndex;
        if (b != null)
        {
            p.m_Position = p.m_PrevPosition = b.position;
            p.m_InitLocalPosition = b.localPosition;
            p.m_InitLocalRotation = b.localRotation;
        }
        else
        {
            Transform parent = m_Particles[parentIndex].m_Transform;
            if (m_EndLength > 0)
            {
                Transform grandParent = parent.parent;
                p.m_EndOffset = grandParent != null
                    ? parent.InverseTransformPoint(parent.position * 2f - grandParent.position) * m_EndLength
                    : new Vector3(m_EndLength, 0, 0);
            }
            else
            {
                p.m_EndOffset = parent.InverseTransformPoint(transform.TransformDirection(m_EndOffset) + parent.position);
            }
            p.m_Position = p.m_PrevPosition = parent.TransformPoint(p.m_EndOffset);
        }
        if (parentIndex >= 0)
        {
            boneLength += (m_Particles[parentIndex].m_Transform.position - p.m_Position).magnitude;
            p.m_BoneLength = boneLength;
            m_BoneTotalLength = Mathf.Max(m_BoneTotalLength, boneLength);
        }
        int index = m_Particles.Count;
        m_Particles.Add(p);
        if (b != null)
        {
            for (int i = 0; i < b.childCount; ++i)
            {
                AppendParticles(b.GetChild(i), index, boneLength);
            }
            if (b.childCount == 0 && (m_EndLength > 0 || m_EndOffset != Vector3.zero))
            {
                AppendParticles(null, index, boneLength);
            }
        }
    }

    // Puts every bone back to the pose it had when the chain was built.
    public void InitTransforms()
    {
        for (int i = 0; i < m_Particles.Count; ++i)
        {
            Particle p = m_Particles[i];
            if (p.m_Transform != null)
            {
                p.m_Transform.localPosition = p.m_InitLocalPosition;
                p.m_Transform.localRotation = p.m_InitLocalRotation;
            }
        }
    }
}
