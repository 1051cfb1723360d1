// Stand-in for UnityEngine.Material: nothing is drawn, but the shader, render queue, keywords and the
// colours, floats, vectors, matrices and textures set on it are kept and read back.
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Material : Object
    {
        internal readonly Dictionary<int, object> m_Props = new Dictionary<int, object>();
        readonly List<string> m_Keywords = new List<string>();
        int m_RenderQueue = -1;

        public Material(Shader shader)
        {
            this.shader = shader;
            name = shader != null ? shader.name : "";
        }

        public Material(Material source)
        {
            if (source == null)
                return;
            shader = source.shader;
            name = source.name;
            CopyPropertiesFromMaterial(source);
        }

        public Shader shader { get; set; }

        // -1 means "the shader's own queue" (Geometry, 2000, for a shader that says nothing).
        public int renderQueue
        {
            get => m_RenderQueue >= 0 ? m_RenderQueue : 2000;
            set => m_RenderQueue = value;
        }

        public Texture mainTexture
        {
            get => GetTexture("_MainTex");
            set => SetTexture("_MainTex", value);
        }

        public string[] shaderKeywords
        {
            get => m_Keywords.ToArray();
            set { m_Keywords.Clear(); if (value != null) m_Keywords.AddRange(value); }
        }

        public void CopyPropertiesFromMaterial(Material source)
        {
            foreach (var kv in source.m_Props)
                m_Props[kv.Key] = kv.Value;
            shaderKeywords = source.shaderKeywords;
            m_RenderQueue = source.m_RenderQueue;
        }

        /// <summary>
        /// Only properties set on this material or copied into it count here. Unity answers from
        /// the properties its shader declares, so in this stub a fresh material has none.
        /// </summary>
        public bool HasProperty(int id) => m_Props.ContainsKey(id);
        public bool HasProperty(string name) => HasProperty(Shader.PropertyToID(name));

        public void EnableKeyword(string keyword) { if (!m_Keywords.Contains(keyword)) m_Keywords.Add(keyword); }
        public void DisableKeyword(string keyword) => m_Keywords.Remove(keyword);
        public bool IsKeywordEnabled(string keyword) => m_Keywords.Contains(keyword);

        public void SetColor(int id, Color value) => m_Props[id] = value;
        public void SetColor(string name, Color value) => SetColor(Shader.PropertyToID(name), value);
        public void SetFloat(int id, float value) => m_Props[id] = value;
        public void SetFloat(string name, float value) => SetFloat(Shader.PropertyToID(name), value);
        public void SetInt(int id, int value) => m_Props[id] = (float)value;
        public void SetInt(string name, int value) => SetInt(Shader.PropertyToID(name), value);
        public void SetVector(int id, Vector4 value) => m_Props[id] = value;
        public void SetVector(string name, Vector4 value) => SetVector(Shader.PropertyToID(name), value);
        public void SetMatrix(int id, Matrix4x4 value) => m_Props[id] = value;
        public void SetMatrix(string name, Matrix4x4 value) => SetMatrix(Shader.PropertyToID(name), value);
        public void SetTexture(int id, Texture value) => m_Props[id] = value;
        public void SetTexture(string name, Texture value) => SetTexture(Shader.PropertyToID(name), value);

        // A colour and a vector are the same four floats to a shader, so each reads the other.
        public Color GetColor(int id) => m_Props.TryGetValue(id, out var v) ? (v is Color c ? c : v is Vector4 w ? (Color)w : default) : default;
        public Color GetColor(string name) => GetColor(Shader.PropertyToID(name));
        public float GetFloat(int id) => m_Props.TryGetValue(id, out var v) && v is float f ? f : 0f;
        public float GetFloat(string name) => GetFloat(Shader.PropertyToID(name));
        public Texture GetTexture(int id) => m_Props.TryGetValue(id, out var v) ? v as Texture : null;
        public Texture GetTexture(string name) => GetTexture(Shader.PropertyToID(name));
    }
}
