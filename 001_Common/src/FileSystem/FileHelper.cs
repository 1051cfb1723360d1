using System.Collections;
using System.IO;
using UnityEngine;

namespace FileSystem
{
    /// <summary>
    /// File and folder helpers of the update, install and config code. Paths are plain file-system
    /// paths; a helper that writes a file creates its folder first.
    /// </summary>
    public static class FileHelper
    {
        /// <summary>The key the build gives for asset bundle content (set at start-up).</summary>
        public static string assetBundleDecryptKey = "";

        /// <summary>How many entries CleanupDirectory deletes before it waits for the next frame.</summary>
        private const int DeletePerFrame = 20;

        public static bool IsFileExists(string path)
        {
            return !string.IsNullOrEmpty(path) && File.Exists(path);
        }

        public static void DelFile(string path)
        {
            if (IsFileExists(path))
            {
                File.Delete(path);
            }
        }

        /// <summary>Creates the folder of the file at path; true when it exists afterwards.</summary>
        public static bool CheckFileSavePath(string path)
        {
            string dir = Path.GetDirectoryName(path);
            if (string.IsNullOrEmpty(dir))
            {
                return true;
            }
            return Directory.CreateDirectory(dir).Exists;
        }

        public static void CreateDirectoryFromFile(string path)
        {
            CheckFileSavePath(path);
        }

        /// <summary>The file's bytes, or null when it is missing.</summary>
        public static byte[] ReadAllBytes(string path)
        {
            if (!IsFileExists(path))
            {
                return null;
            }
            return File.ReadAllBytes(path);
        }

        /// <summary>The file's text, or null when it is missing or unreadable (logged as an error when
        /// reportError is set).</summary>
        public static string ReadFileText(string path, bool reportError)
        {
            try
            {
                if (IsFileExists(path))
                {
                    return File.ReadAllText(path);
                }
                if (reportError)
                {
                    Debug.LogErrorFormat("ReadFileText: file missing {0}", path);
                }
            }
            catch (IOException e)
            {
                if (reportError)
                {
                    Debug.LogErrorFormat("ReadFileText: unable to read {0}: {1}", path, e.Message);
                }
            }
            return null;
        }

        public static void SaveBytes(string path, byte[] bytes)
        {
            CheckFileSavePath(path);
            File.WriteAllBytes(path, bytes);
        }

        /// <summary>Moves the file, replacing any file already at the destination.</summary>
        public static void MoveFile(string from, string to)
        {
            CheckFileSavePath(to);
            File.Move(from, to, true);
        }

        /// <summary>
        /// Deletes everything inside the folder (which stays, and is created when missing), a few
        /// entries a frame.
        /// </summary>
        public static IEnumerator CleanupDirectory(string path)
        {
            DirectoryInfo dir = Directory.CreateDirectory(path);
            int count = 0;
            foreach (FileSystemInfo entry in dir.GetFileSystemInfos())
            {
                if (entry is DirectoryInfo sub)
                {
                    sub.Delete(true);
                }
                else
                {
                    entry.Delete();
                }
                if (++count >= DeletePerFrame)
                {
                    count = 0;
                    yield return null;
                }
            }
        }

        /// <summary>
        /// The build hides bundle text assets behind this call. The stand-in does not decode: the data
        /// shipped here is plain, so the bytes are handed on unchanged.
        /// </summary>
        public static byte[] XORAssetBundleContent(byte[] bytes)
        {
            return bytes;
        }

        /// <summary>
        /// The build hides the file lookup table behind this call. The stand-in does not decode: the
        /// data shipped here is plain, so the bytes are handed on unchanged.
        /// </summary>
        public static byte[] DecodeWithAppConfigKey(byte[] bytes)
        {
            return bytes;
        }
    }
}
