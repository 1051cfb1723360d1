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

        public int maximumLOD { get; set; } = -1;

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

        internal static string IDToName(int id) => id > 0 && id <= s_Names.Count ? s_Names[id - 1] : null;

        public static void EnableKeyword(string keyword) => s_GlobalKeywords.Add(keyword);

        public static void DisableKeyword(string keyword) => s_GlobalKeywords.Remove(keyword);

        public static bool IsKeywordEnabled(string keyword) => s_GlobalKeywords.Contains(keyword);

        public static void SetGlobalColor(int id, Color value) => s_Globals[id] = value;
        public static void SetGlobalColor(string name, Color value) => SetGlobalColor(PropertyToID(name), value);
        public static void SetGlobalFloat(int id, float value) => s_Globals[id] = value;
        public static void SetGlobalFloat(string name, float value) => SetGlobalFloat(PropertyToID(name), value);
        public static void SetGlobalInt(int id, int value) => s_Globals[id] = (float)value;
        public static void SetGlobalInt(string name, int value) => SetGlobalInt(PropertyToID(name), value);
        public static void SetGlobalVector(int id, Vector4 value) => s_Globals[id] = value;
        public static void SetGlobalVector(string name, Vector4 value) => SetGlobalVector(PropertyToID(name), value);
        public static void SetGlobalMatrix(int id, Matrix4x4 value) => s_Globals[id] = value;
        public static void SetGlobalMatrix(string name, Matrix4x4 value) => SetGlobalMatrix(PropertyToID(name), value);
        public static void SetGlobalTexture(int id, Texture value) => s_Globals[id] = value;
        public static void SetGlobalTexture(string name, Texture value) => SetGlobalTexture(PropertyToID(name), value);

        public static Color GetGlobalColor(int id) => s_Globals.TryGetValue(id, out var v) && v is Color c ? c : default;
        public static Color GetGlobalColor(string name) => GetGlobalColor(PropertyToID(name));
        public static float GetGlobalFloat(int id) => s_Globals.TryGetValue(id, out var v) && v is float f ? f : 0f;
        public static float GetGlobalFloat(string name) => GetGlobalFloat(PropertyToID(name));
        public static Vector4 GetGlobalVector(int id) => s_Globals.TryGetValue(id, out var v) && v is Vector4 f ? f : default;
        public static Vector4 GetGlobalVector(string name) => GetGlobalVector(PropertyToID(name));
        public static Texture GetGlobalTexture(int id) => s_Globals.TryGetValue(id, out var v) ? v as Texture : null;
        public static Texture GetGlobalTexture(string name) => GetGlobalTexture(PropertyToID(name));

        // Nothing is compiled for a GPU, so there is nothing to warm up.
        public static void WarmupAllShaders() { }
    }
}
