/*
 * Holds an inspector-edited array of animation clips read as consecutive pairs, and builds a
 * lookup from each even-indexed clip to the clip after it the first time the lookup is read.
 */
using UnityEngine;
using System.Collections.Generic;
using FileSystem;


namespace ConfigData
{
    public class AnimationClipList : ScriptableObject
    {
        public AnimationClip[] m_AnimationClips;
        protected Dictionary<AnimationClip, AnimationClip> m_AnimationClipLookup = null;
        public Dictionary<AnimationClip, AnimationClip> animationClipLookup
        {
            get
            {
                if (m_AnimationClipLookup == null)
                {
                    m_AnimationClipLookup = new Dictionary<AnimationClip, AnimationClip>();
                    // Steps by two, so the array needs an even length: [A, B, C, D] gives A→B and
                    // C→D, and a repeated key keeps its last partner.
                    for (int i = 0; i < m_AnimationClips.Length; i += 2)
                    {
                        m_AnimationClipLookup[m_AnimationClips[i]] = m_AnimationClips[i + 1];
                    }
                }
                return m_AnimationClipLookup;
            }
        }
    }
}
