/*
 * Picks the folder that JSON config text is read from and reads it through DataLoader.ReadString.
 * Init points at the writable config folder and InitDebug at LocalFile/config/ beside the
 * project's Assets folder; in file mode one of them must run before ReadFileText.
 */
using ConfigData;
using FileSystem;
using System.IO;
using UnityEngine;

namespace ConfigJson
{
    public class JsonData
    {
        [HideInInspector]
        public static string DATA_PATH = "config/";

        [HideInInspector]
        public static string sDataPath = "";

        public static void Init()
        {
            sDataPath = Path.Combine(GamePath.writablePath, DATA_PATH);
        }

        public static void InitDebug()
        {
            string path = UnityEngine.Application.dataPath;
            // Cuts after the last slash of Application.dataPath; in the editor that path ends in
            // /Assets, which leaves the project folder.
            int pos = path.LastIndexOf("/");
            if (pos != -1)
            {
                path = path.Substring(0, pos + 1);
            }
            sDataPath = path + "LocalFile/" + DATA_PATH;
        }

        public static string ReadFileText(string Filename)
        {
            return DataLoader.ReadString(sDataPath, Filename);
        }

        public virtual void OnInspectorGUI()
        {

        }

        public virtual void OnLoaded()
        {

        }
    }



}
