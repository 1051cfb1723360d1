// Stand-in for the Spine runtime's setup data: SkeletonData with its bones, slots, skins, events
// and animations, read from a skeleton's JSON export (SkeletonJson). An animation's duration is
// the time of its last key; its event keys are kept for AnimationState.
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace Spine
{
    public partial class BoneData
    {
        public int Index;
        public string Name;
        public BoneData Parent;
        public float X, Y, Rotation, ScaleX = 1f, ScaleY = 1f, Length;
    }

    public partial class SlotData
    {
        public int Index;
        public string Name;
        public BoneData BoneData;
        public string AttachmentName;
        public float R = 1f, G = 1f, B = 1f, A = 1f;
    }

    public partial class ConstraintData
    {
    }

    public partial class EventData
    {
        public string Name;
        public int Int;
        public float Float;
        public string String;
    }

    public partial class Event
    {
        public EventData Data;
        public float Time;
        public int Int;
        public float Float;
        public string String;
    }

    public partial class Animation
    {
        public string Name;
        public float Duration;
        // The event keys, by time.
        internal readonly List<Event> events = new List<Event>();
    }

    public partial class SkeletonData
    {
        public string Name;
        public ExposedList<BoneData> Bones = new ExposedList<BoneData>();
        public ExposedList<SlotData> Slots = new ExposedList<SlotData>();
        public ExposedList<Skin> Skins = new ExposedList<Skin>();
        public Skin DefaultSkin;
        public ExposedList<EventData> Events = new ExposedList<EventData>();
        public ExposedList<Animation> Animations = new ExposedList<Animation>();

        public BoneData FindBone(string name)
        {
            return Find(Bones, x => x.Name == name);
        }

        public SlotData FindSlot(string name)
        {
            return Find(Slots, x => x.Name == name);
        }

        public Skin FindSkin(string name)
        {
            return Find(Skins, x => x.Name == name);
        }

        public EventData FindEvent(string name)
        {
            return Find(Events, x => x.Name == name);
        }

        public Animation FindAnimation(string name)
        {
            return Find(Animations, x => x.Name == name);
        }

        static T Find<T>(ExposedList<T> list, Predicate<T> match) where T : class
        {
            for (int i = 0; i < list.Count; ++i)
            {
                if (match(list.Items[i]))
                {
                    return list.Items[i];
                }
            }
            return null;
        }
    }

    // Reads a Spine JSON export: bones, slots, skins (3.x object or 4.x array form) with region and
    // bounding-box attachments, events and animations.
    public partial class SkeletonJson
    {
        public float Scale = 1f;

        public SkeletonData ReadSkeletonData(string json)
        {
            // Takes the JSON text itself, while the runtime's string overload takes a file path;
            // no attachment loader or atlas is involved, so region sizes, UVs and RendererObject
            // stay unset.
            JObject root = JObject.Parse(json);
            SkeletonData data = new SkeletonData();
            foreach (JObject b in Array(root["bones"]))
            {
                BoneData bone = new BoneData();
                bone.Index = data.Bones.Count;
                bone.Name = (string)b["name"];
                string parent = (string)b["parent"];
                // An unknown parent name leaves the bone a root here; the runtime throws.
                bone.Parent = parent != null ? data.FindBone(parent) : null;
                bone.X = Float(b, "x", 0f) * Scale;
                bone.Y = Float(b, "y", 0f) * Scale;
                bone.Rotation = Float(b, "rotation", 0f);
                bone.ScaleX = Float(b, "scaleX", 1f);
                bone.ScaleY = Float(b, "scaleY", 1f);
                bone.Length = Float(b, "length", 0f) * Scale;
                data.Bones.Add(bone);
            }
            foreach (JObject s in Array(root["slots"]))
            {
                SlotData slot = new SlotData();
                slot.Index = data.Slots.Count;
                slot.Name = (string)s["name"];
                // An unknown bone name leaves BoneData null, which makes the Skeleton constructor
                // fail; the runtime throws while reading.
                slot.BoneData = data.FindBone((string)s["bone"]);
                // Slot color, dark color and blend mode are not read, so colors stay white.
                slot.AttachmentName = (string)s["attachment"];
                data.Slots.Add(slot);
            }
            JToken skins = root["skins"];
            if (skins is JArray)
            {
                foreach (JObject s in skins)
                {
                    ReadSkin(data, (string)s["name"], s["attachments"] as JObject, s);
                }
            }
            else if (skins is JObject)
            {
                foreach (JProperty s in ((JObject)skins).Properties())
                {
                    ReadSkin(data, s.Name, s.Value as JObject, null);
                }
            }
            JObject events = root["events"] as JObject;
            if (events != null)
            {
                foreach (JProperty e in events.Properties())
                {
                    EventData ev = new EventData();
                    ev.Name = e.Name;
                    ev.Int = (int)Float(e.Value, "int", 0f);
                    ev.Float = Float(e.Value, "float", 0f);
                    ev.String = (string)e.Value["string"];
                    data.Events.Add(ev);
                }
            }
            JObject animations = root["animations"] as JObject;
            if (animations != null)
            {
                foreach (JProperty a in animations.Properties())
                {
                    data.Animations.Add(ReadAnimation(data, a.Name, a.Value));
                }
            }
            return data;
        }

        void ReadSkin(SkeletonData data, string name, JObject attachments, JObject skin)
        {
            Skin result = new Skin(name);
            if (attachments != null)
            {
                foreach (JProperty slot in attachments.Properties())
                {
                    SlotData slotData = data.FindSlot(slot.Name);
                    if (slotData == null)
                    {
                        continue;
                    }
                    foreach (JProperty att in ((JObject)slot.Value).Properties())
                    {
                        Attachment attachment = ReadAttachment(att.Name, (JObject)att.Value);
                        if (attachment != null)
                        {
                            result.SetAttachment(slotData.Index, att.Name, attachment);
                        }
                    }
                }
            }
            if (skin != null)
            {
                foreach (JToken bone in Array(skin["bones"]))
                {
                    BoneData boneData = data.FindBone((string)bone);
                    if (boneData != null)
                    {
                        result.Bones.Add(boneData);
                    }
                }
            }
            data.Skins.Add(result);
            if (name == "default")
            {
                data.DefaultSkin = result;
            }
        }

        Attachment ReadAttachment(string name, JObject map)
        {
            string type = (string)map["type"] ?? "region";
            string realName = (string)map["name"] ?? name;
            if (type == "region")
            {
                RegionAttachment region = new RegionAttachment(realName);
                region.Path = (string)map["path"] ?? realName;
                region.X = Float(map, "x", 0f) * Scale;
                region.Y = Float(map, "y", 0f) * Scale;
                region.ScaleX = Float(map, "scaleX", 1f);
                region.ScaleY = Float(map, "scaleY", 1f);
                region.Rotation = Float(map, "rotation", 0f);
                region.Width = Float(map, "width", 32f) * Scale;
                region.Height = Float(map, "height", 32f) * Scale;
                region.UpdateOffset();
                return region;
            }
            if (type == "boundingbox")
            {
                BoundingBoxAttachment box = new BoundingBoxAttachment(realName);
                JArray vertices = map["vertices"] as JArray;
                if (vertices != null)
                {
                    // Each number is taken as an unweighted coordinate and scaled; the runtime
                    // compares the count with vertexCount and reads bone weights when they differ.
                    box.Vertices = new float[vertices.Count];
                    for (int i = 0; i < vertices.Count; ++i)
                    {
                        box.Vertices[i] = (float)vertices[i] * Scale;
                    }
                }
                return box;
            }
            // Mesh, linked mesh, path, point and clipping attachments give null and are left out
            // of the skin; the runtime reads them.
            return null;
        }

        static Animation ReadAnimation(SkeletonData data, string name, JToken map)
        {
            Animation animation = new Animation();
            animation.Name = name;
            animation.Duration = LastTime(map);
            foreach (JObject key in Array(map["events"]))
            {
                EventData eventData = data.FindEvent((string)key["name"]);
                if (eventData == null)
                {
                    // An unknown event name is skipped; the runtime throws.
                    continue;
                }
                Event e = new Event();
                e.Data = eventData;
                e.Time = Float(key, "time", 0f);
                e.Int = (int)Float(key, "int", eventData.Int);
                e.Float = Float(key, "float", eventData.Float);
                e.String = (string)key["string"] ?? eventData.String;
                animation.events.Add(e);
            }
            animation.events.Sort((a, b) => a.Time.CompareTo(b.Time));
            return animation;
        }

        static float LastTime(JToken token)
        {
            float last = 0f;
            if (token is JObject)
            {
                foreach (JProperty p in ((JObject)token).Properties())
                {
                    if (p.Name == "time" && (p.Value.Type == JTokenType.Float || p.Value.Type == JTokenType.Integer))
                    {
                        last = Math.Max(last, (float)p.Value);
                    }
                    else
                    {
                        last = Math.Max(last, LastTime(p.Value));
                    }
                }
            }
            else if (token is JArray)
            {
                foreach (JToken t in (JArray)token)
                {
                    last = Math.Max(last, LastTime(t));
                }
            }
            return last;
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
    }
}
