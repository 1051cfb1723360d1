// Stand-in for UnityEngine.Shader: a named shader, the property-id table and the global shader state
// (keywords, colours, floats, vectors, matrices, textures) that the game sets and reads back.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed partial class Shader : Object
    {
        static readonly Dictionary<string, int> s_Ids = new Dictionary<string, int>();
        static readonly List<string> s_Names = new List<string>();
        static readonly Dictionary<string, Shader> s_Shaders = new Dictionary<string, Shader>();
        static readonly HashSet<string> s_GlobalKeywords = new HashSet<string>();
        static readonly Dictionary<int, object> s_Globals = new Dictionary<int, object>();

        public Shader() { }

        Shader(string shaderName) { name = shaderName; }

        public bool isSupported => true;

        public static int globalMaximumLOD { get; set; } = -1;

        // Shaders are engine data built into the player: every name the game asks for is there, one
        // object per name.
        public static Shader Find(string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;
            if (!s_Shaders.TryGetValue(name, out var shader))
                s_Shaders[name] = shader = new Shader(name);
            return shader;
        }

        public static int PropertyToID(string name)
        {
            if (name == null)
                name = "";
            if (!s_Ids.TryGetValue(name, out var id))
            {
                id = s_Names.Count + 1;
                s_Ids[name] = id;
                s_Names.Add(name);
            }
            return id;
        }

        public static void EnableKeyword(string keyword) => s_GlobalKeywords.Add(keyword);

        public static void DisableKeyword(string keyword) => s_GlobalKeywords.Remove(keyword);

        public static bool IsKeywordEnabled(string keyword) => s_GlobalKeywords.Contains(keyword);

        public static void SetGlobalColor(int id, Color value) => s_Globals[id] = value;
        public static void SetGlobalColor(string name, Color value) => SetGlobalColor(PropertyToID(name), value);
        public static void SetGlobalFloat(int id, float value) => s_Globals[id] = value;
        public static void SetGlobalFloat(string name, float value) => SetGlobalFloat(PropertyToID(name), value);
        public static void SetGlobalVector(int id, Vector4 value) => s_Globals[id] = value;
        public static void SetGlobalVector(string name, Vector4 value) => SetGlobalVector(PropertyToID(name), value);
        public static void SetGlobalMatrix(int id, Matrix4x4 value) => s_Globals[id] = value;
        public static void SetGlobalTexture(int id, Texture value) => s_Globals[id] = value;
        public static void SetGlobalTexture(string name, Texture value) => SetGlobalTexture(PropertyToID(name), value);

        // Nothing is compiled for a GPU, so there is nothing to warm up.
        public static void WarmupAllShaders() { }
    }
}
