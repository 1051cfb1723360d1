// Stand-in for the game's scene files, which are engine data not in the source: the objects and
// components that each scene the game loads holds (see Scenes below).
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Launcher
{
    /// <summary>
    /// The scenes that the game loads, as code: for each scene name, the objects and components that
    /// the game's code expects it to hold, with their inspector fields, and no more. Registered in
    /// EngineLoop.scenes, where the scene manager finds them. Components are named, not referenced, so
    /// a scene leaves out (with a note) what is not in the build yet.
    /// </summary>
    public static class Scenes
    {
        /// <summary>The first scene, which the player loads by itself.</summary>
        public const string First = "Main";

        /// <summary>The string table that MainEntry hands CSTRING (its inspector field), in the streaming assets.</summary>
        public const string StringTable = "cstring_cn.txt";

        /// <summary>The built-in bundle (in the streaming assets' AssetBundles) whose prefab GUIConfig is the first scene's.</summary>
        public const string GUIConfigBundle = "guiconfig.ab";

        public static void Register(string startType)
        {
            EngineLoop.scenes[First] = () => BuildFirst(startType);
            // ApplicationStateController: eInstall.
            EngineLoop.scenes["FirstInstall"] = BuildFirstInstall;
            // ApplicationStateController: eStartGameLogEntry (MainEntry: "then the Main Update scene").
            EngineLoop.scenes["MainUpdate"] = BuildMainUpdate;
            // ApplicationStateController: eLoading; the loading work is LoadingScript's, added by UpdateScript.
            EngineLoop.scenes["Loading"] = () => { };
        }

        /// <summary>
        /// GUI_ROOT, which MainEntryState finds by name and keeps, with what the code looks up on it:
        /// VELNOZOManager (with its default canvas, where toasts and error boxes go, and the prefabs of
        /// these, see BuildUIPrefabs), SavePowerModeSet and ScreenSlash, and
        /// ApplicationStateController (low memory and quit reach SIMApplication through it), and the
        /// EventSystem and EasyTouch; GUIConfig, from its bundle (GUIConfigBundle); then the start
        /// component (MainEntry, or another start by name) with its string table.
        /// </summary>
        private static void BuildFirst(string startType)
        {
            GameObject root = new GameObject("GUI_ROOT");
            GameObject canvas = new GameObject("Canvas", typeof(Canvas));
            canvas.transform.SetParent(root.transform, false);
            root.SetActive(false);
            GameObject[] prefabs = BuildUIPrefabs();
            Add(root, "VELNOZO.VELNOZOManager", "defaultCanvas", canvas.GetComponent<Canvas>(),
                "ToastPrefab", prefabs[0], "NotifyPrefab", prefabs[1], "ErrorBoxPrefab", prefabs[2]);
            // SavePowerModeSet, disabled until VELNOZOManager.Apply (a UI root's GUISettings) hands it
            // the touch mask button and enables it.
            Component savePower = Add(root, "SavePowerModeSet");
            if (savePower != null)
            {
                ((Behaviour)savePower).enabled = false;
            }
            // GUIConfig, the UI's registry that TextEx, ImageEx and the widgets read, is data: the
            // prefab GUIConfig of a built-in bundle (README), a root object of its own (its Awake keeps
            // it across loads), made before any widget starts.
            AssetBundle gui = AssetBundle.LoadFromFile(Path.Combine(Application.streamingAssetsPath, "AssetBundles", GUIConfigBundle));
            GameObject config = gui != null ? gui.LoadAsset<GameObject>("GUIConfig") : null;
            if (config != null)
            {
                UnityEngine.Object.Instantiate(config).name = config.name;
            }
            else
            {
                Console.Error.WriteLine("Launcher: the first scene is built without GUIConfig, which " + GUIConfigBundle + " should hold");
            }
            if (gui != null)
            {
                gui.Unload(false);
            }
            // ScreenSlash's splash: a blank object (no art) over the canvas, which Slash shows for its
            // time, then fades out and destroys (with ShowScreenSlash off, it only fades out and goes).
            GameObject splash = new GameObject("ScreenSlash", typeof(RectTransform));
            splash.transform.SetParent(canvas.transform, false);
            Add(root, "ApplicationSystem.ScreenSlash", "slashObject", splash);
            Add(root, "ApplicationSystem.ApplicationStateController");
            // The game's code uses EventSystem.current and EasyTouch's gestures (PlayerInput, from the
            // update scene on) and creates neither; the update's windows that Lua makes need them before
            // the boot preload loads its prefabs, and only GUI_ROOT outlives the scene loads, so they are
            // here (UIEventLog finds the EventSystem by its default name).
            new GameObject("EventSystem", typeof(EventSystem), typeof(StandaloneInputModule)).transform.SetParent(root.transform, false);
            GameObject touch = new GameObject("EasyTouch");
            touch.transform.SetParent(root.transform, false);
            Add(touch, "HedgehogTeam.EasyTouch.EasyTouch");
            root.SetActive(true);

            GameObject start = new GameObject(startType.Substring(startType.LastIndexOf('.') + 1));
            start.SetActive(false);
            string table = Path.Combine(Application.streamingAssetsPath, StringTable);
            if (Add(start, startType, "CSTRING_CNTextAsset", File.Exists(table) ? new TextAsset(File.ReadAllBytes(table)) : null) == null)
            {
                Console.Error.WriteLine("Launcher: the frame loop runs over the first scene without its start component.");
            }
            start.SetActive(true);
        }

        /// <summary>
        /// VELNOZOManager's toast, notice and error box prefabs, with what its code looks up and no art:
        /// each a VELNOZOTextArea over a child Text (the toast also a VELNOZOToast that slides it, the
        /// error box a ScrollRect around the text area). Prefabs are assets that no scene holds: they
        /// sit, active themselves, under an inactive holder kept across loads, so they run nothing and
        /// their clones are active.
        /// </summary>
        private static GameObject[] BuildUIPrefabs()
        {
            GameObject holder = new GameObject("UIPrefabs");
            holder.SetActive(false);
            UnityEngine.Object.DontDestroyOnLoad(holder);
            GameObject toast = TextArea(holder.transform, "Toast");
            Add(toast, "VELNOZO.VELNOZOToast", "contentRectTransform", toast.transform, "speed", 200f);
            GameObject errorBox = new GameObject("ErrorBox", typeof(RectTransform));
            errorBox.transform.SetParent(holder.transform, false);
            Add(errorBox, "UnityEngine.UI.ScrollRect", "m_Content", TextArea(errorBox.transform, "Content").transform);
            return new[] { toast, TextArea(holder.transform, "Notify"), errorBox };
        }

        /// <summary>An object with a VELNOZOTextArea over its child Text, sized to the text.</summary>
        private static GameObject TextArea(Transform parent, string name)
        {
            GameObject area = new GameObject(name, typeof(RectTransform));
            area.transform.SetParent(parent, false);
            GameObject text = new GameObject("Text");
            text.transform.SetParent(area.transform, false);
            Add(area, "VELNOZO.VELNOZOTextArea", "mTextComp", Add(text, "UnityEngine.UI.Text"), "mBackgroundRect", area.transform);
            return area;
        }

        /// <summary>The install scene: FirstInstallScript with its canvas (faded out at the end) and progress text and bar.</summary>
        private static void BuildFirstInstall()
        {
            GameObject canvas = new GameObject("InstallCanvas", typeof(Canvas), typeof(CanvasGroup));
            GameObject text = new GameObject("ProgressText");
            text.transform.SetParent(canvas.transform, false);
            GameObject bar = new GameObject("ProgressValue");
            bar.transform.SetParent(canvas.transform, false);
            GameObject install = new GameObject("FirstInstall");
            install.SetActive(false);
            Add(install, "ApplicationSystem.FirstInstallScript",
                "installCanvas", canvas,
                "canvasGroup", canvas.GetComponent<CanvasGroup>(),
                "progressTxt", Add(text, "UnityEngine.UI.Text"),
                "progressValue", Add(bar, "UnityEngine.UI.Image"));
            install.SetActive(true);
        }

        /// <summary>The update scene: GameDLLLoader, which adds UpdateScript (and names LoadingScript).</summary>
        private static void BuildMainUpdate()
        {
            GameObject loader = new GameObject("GameDLLLoader");
            loader.SetActive(false);
            Add(loader, "GameDLLBridge.GameDLLLoader");
            loader.SetActive(true);
        }

        /// <summary>
        /// Adds the component of the named type and sets its inspector fields (name, value pairs), as a
        /// scene file would. A type that is not in the build is noted and left out (null).
        /// </summary>
        private static Component Add(GameObject go, string typeName, params object[] fields)
        {
            Type type = FindType(typeName);
            if (type == null)
            {
                Console.Error.WriteLine("Launcher: " + go.name + " is built without " + typeName + ", which is not in the build");
                return null;
            }
            Component component = go.AddComponent(type);
            for (int i = 0; i + 1 < fields.Length; i += 2)
            {
                FieldInfo field = type.GetField((string)fields[i], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                object value = fields[i + 1];
                if (field != null && value != null && field.FieldType.IsInstanceOfType(value))
                {
                    field.SetValue(component, value);
                }
            }
            return component;
        }

        /// <summary>A component type of the game (Assembly-CSharp) or the engine, by full name; for the
        /// start, a MonoBehaviour of the game by its name alone is enough.</summary>
        public static Type FindType(string name)
        {
            Assembly game = Assembly.Load("Assembly-CSharp");
            Type type = game.GetType(name) ?? typeof(GameObject).Assembly.GetType(name);
            if (type == null)
            {
                foreach (Type t in game.GetTypes())
                {
                    if (t.Name == name && typeof(MonoBehaviour).IsAssignableFrom(t))
                    {
                        type = t;
                        break;
                    }
                }
            }
            return type != null && typeof(Component).IsAssignableFrom(type) ? type : null;
        }
    }
}
