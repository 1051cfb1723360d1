// Stand-in for ToLua's LuaFileUtils: finds a script by module path in the search folders (LuaConst.luaDir first),
// or, with LuaConst.loadFromBundle (the game's start sets it from DataLoader.s_data_from_bundle), through the game's
// DataLoader (LuaFileUtils.Bundle.cs).
using System.Collections.Generic;
using System.IO;

namespace LuaInterface
{
    public partial class LuaFileUtils
    {
        public static LuaFileUtils Instance { get; protected set; }
        protected readonly List<string> searchPaths = new List<string>();

        public LuaFileUtils()
        {
            Instance = this;
        }

        public void AddSearchPath(string path)
        {
            if (!searchPaths.Contains(path)) searchPaths.Add(path);
        }

        /// <summary>The file of module path fileName ("a/b" or "a/b.lua"), or null.</summary>
        public virtual string FindFile(string fileName)
        {
            if (!fileName.EndsWith(LuaConst.LuaFileExtension)) fileName += LuaConst.LuaFileExtension;
            List<string> dirs = new List<string> { LuaConst.luaDir, LuaConst.toluaDir };
            dirs.AddRange(searchPaths);
            foreach (string dir in dirs)
            {
                if (string.IsNullOrEmpty(dir)) continue;
                string path = Path.Combine(dir, fileName);
                if (File.Exists(path)) return path;
            }
            return File.Exists(fileName) ? fileName : null;
        }

        public virtual byte[] ReadFile(string fileName)
        {
            if (LuaConst.loadFromBundle)
            {
                byte[] buffer = null;
                ReadFromBundle(fileName, ref buffer);
                return buffer;
            }
            string path = FindFile(fileName);
            return path == null ? null : File.ReadAllBytes(path);
        }

        partial void ReadFromBundle(string fileName, ref byte[] buffer);
    }
}
