// Stand-in for Unity's UnityEngine.SystemInfo: what this machine is (model, operating system, memory,
// processor, a stable device id); no GPU, so no image effects and no texture copies; no battery;
// the texture formats are those the Texture2D stand-in keeps.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
    public static partial class SystemInfo
    {
        public static string deviceModel
        {
            get { return ReadFirstLine("/sys/class/dmi/id/product_name") ?? RuntimeInformation.OSArchitecture.ToString(); }
        }

        public static string deviceUniqueIdentifier
        {
            get
            {
                string seed = ReadFirstLine("/etc/machine-id") ?? Environment.MachineName;
                byte[] hash = SHA1.HashData(Encoding.UTF8.GetBytes(seed));
                return Convert.ToHexString(hash).ToLowerInvariant();
            }
        }

        public static string operatingSystem
        {
            get { return RuntimeInformation.OSDescription; }
        }

        public static int systemMemorySize
        {
            // Counts the memory the .NET GC may use, in MiB, which a container or memory limit can
            // lower.
            get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); }
        }

        public static int processorFrequency
        {
            get
            {
                try
                {
                    foreach (string line in File.ReadLines("/proc/cpuinfo"))
                    {
                        if (line.StartsWith("cpu MHz"))
                        {
                            return (int)double.Parse(line.Substring(line.IndexOf(':') + 1), System.Globalization.CultureInfo.InvariantCulture);
                        }
                    }
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
                return 0;
            }
        }

        public static float batteryLevel
        {
            get { return -1f; }
        }

        public static bool supportsImageEffects
        {
            // Always false here; Unity returns true for this on all platforms.
            get { return false; }
        }

        public static CopyTextureSupport copyTextureSupport
        {
            get { return CopyTextureSupport.None; }
        }

        /// <summary>The formats that the stand-in's Texture2D knows (it keeps any of them in memory).</summary>
        public static bool SupportsTextureFormat(TextureFormat format)
        {
            // Every value defined in the enum reports true, whatever the hardware; Unity answers
            // per graphics device.
            return Enum.IsDefined(typeof(TextureFormat), format);
        }

        private static string ReadFirstLine(string path)
        {
            try
            {
                if (File.Exists(path))
                {
                    string line = File.ReadAllText(path).Trim();
                    return line.Length == 0 ? null : line;
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
            return null;
        }
    }
}
