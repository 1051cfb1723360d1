using System;
using System.Reflection;
using UnityEngine;

namespace Launcher
{
    /// <summary>
    /// The scenes that the game loads, as code: for each scene name, the objects and components that
    /// the game's code expects it to hold, and no more. Registered in EngineLoop.scenes, where the
    /// scene manager finds them.
    /// </summary>
    public static class Scenes
    {
        /// <summary>The first scene, which the player loads by itself.</summary>
        public const string First = "Main";

        public static void Register(string startType)
        {
            EngineLoop.scenes[First] = () => BuildFirst(startType);
        }

        /// <summary>GUI_ROOT (MainEntryState finds it by name and keeps it) and the start component.</summary>
        private static void BuildFirst(string startType)
        {
            new GameObject("GUI_ROOT");
            Type type = FindGameType(startType);
            if (type == null)
            {
                Console.Error.WriteLine("Launcher: the start component '" + startType + "' is not in the build; the frame loop runs over the first scene without it.");
                return;
            }
            new GameObject(type.Name, type);
        }

        /// <summary>A MonoBehaviour of Assembly-CSharp by full name (or by its name alone).</summary>
        public static Type FindGameType(string name)
        {
            Assembly game = Assembly.Load("Assembly-CSharp");
            Type type = game.GetType(name);
            if (type == null)
            {
                foreach (Type t in game.GetTypes())
                {
                    if (t.Name == name)
                    {
                        type = t;
                        break;
                    }
                }
            }
            return type != null && typeof(MonoBehaviour).IsAssignableFrom(type) ? type : null;
        }
    }
}
