// Stand-in for the Unity player's host: the paths, the first scene and the frame loop (see Program below).
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Launcher
{
    /// <summary>
    /// The host's part of the player: points the engine stand-in's Application paths at this checkout
    /// (Assets/StreamingAssets) and at a writable folder, loads the first scene (built on the first
    /// frame) and runs the frame loop until Application.Quit (or Ctrl+C) or the given number of frames.
    ///   --start TYPE     the start component (default ApplicationSystem.MainEntry)
    ///   --frames N       stop after N frames (default: run until the game quits)
    ///   --writable DIR   the writable folder (default Launcher/writable in the checkout)
    /// </summary>
    public static class Program
    {
        private const string Usage = "usage: Launcher [--start TYPE] [--frames N] [--writable DIR]";

        public static int Main(string[] args)
        {
            string start = "ApplicationSystem.MainEntry";
            int frames = -1;
            string writable = null;
            for (int i = 0; i < args.Length; i++)
            {
                string value = i + 1 < args.Length ? args[i + 1] : null;
                if (args[i] == "--start" && value != null)
                {
                    start = value;
                }
                else if (args[i] == "--frames" && int.TryParse(value, out frames))
                {
                }
                else if (args[i] == "--writable" && value != null)
                {
                    writable = value;
                }
                else
                {
                    Console.Error.WriteLine(Usage);
                    return 2;
                }
                i++;
            }

            string checkout = FindCheckout();
            if (checkout == null)
            {
                Console.Error.WriteLine("Launcher: no checkout (Assembly-CSharp.csproj) above " + Directory.GetCurrentDirectory());
                return 2;
            }
            writable = Path.GetFullPath(writable ?? Path.Combine(checkout, "Launcher", "writable"));
            Directory.CreateDirectory(writable);
            Application.dataPath = Path.Combine(checkout, "Assets");
            Application.streamingAssetsPath = Path.Combine(checkout, "Assets", "StreamingAssets");
            Application.persistentDataPath = writable;
            Application.temporaryCachePath = Path.Combine(writable, "cache");
            Console.WriteLine("Launcher: streaming assets " + Application.streamingAssetsPath + ", writable " + writable + ", start " + start);

            Console.CancelKeyPress += (sender, e) =>
            {
                e.Cancel = true;
                Application.Quit();
            };
            // The code-page encodings (GB2312, ...) that the game's code names exist on .NET only once
            // their provider is registered; the player has them built in.
            System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);
            Scenes.Register(start);
            SceneManager.LoadScene(Scenes.First);
            int ran = EngineLoop.Run(frames, true);
            EngineLoop.Shutdown();
            Console.WriteLine("Launcher: stopped after " + ran + " frames");
            return 0;
        }

        /// <summary>The folder holding Assembly-CSharp.csproj, above the working folder or the program.</summary>
        private static string FindCheckout()
        {
            foreach (string from in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
            {
                for (DirectoryInfo d = new DirectoryInfo(from); d != null; d = d.Parent)
                {
                    if (File.Exists(Path.Combine(d.FullName, "Assembly-CSharp.csproj")))
                    {
                        return d.FullName;
                    }
                }
            }
            return null;
        }
    }
}
