// Stand-in for UnityEngine.Animator, AnimatorStateInfo, AnimatorClipInfo and StateMachineBehaviour.
// Nothing is posed. The animator keeps its parameters and the state the game plays (Play),
// and that state's time runs with the game's clock (Time.time, times speed; Update adds more): its
// normalized time is the time over the length of the controller's clip of the same name, or of one
// second when the controller has no such clip. No transitions run: the controller's graph is not here.
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
    public enum AnimatorCullingMode { AlwaysAnimate = 0, CullCompletely = 2 }

    public struct AnimatorStateInfo
    {
        internal int m_FullPath, m_Name;
        internal float m_NormalizedTime, m_Length, m_Speed;
        internal bool m_Loop;

        public int fullPathHash => m_FullPath;
        public int shortNameHash => m_Name;
        public float normalizedTime => m_NormalizedTime;

        // name may be the state's own name or "Layer.State".
        public bool IsName(string name)
        {
            int h = Animator.StringToHash(name);
            return h != 0 && (h == m_FullPath || h == m_Name);
        }
    }

    public struct AnimatorClipInfo
    {
        internal AnimationClip m_Clip;
        internal float m_Weight;

        public AnimationClip clip => m_Clip;
    }

    public partial class Animator : Behaviour
    {
        readonly Dictionary<int, float> m_Floats = new Dictionary<int, float>();
        readonly Dictionary<int, int> m_Ints = new Dictionary<int, int>();
        readonly Dictionary<int, bool> m_Bools = new Dictionary<int, bool>();
        RuntimeAnimatorController m_Controller;

        int m_StateHash, m_FullPathHash;
        bool m_HasState;
        float m_StateTime, m_LastSync;

        public RuntimeAnimatorController runtimeAnimatorController
        {
            get => m_Controller;
            set
            {
                m_Controller = value;
                Rebind();
            }
        }

        public float speed { get; set; } = 1f;
        public AnimatorCullingMode cullingMode { get; set; }

        public bool isInitialized => m_Controller != null && gameObject != null && gameObject.activeInHierarchy;

        public AnimatorControllerParameter[] parameters => m_Controller != null ? m_Controller.parameters : new AnimatorControllerParameter[0];

        public int parameterCount => parameters.Length;

        // Unity's hash of names: CRC-32 of the UTF-8 bytes.
        static readonly uint[] s_Crc = BuildCrc();

        static uint[] BuildCrc()
        {
            var table = new uint[256];
            for (uint n = 0; n < 256; n++)
            {
                uint c = n;
                for (int k = 0; k < 8; k++)
                    c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                table[n] = c;
            }
            return table;
        }

        public static int StringToHash(string name)
        {
            if (string.IsNullOrEmpty(name))
                return 0;
            uint crc = 0xFFFFFFFFu;
            foreach (var b in Encoding.UTF8.GetBytes(name))
                crc = s_Crc[(crc ^ b) & 0xFF] ^ (crc >> 8);
            return (int)(crc ^ 0xFFFFFFFFu);
        }

        // Parameters go back to the controller's defaults and the played state is forgotten.
        public void Rebind()
        {
            m_Floats.Clear();
            m_Ints.Clear();
            m_Bools.Clear();
            foreach (var p in parameters)
            {
                switch (p.type)
                {
                    case AnimatorControllerParameterType.Float: m_Floats[p.nameHash] = p.defaultFloat; break;
                    case AnimatorControllerParameterType.Int: m_Ints[p.nameHash] = p.defaultInt; break;
                    default: m_Bools[p.nameHash] = p.type == AnimatorControllerParameterType.Bool && p.defaultBool; break;
                }
            }
            m_HasState = false;
            m_StateHash = m_FullPathHash = 0;
            m_StateTime = 0f;
        }

        public void SetFloat(string name, float value) => SetFloat(StringToHash(name), value);
        public void SetFloat(int id, float value) => m_Floats[id] = value;
        public void SetInteger(string name, int value) => SetInteger(StringToHash(name), value);
        public void SetInteger(int id, int value) => m_Ints[id] = value;
        public int GetInteger(int id) => m_Ints.TryGetValue(id, out var v) ? v : 0;
        public void SetBool(string name, bool value) => SetBool(StringToHash(name), value);
        public void SetBool(int id, bool value) => m_Bools[id] = value;
        public void SetTrigger(string name) => SetTrigger(StringToHash(name));
        public void SetTrigger(int id) => m_Bools[id] = true;
        public void ResetTrigger(int id) => m_Bools[id] = false;

        AnimationClip FindClip(int hash)
        {
            if (m_Controller == null)
                return null;
            foreach (var clip in m_Controller.animationClips)
                if (clip != null && (StringToHash(clip.name) == hash || StringToHash("Base Layer." + clip.name) == hash))
                    return clip;
            return null;
        }

        void Sync()
        {
            float now = Time.time;
            if (m_HasState && now > m_LastSync)
                m_StateTime += (now - m_LastSync) * speed;
            m_LastSync = now;
        }

        float StateLength()
        {
            var clip = FindClip(m_StateHash);
            return clip != null && clip.length > 0f ? clip.length : 1f;
        }

        public void Play(string stateName) => Play(StringToHash(stateName), -1, float.NegativeInfinity);
        public void Play(string stateName, int layer) => Play(StringToHash(stateName), layer, float.NegativeInfinity);
        public void Play(string stateName, int layer, float normalizedTime) => Play(StringToHash(stateName), layer, normalizedTime);
        public void Play(int stateNameHash, int layer) => Play(stateNameHash, layer, float.NegativeInfinity);

        // A normalizedTime of -infinity restarts the state unless it is already playing.
        public void Play(int stateNameHash, int layer, float normalizedTime)
        {
            Sync();
            bool same = m_HasState && (stateNameHash == m_StateHash || stateNameHash == m_FullPathHash);
            if (!same)
            {
                var clip = FindClip(stateNameHash);
                m_StateHash = clip != null ? StringToHash(clip.name) : stateNameHash;
                m_FullPathHash = clip != null ? StringToHash("Base Layer." + clip.name) : stateNameHash;
                m_HasState = true;
            }
            if (float.IsNegativeInfinity(normalizedTime))
            {
                if (!same)
                    m_StateTime = 0f;
            }
            else
                m_StateTime = normalizedTime * StateLength();
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            Sync();
            if (!m_HasState)
                return default;
            var clip = FindClip(m_StateHash);
            float length = StateLength();
            return new AnimatorStateInfo
            {
                m_FullPath = m_FullPathHash,
                m_Name = m_StateHash,
                m_Length = length,
                m_NormalizedTime = m_StateTime / length,
                m_Speed = speed,
                m_Loop = clip != null && clip.isLooping,
            };
        }

        // There is no transition, so no next state.
        public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex) => default;

        public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex)
        {
            var clip = m_HasState ? FindClip(m_StateHash) : null;
            return clip != null ? new[] { new AnimatorClipInfo { m_Clip = clip, m_Weight = 1f } } : new AnimatorClipInfo[0];
        }

        // Moves the played state on by deltaTime (times speed), as a manual update does.
        public void Update(float deltaTime)
        {
            Sync();
            if (m_HasState)
                m_StateTime += deltaTime * speed;
        }
    }

    // Script attached to an animator state. The controller's states are asset data that is not here,
    // so nothing calls these; the game's subclasses keep their own logic.
    public abstract partial class StateMachineBehaviour : ScriptableObject
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateMachineExit(Animator animator, int stateMachinePathHash) { }
    }

    // Legacy animation component: keeps its clips and what it plays.
    public sealed partial class Animation : Behaviour
    {
        readonly List<AnimationClip> m_Clips = new List<AnimationClip>();
        string m_Playing;

        public AnimationClip clip { get; set; }

        public bool Play() => clip != null ? Play(clip.name) : false;

        public bool Play(string animation)
        {
            if ((clip == null || clip.name != animation) && !m_Clips.Exists(c => c.name == animation))
                return false;
            m_Playing = animation;
            return true;
        }
    }
}
