/*
 * Builds a DynamicBone's particle list from listed bone chains. A BonePath with an empty path
 * passes its root to AppendParticles. Otherwise the root and each listed transform are added in
 * order as a parent-linked chain, and the chain's cumulative lengths feed the distribution curves.
 * In the editor, gizmo drawing rebuilds the particles after the transform moves, and enabling or
 * disabling reaches the base class only when DynamicBoneRuntimeConfig allows updates.
 */
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("Dynamic Bone/Dynamic Bone Inclusion")]

public class DynamicBoneInclusion :DynamicBone {
        [System.Serializable]
    public class BonePath {
        public Transform root;
        public List<Transform> path = new List<Transform>();
    }

    public BonePath[] m_Inclusions;

    protected override void  SetupParticles() {
            m_Particles.Clear();
            m_ObjectScale = Mathf.Abs(transform.lossyScale.x);
            m_ObjectPrevPosition = transform.position;
            m_ObjectMove = Vector3.zero;
            m_BoneTotalLength = 0;
            // m_BoneTotalLength ends as the largest cumulative length over all chains, so every
            // chain is measured on one shared 0-to-1 scale.
            for (int i =  0; i <  m_Inclusions.Length; i++) {
                BonePath path =  m_Inclusions[i];
                if (path.path.Count ==  0) {
                    AppendParticles(path.root, -1, 0);
                }
                else {
                    float boneLength =  0;
                    // This is the index the root takes. Item l lands at p2 + l + 1, so its parent
                    // p2 + l is the particle added just before it.
                    int 	p2 =  m_Particles.Count;
                    AddParticles(path.root, -1, 0);
                    List<Transform> items = path.path;
                    for (int l =  0; l <  items.Count;l++) {
                        boneLength =  AddParticles(items[l], p2 + l, boneLength);
                    }
                }
            }
            for (int i =  0; i <  m_Particles.Count; i++) {
                Particle p =  m_Particles[i];
                p.m_Damping =  m_Damping;
                p.m_Elasticity =  m_Elasticity;
                p.m_Stiffness =  m_Stiffness;
                p.m_Inert =  m_Inert;
                p.m_Radius =  m_Radius;
                // v is the particle's length along its chain divided by the longest chain; for
                // example, lengths 1 and 3 with a total of 3 give 1/3 and 1. A curve with no keys
                // leaves the base value as it is.
                if (m_BoneTotalLength >  0) {
                    float v =  p.m_BoneLength / m_BoneTotalLength;
                    if (m_DampingDistrib != null && m_DampingDistrib.keys.Length > 0) {
                        p.m_Damping*= m_DampingDistrib.Evaluate(v);
                    }
                    if (m_ElasticityDistrib != null &&  m_ElasticityDistrib.keys.Length >  0) {
                        p.m_Elasticity*= m_ElasticityDistrib.Evaluate(v);
                    }
                    if (m_StiffnessDistrib != null &&  m_StiffnessDistrib.keys.Length >  0) {
                        p.m_Stiffness*= m_StiffnessDistrib.Evaluate(v);
                    }
                    if (m_InertDistrib != null &&  m_InertDistrib.keys.Length >  0) {
                        p.m_Inert*= m_InertDistrib.Evaluate(v);
                    }
                    if (m_RadiusDistrib != null &&  m_RadiusDistrib.keys.Length >  0) {
                        p.m_Radius*= m_RadiusDistrib.Evaluate(v);
                    }
                }
                // Clamping runs whether or not curves applied, keeping the four factors in 0 to 1
                // and the radius non-negative.
                p.m_Damping = Mathf.Clamp01(p.m_Damping);
                p.m_Elasticity = Mathf.Clamp01(p.m_Elasticity);
                p.m_Stiffness = Mathf.Clamp01(p.m_Stiffness);
                p.m_Inert = Mathf.Clamp01(p.m_Inert);
                p.m_Radius = Mathf.Max(p.m_Radius, 0f);
            }
            m_HasRoot =  m_Particles.Count >  0;
        }

        /// <summary>
        /// Appends one particle and returns its cumulative length from the chain root. A null
        /// transform makes an end particle placed relative to its parent.
        /// </summary>
        private float AddParticles(Transform b, int parentIndex, float boneLength) {
            var particle1 = new Particle {
                            m_Transform =  b,
                            m_ParentIndex =  parentIndex,
                        };
            if (b != null) {
                particle1.m_PrevPosition = particle1.m_Position = b.position;
                particle1.m_InitLocalPosition = b.localPosition;
                particle1.m_InitLocalRotation = b.localRotation;
            }
            else {
                Transform parent1 =  m_Particles[parentIndex].m_Transform;
                if (m_EndLength >  0) {
                    Transform parent2 =  parent1.parent;
                    if (parent2 != null) {
                        // The point parent1.position * 2 - parent2.position lies one more
                        // grandparent-to-parent step past parent1. Taken in parent1's local space
                        // and scaled by m_EndLength, it carries the chain onward in the same
                        // direction.
                        particle1.m_EndOffset = parent1.InverseTransformPoint(parent1.position *2f - parent2.position) * m_EndLength;
                    }
                    else {
                        particle1.m_EndOffset = new Vector3(m_EndLength, 0, 0);
                    }
                }
                else {
                    // m_EndOffset is read as a direction in this component's space and turned into
                    // a point local to the parent.
                    particle1.m_EndOffset =  parent1.InverseTransformPoint(transform.TransformDirection(m_EndOffset) + parent1.position);
                }
                particle1.m_PrevPosition = particle1.m_Position = parent1.TransformPoint(particle1.m_EndOffset);
            }
            // Roots, with parentIndex -1, keep a bone length of zero and leave the total
            // unchanged.
            if (parentIndex >= 0) {
                boneLength += (m_Particles[parentIndex].m_Transform.position - particle1.m_Position).magnitude;
                particle1.m_BoneLength = boneLength;
                m_BoneTotalLength = Mathf.Max(m_BoneTotalLength, boneLength);
            }
            m_Particles.Add(particle1);
            return boneLength;
        }


        protected override void OnDrawGizmosSelected() {
            if (!enabled) return;
            // In edit mode only, the particles are rebuilt after the transform moves so the gizmos
            // follow it.
            if (Application.isEditor && !Application.isPlaying && transform.hasChanged) {
                InitTransforms();
                SetupParticles();
            }
            Gizmos.color =  Color.white;
            for (int i =  0; i <  m_Particles.Count ; i++) {
                Particle p =  m_Particles[i];
                if (p.m_ParentIndex >=  0) {
                    Particle p0 =  m_Particles[p.m_ParentIndex];
                    Gizmos.DrawLine(p.m_Position, p0.m_Position);
                }
                if (p.m_Radius >  0) {
                    Gizmos.DrawWireSphere(p.m_Position, p.m_Radius * m_ObjectScale);
                }
            }
        }
        protected override void OnEnable() {
            // With the global switch off, the base OnEnable never runs and m_EnableUpdate stays
            // false.
            if (!DynamicBoneRuntimeConfig.enableUpdateGlobal) {
                m_EnableUpdate = false;
                return;
             }
            // GetComponentInParent also checks this GameObject, so updates need a config here or
            // above with enableUpdate true.
            DynamicBoneRuntimeConfig runtimeConfig = this.GetComponentInParent<DynamicBoneRuntimeConfig>();
             
            m_EnableUpdate = false;
            if (runtimeConfig && runtimeConfig.enableUpdate) {
                m_EnableUpdate = true;
            }
            if (m_EnableUpdate) {
                    base.OnEnable();
            }
        }
        protected override void OnDisable() {
            if (!DynamicBoneRuntimeConfig.enableUpdateGlobal)
                return;
            // The base OnDisable runs only when OnEnable set m_EnableUpdate and the global switch
            // is still on.
            if (m_EnableUpdate) {
                    base.OnDisable();
            }
        }

}
