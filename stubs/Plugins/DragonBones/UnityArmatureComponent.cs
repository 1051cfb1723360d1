// Stand-in for DragonBones' UnityArmatureComponent and UnityFactory (the game's fork, without its
// asset-bundle loading): the component holds its armature and passes the armature's events to
// its listeners; the factory keeps the data by name, builds armatures from it and advances every
// armature on its clock once a frame (unless entity updates are locked). Colours, blend mode and
// sorting are kept; nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

namespace DragonBones
{
    public partial class UnityArmatureComponent : MonoBehaviour
    {
        public Armature _armature;
        public string armatureName;
        public int sortingOrder;
        public string sortingLayerName = "Default";
        public SortingMode sortingMode = SortingMode.SortByZ;
        public BlendMode blendMode = BlendMode.Normal;
        // The game's: the colour the armature is tinted with and the colour added on top.
        public Color UnityColor = Color.white;
        public Color AddColor = new Color(0f, 0f, 0f, 0f);
        readonly Dictionary<string, ListenerDelegate<EventObject>> listeners = new Dictionary<string, ListenerDelegate<EventObject>>();
        readonly Dictionary<string, bool> slotInheritColor = new Dictionary<string, bool>();

        public Armature armature
        {
            get { return _armature; }
        }

        public Animation animation
        {
            get { return _armature != null ? _armature.animation : null; }
        }

        public void AddDBEventListener(string type, ListenerDelegate<EventObject> listener)
        {
            ListenerDelegate<EventObject> current;
            listeners.TryGetValue(type, out current);
            listeners[type] = current + listener;
        }

        internal void DispatchDBEvent(string type, EventObject eventObject)
        {
            ListenerDelegate<EventObject> listener;
            if (listeners.TryGetValue(type, out listener) && listener != null)
            {
                listener(type, eventObject);
            }
        }

        // The game's: sorting is kept on the component; the slots are drawn in data order.
        public void UpdateSortingMode(SortingMode mode, string layerName, int order)
        {
            sortingMode = mode;
            sortingLayerName = layerName;
            sortingOrder = order;
        }

        public void ForceUpdateSlotsSorting()
        {
        }

        // The game's: plays the animation on the child armature shown in that slot.
        public void SetSubSlotAnimation(string slotName, string animationName, int playTimes)
        {
            Slot slot = _armature != null ? _armature.GetSlot(slotName) : null;
            if (slot != null && slot.childArmature != null)
            {
                slot.childArmature.animation.FadeIn(animationName, 0f, playTimes);
            }
        }

        // The game's: whether the child armature's slot takes the parent's colour.
        public void SetSlotInheritColor(string slotName, string subSlotName, bool inherit)
        {
            slotInheritColor[slotName + "/" + subSlotName] = inherit;
        }

        void OnDestroy()
        {
            if (_armature != null && _armature.proxy == this)
            {
                _armature.proxy = null;
                _armature.Dispose();
            }
        }
    }

    public partial class UnityFactory
    {
        static UnityFactory s_Factory;
        readonly WorldClock m_Clock = new WorldClock();
        readonly Dictionary<string, DragonBonesData> m_DragonBonesData = new Dictionary<string, DragonBonesData>();
        readonly Dictionary<string, List<TextureAtlasData>> m_TextureAtlasData = new Dictionary<string, List<TextureAtlasData>>();
        ImageDisplayData m_NullSpriteData;
        bool m_LockEntityUpdate;
        Driver m_Driver;

        // The game's: whether loaded data that is no longer used is released after ReleaseDeltaTime
        // seconds.
        public bool EnableReleasePool = true;
        public float ReleaseDeltaTime = 10f;

        public static UnityFactory factory
        {
            get
            {
                if (s_Factory == null)
                {
                    s_Factory = new UnityFactory();
                }
                return s_Factory;
            }
        }

        public WorldClock clock
        {
            get
            {
                EnsureDriver();
                return m_Clock;
            }
        }

        // The game's: the display that shows nothing, for images that could not be found.
        public ImageDisplayData NullSpriteData
        {
            get
            {
                if (m_NullSpriteData == null)
                {
                    m_NullSpriteData = new ImageDisplayData();
                    m_NullSpriteData.type = DisplayType.Image;
                    m_NullSpriteData.name = "null";
                    m_NullSpriteData.path = "null";
                }
                return m_NullSpriteData;
            }
        }

        // The game's: stops (true) or resumes advancing the armatures each frame.
        public void LockEntityUpdate(bool isLock)
        {
            m_LockEntityUpdate = isLock;
        }

        // Parses and keeps an armature's skeleton JSON under `name` (or the name it holds).
        public DragonBonesData LoadDragonBonesData(TextAsset dragonBonesJSON, string name = null)
        {
            DragonBonesData data = DataParser.ParseDragonBonesData(dragonBonesJSON.text, name);
            m_DragonBonesData[data.name] = data;
            return data;
        }

        // Parses and keeps a texture atlas JSON for its image (as a material), under `name`.
        public UnityTextureAtlasData LoadTextureAtlasData(TextAsset textureAtlasJSON, Texture2D texture, string name)
        {
            UnityTextureAtlasData atlas = BaseObject.BorrowObject<UnityTextureAtlasData>();
            atlas.name = name;
            DataParser.ParseTextureAtlasData(textureAtlasJSON.text, atlas);
            if (texture != null)
            {
                atlas.texture = atlas.CreateMaterial(BlendMode.Normal, texture);
            }
            List<TextureAtlasData> list;
            if (!m_TextureAtlasData.TryGetValue(name, out list))
            {
                list = new List<TextureAtlasData>();
                m_TextureAtlasData.Add(name, list);
            }
            list.Add(atlas);
            return atlas;
        }

        public DragonBonesData GetDragonBonesData(string name)
        {
            DragonBonesData data;
            return name != null && m_DragonBonesData.TryGetValue(name, out data) ? data : null;
        }

        public void RemoveDragonBonesData(string name)
        {
            m_DragonBonesData.Remove(name);
            m_TextureAtlasData.Remove(name);
        }

        // The armature data by name, in the named data (or any kept data); isGui and isSoftClip
        // pick how it would be drawn.
        public ArmatureData GetArmatureData(string armatureName, string dragonBonesName = "", bool isGui = false, bool isSoftClip = false)
        {
            if (!string.IsNullOrEmpty(dragonBonesName))
            {
                DragonBonesData data = GetDragonBonesData(dragonBonesName);
                return data != null ? data.GetArmature(armatureName) : null;
            }
            foreach (DragonBonesData data in m_DragonBonesData.Values)
            {
                ArmatureData armature = data.GetArmature(armatureName);
                if (armature != null)
                {
                    return armature;
                }
            }
            return null;
        }

        // Builds the armature on `gameObject` (or a new object) and puts it on the factory's clock;
        // with an action name, that animation of the armature plays at once.
        public UnityArmatureComponent BuildArmatureComponent(string armatureName, string dragonBonesName = "", string actionName = "",
            string textureAtlasName = "", GameObject gameObject = null, bool isGui = false, bool isSoftClip = false)
        {
            ArmatureData data = GetArmatureData(armatureName, dragonBonesName, isGui, isSoftClip);
            if (data == null)
            {
                Debug.LogWarning("[DragonBones] Non-existent armature. " + armatureName + " in " + dragonBonesName);
                return null;
            }
            Armature armature = Armature.Build(data, gameObject);
            UnityArmatureComponent component = armature.proxy;
            component.armatureName = armatureName;
            armature.clock = clock;
            if (!string.IsNullOrEmpty(actionName) && data.GetAnimation(actionName) != null)
            {
                armature.animation.Play(actionName);
            }
            return component;
        }

        // Shows `displayData` in the slot, at displayIndex (-1: the shown index).
        public void ReplaceDisplay(Slot slot, DisplayData displayData, int displayIndex = -1)
        {
            if (slot == null)
            {
                return;
            }
            slot.ReplaceDisplayData(displayData, displayIndex);
        }

        void EnsureDriver()
        {
            if (m_Driver == null)
            {
                GameObject go = new GameObject("DragonBones Object");
                Object.DontDestroyOnLoad(go);
                m_Driver = go.AddComponent<Driver>();
            }
        }

        void AdvanceTime(float deltaTime)
        {
            if (!m_LockEntityUpdate)
            {
                m_Clock.AdvanceTime(deltaTime);
            }
        }

        // Advances the factory's clock once a frame.
        internal sealed partial class Driver : MonoBehaviour
        {
            void Update()
            {
                factory.AdvanceTime(Time.deltaTime);
                factory.CheckReleaseAsset();
            }
        }
    }
}
