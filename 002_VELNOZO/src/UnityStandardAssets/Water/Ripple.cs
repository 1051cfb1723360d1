/*
 * Animates four water ripples on a material. Each slot's position and age go to a shader vector,
 * and once the age passes m_MaxLifeTime the slot may restart at a new jittered position. Index i
 * in both lists pairs with keyword WATER_RIPPLE_{i+1}.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnityStandardAssets.Water
{
    public class Ripple : MonoBehaviour
    {
        public Vector2 m_TargetPosition = new Vector2( 0.5f, 0.5f );
        public Vector2 m_TargetPositionRandomOffset = new Vector2( 0.01f, 0.01f );
        public Material m_TargetMaterial;
        public float m_MaxLifeTime;
        public float m_SpreadSpeed = 1f;
        public int m_RandomDelayFrames = 0;

        private List<RippleInfo> m_RippleInfo = new List<RippleInfo>();
        private List<int> m_RippleHash = new List<int>();

        private Vector2 GenerateTargetPos()
        {
            // The position is jittered uniformly; for example, 0.5 ± 0.01 gives a value between
            // 0.49 and 0.51 on each axis.
            return new Vector2(m_TargetPosition.x + UnityEngine.Random.Range( -m_TargetPositionRandomOffset.x, m_TargetPositionRandomOffset.x ), m_TargetPosition.y + UnityEngine.Random.Range( -m_TargetPositionRandomOffset.y, m_TargetPositionRandomOffset.y ));
        }


        private void Awake()
        {
            m_RippleHash.Add( Shader.PropertyToID( "_Ripple1" ) );
            m_RippleHash.Add( Shader.PropertyToID( "_Ripple2" ) );
            m_RippleHash.Add( Shader.PropertyToID( "_Ripple3" ) );
            m_RippleHash.Add( Shader.PropertyToID( "_Ripple4" ) );
            // Slots start at exactly m_MaxLifeTime, which is not greater than it, so the first
            // Update sends them once and ages them past the limit before any restart.
            m_RippleInfo.Add( new RippleInfo() { life = m_MaxLifeTime, pos = GenerateTargetPos() } );
            m_RippleInfo.Add( new RippleInfo() { life = m_MaxLifeTime, pos = GenerateTargetPos() } );
            m_RippleInfo.Add( new RippleInfo() { life = m_MaxLifeTime, pos = GenerateTargetPos() } );
            m_RippleInfo.Add( new RippleInfo() { life = m_MaxLifeTime, pos = GenerateTargetPos() } );  
        }


        private void Update()
        {
            for( int i = 0; i < m_RippleInfo.Count; ++i )
            {
                var info = m_RippleInfo[i];
                if( info.life > m_MaxLifeTime )
                {
                    // only roll the dice to generate a new ripple while the -previous-
                    // ripple has died down.
                    if(UnityEngine.Random.Range(0,m_RandomDelayFrames) == 0)
                    {
                        // The integer Random.Range excludes its upper bound, so with 4 a dead slot
                        // restarts with a 1 in 4 chance per frame; with 0 or 1 it restarts at
                        // once.
                        info.life = 0;
                        info.pos = GenerateTargetPos();
                        m_TargetMaterial.EnableKeyword( "WATER_RIPPLE_"+(i+1) );
                    }
                    else
                    {
                        m_TargetMaterial.DisableKeyword( "WATER_RIPPLE_" + (i + 1) );
                    }
                }
                else
                {
                    // The age is sent before it advances, so a new ripple first reaches the shader
                    // at age 0.
                    m_TargetMaterial.SetVector( m_RippleHash[i], new Vector4( info.pos.x, info.pos.y, info.life, 0 ) );
                    info.life += Time.deltaTime * m_SpreadSpeed;
                }
            }
        }

        /// <summary>
        /// This is a class, so changes made through info in Update persist in the list entry.
        /// </summary>
        public class RippleInfo
        {
            public float life;
            public Vector2 pos;
        }

        public enum WaterMode
        {
            Simple,
            Reflective,
            Refractive
        }
    }
}
