// Stand-in for UnityEngine.MaterialPropertyBlock: per-renderer overrides, kept as set.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed partial class MaterialPropertyBlock
    {
        internal readonly Dictionary<int, object> m_Props = new Dictionary<int, object>();

        public void Clear() => m_Props.Clear();
        public bool isEmpty => m_Props.Count == 0;

        public void SetColor(int id, Color value) => m_Props[id] = value;
        public void SetColor(string name, Color value) => SetColor(Shader.PropertyToID(name), value);
        public void SetFloat(int id, float value) => m_Props[id] = value;
        public void SetFloat(string name, float value) => SetFloat(Shader.PropertyToID(name), value);
        public void SetVector(int id, Vector4 value) => m_Props[id] = value;
        public void SetVector(string name, Vector4 value) => SetVector(Shader.PropertyToID(name), value);
        public void SetMatrix(int id, Matrix4x4 value) => m_Props[id] = value;
        public void SetTexture(int id, Texture value) => m_Props[id] = value;

        public Color GetColor(int id) => m_Props.TryGetValue(id, out var v) && v is Color c ? c : default;
        public float GetFloat(int id) => m_Props.TryGetValue(id, out var v) && v is float f ? f : 0f;
        public float GetFloat(string name) => GetFloat(Shader.PropertyToID(name));
        public Vector4 GetVector(int id) => m_Props.TryGetValue(id, out var v) && v is Vector4 f ? f : default;

        internal void CopyFrom(MaterialPropertyBlock other)
        {
            m_Props.Clear();
            if (other != null)
                foreach (var kv in other.m_Props)
                    m_Props[kv.Key] = kv.Value;
        }
    }
}
