// Stand-in for DragonBones' data classes (the game's fork): pooled BaseObject, DragonBonesData,
// ArmatureData with its bones, slots, skins, displays and animations, texture atlas data, the
// enums, read from DragonBones' JSON export (an armature's skeleton) and atlas JSON.
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using UnityEngine;

namespace DragonBones
{
    public enum DisplayType
    {
        Image = 0,
        Armature = 1,
        Mesh = 2,
        BoundingBox = 3
    }

    // The shader the armature is drawn with (the game's Always: depth test always passes).
    public enum BlendMode
    {
        Normal,
        Always
    }

    public enum SortingMode
    {
        SortByZ,
        SortByOrder
    }

    public enum AnimationFadeOutMode
    {
        SameLayer = 1,
        SameGroup = 2,
        SameLayerAndGroup = 3,
        All = 4,
        Single = 5
    }

    // Objects are borrowed from a pool per type and returned to it.
    public abstract partial class BaseObject
    {
        static readonly Dictionary<Type, Stack<BaseObject>> pools = new Dictionary<Type, Stack<BaseObject>>();

        public static T BorrowObject<T>() where T : BaseObject, new()
        {
            Stack<BaseObject> pool;
            if (pools.TryGetValue(typeof(T), out pool) && pool.Count > 0)
            {
                return (T)pool.Pop();
            }
            return new T();
        }
    }

    // A rectangle in a texture atlas.
    public partial class Rectangle
    {
        public float x, y, width, height;
    }

    public partial class TextureAtlasData : BaseObject
    {
        public string name;
        public string imagePath;
        public uint width, height;
        public readonly Dictionary<string, TextureData> textures = new Dictionary<string, TextureData>();
    }

    public partial class TextureData : BaseObject
    {
        public string name;
        public bool rotated;
        public readonly Rectangle region = new Rectangle();
        public TextureAtlasData parent;
    }

    public partial class UnityTextureAtlasData : TextureAtlasData
    {
        public Material texture;

        public Material CreateMaterial(BlendMode blendMode, Texture texture)
        {
            Material material = new Material(Shader.Find("Sprites/Default"));
            material.name = name + "_" + blendMode;
            material.mainTexture = texture;
            return material;
        }
    }

    public partial class UnityTextureData : TextureData
    {
    }

    public partial class DisplayData : BaseObject
    {
        public DisplayType type;
        public string name;
        public string path;
        public SkinData parent;
        // The game's: the armature data a display's animation comes from, and the data it was read
        // from.
        public string animationArmature;
        public string dataPath;
    }

    public partial class ImageDisplayData : DisplayData
    {
        public TextureData texture;
    }

    public partial class ArmatureDisplayData : DisplayData
    {
        public ArmatureData armature;
    }

    public partial class BoneData : BaseObject
    {
        public string name;
        public BoneData parent;
        public readonly DBTransform transform = new DBTransform();
    }

    public partial class SlotData : BaseObject
    {
        public string name;
        public BoneData parent;
        public int displayIndex;
        public int zOrder;
    }

    public partial class SkinData : BaseObject
    {
        public string name;
        public readonly Dictionary<string, List<DisplayData>> displays = new Dictionary<string, List<DisplayData>>();

        public List<DisplayData> GetDisplays(string slotName)
        {
            List<DisplayData> list;
            return displays.TryGetValue(slotName, out list) ? list : null;
        }

        public DisplayData GetDisplay(string slotName, string displayName)
        {
            List<DisplayData> list = GetDisplays(slotName);
            return list == null ? null : list.Find(d => d != null && d.name == displayName);
        }
    }

    public partial class AnimationData : BaseObject
    {
        public string name;
        public uint frameCount;
        public uint playTimes = 1;
        public float duration;
        public float fadeInTime;
    }

    public partial class ArmatureData : BaseObject
    {
        public string name;
        public uint frameRate = 24;
        public DragonBonesData parent;
        public readonly List<BoneData> sortedBones = new List<BoneData>();
        public readonly List<SlotData> sortedSlots = new List<SlotData>();
        public readonly Dictionary<string, SkinData> skins = new Dictionary<string, SkinData>();
        public readonly Dictionary<string, AnimationData> animations = new Dictionary<string, AnimationData>();
        public SkinData defaultSkin;
        public AnimationData defaultAnimation;

        public AnimationData GetAnimation(string animationName)
        {
            AnimationData data;
            return animations.TryGetValue(animationName, out data) ? data : null;
        }
    }

    public partial class DragonBonesData : BaseObject
    {
        public string name;
        public uint frameRate = 24;
        public readonly Dictionary<string, ArmatureData> armatures = new Dictionary<string, ArmatureData>();

        public ArmatureData GetArmature(string armatureName)
        {
            ArmatureData data;
            return armatures.TryGetValue(armatureName, out data) ? data : null;
        }
    }

    // Reads DragonBones' JSON: the skeleton export (armatures with bones, slots, skins and
    // animations) and the texture atlas.
    internal static class DataParser
    {
        public static DragonBonesData ParseDragonBonesData(string json, string name)
        {
            JObject root = JObject.Parse(json);
            DragonBonesData data = BaseObject.BorrowObject<DragonBonesData>();
            data.name = string.IsNullOrEmpty(name) ? (string)root["name"] : name;
            data.frameRate = (uint)Int(root, "frameRate", 24);
            data.armatures.Clear();
            foreach (JObject a in Array(root["armature"]))
            {
                ArmatureData armature = ParseArmature(a, data);
                data.armatures[armature.name] = armature;
            }
            return data;
        }

        static ArmatureData ParseArmature(JObject map, DragonBonesData parent)
        {
            ArmatureData armature = new ArmatureData();
            armature.name = (string)map["name"];
            armature.parent = parent;
            armature.frameRate = (uint)Int(map, "frameRate", (int)parent.frameRate);
            foreach (JObject b in Array(map["bone"]))
            {
                BoneData bone = new BoneData();
                bone.name = (string)b["name"];
                string parentName = (string)b["parent"];
                bone.parent = parentName == null ? null : armature.sortedBones.Find(x => x.name == parentName);
                JObject t = b["transform"] as JObject;
                if (t != null)
                {
                    bone.transform.x = Float(t, "x", 0f);
                    bone.transform.y = Float(t, "y", 0f);
                    bone.transform.rotation = Float(t, "skX", 0f) * Mathf.Deg2Rad;
                    bone.transform.scaleX = Float(t, "scX", 1f);
                    bone.transform.scaleY = Float(t, "scY", 1f);
                }
                armature.sortedBones.Add(bone);
            }
            foreach (JObject s in Array(map["slot"]))
            {
                SlotData slot = new SlotData();
                slot.name = (string)s["name"];
                string boneName = (string)s["parent"];
                slot.parent = armature.sortedBones.Find(x => x.name == boneName);
                slot.displayIndex = Int(s, "displayIndex", 0);
                slot.zOrder = armature.sortedSlots.Count;
                armature.sortedSlots.Add(slot);
            }
            foreach (JObject k in Array(map["skin"]))
            {
                SkinData skin = new SkinData();
                skin.name = (string)k["name"] ?? "default";
                foreach (JObject s in Array(k["slot"]))
                {
                    List<DisplayData> displays = new List<DisplayData>();
                    foreach (JObject d in Array(s["display"]))
                    {
                        DisplayData display = ParseDisplay(d);
                        display.parent = skin;
                        displays.Add(display);
                    }
                    skin.displays[(string)s["name"]] = displays;
                }
                armature.skins[skin.name] = skin;
                if (armature.defaultSkin == null || skin.name == "default" || skin.name == "")
                {
                    armature.defaultSkin = skin;
                }
            }
            foreach (JObject a in Array(map["animation"]))
            {
                AnimationData animation = new AnimationData();
                animation.name = (string)a["name"];
                animation.frameCount = (uint)Int(a, "duration", 1);
                animation.playTimes = (uint)Int(a, "playTimes", 1);
                animation.fadeInTime = Float(a, "fadeInTime", 0f);
                animation.duration = armature.frameRate > 0 ? (float)animation.frameCount / armature.frameRate : 0f;
                armature.animations[animation.name] = animation;
                if (armature.defaultAnimation == null)
                {
                    armature.defaultAnimation = animation;
                }
            }
            return armature;
        }

        static DisplayData ParseDisplay(JObject map)
        {
            string type = (string)map["type"] ?? "image";
            DisplayData display;
            if (type == "armature")
            {
                display = new ArmatureDisplayData();
                display.type = DisplayType.Armature;
            }
            else
            {
                // Mesh and bounding-box displays are built as image displays in this stub, with
                // only their type, name and path read; DragonBones parses these into its own mesh
                // and bounding-box display data, which also carry their vertices.
                display = new ImageDisplayData();
                display.type = type == "mesh" ? DisplayType.Mesh : type == "boundingBox" ? DisplayType.BoundingBox : DisplayType.Image;
            }
            display.name = (string)map["name"];
            display.path = (string)map["path"] ?? display.name;
            return display;
        }

        public static void ParseTextureAtlasData(string json, UnityTextureAtlasData atlas)
        {
            JObject root = JObject.Parse(json);
            atlas.name = atlas.name ?? (string)root["name"];
            atlas.imagePath = (string)root["imagePath"];
            atlas.width = (uint)Int(root, "width", 0);
            atlas.height = (uint)Int(root, "height", 0);
            foreach (JObject t in Array(root["SubTexture"]))
            {
                UnityTextureData texture = BaseObject.BorrowObject<UnityTextureData>();
                texture.name = (string)t["name"];
                texture.rotated = (bool?)t["rotated"] ?? false;
                texture.region.x = Float(t, "x", 0f);
                texture.region.y = Float(t, "y", 0f);
                texture.region.width = Float(t, "width", 0f);
                texture.region.height = Float(t, "height", 0f);
                texture.parent = atlas;
                atlas.textures[texture.name] = texture;
            }
        }

        static IEnumerable<JToken> Array(JToken token)
        {
            return token is JArray ? (JArray)token : new JArray();
        }

        static float Float(JToken map, string key, float otherwise)
        {
            JToken value = map[key];
            return value != null && (value.Type == JTokenType.Float || value.Type == JTokenType.Integer) ? (float)value : otherwise;
        }

        static int Int(JToken map, string key, int otherwise)
        {
            JToken value = map[key];
            return value != null && value.Type == JTokenType.Integer ? (int)value : otherwise;
        }
    }
}
