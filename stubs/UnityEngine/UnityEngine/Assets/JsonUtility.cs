// Stand-in for UnityEngine.JsonUtility, over System.Text.Json: as Unity's serializer, it reads and
// writes fields only (public ones, and others marked [SerializeField]; not [NonSerialized] ones),
// enums as numbers; JSON members that match no field are skipped. An object read that is an
// ISerializationCallbackReceiver gets OnAfterDeserialize.
using System;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;

namespace UnityEngine
{
    public static partial class JsonUtility
    {
        static readonly JsonSerializerOptions s_Options = new JsonSerializerOptions
        {
            TypeInfoResolver = new DefaultJsonTypeInfoResolver { Modifiers = { FieldsOnly } },
            NumberHandling = System.Text.Json.Serialization.JsonNumberHandling.AllowNamedFloatingPointLiterals,
        };

        static readonly JsonSerializerOptions s_Pretty = new JsonSerializerOptions(s_Options) { WriteIndented = true };

        public static T FromJson<T>(string json)
        {
            return (T)FromJson(json, typeof(T));
        }

        public static object FromJson(string json, Type type)
        {
            if (string.IsNullOrEmpty(json))
                return null;
            object value = JsonSerializer.Deserialize(json, type, s_Options);
            (value as ISerializationCallbackReceiver)?.OnAfterDeserialize();
            return value;
        }

        public static string ToJson(object obj)
        {
            return ToJson(obj, false);
        }

        public static string ToJson(object obj, bool prettyPrint)
        {
            if (obj == null)
                return "";
            return JsonSerializer.Serialize(obj, obj.GetType(), prettyPrint ? s_Pretty : s_Options);
        }

        static void FieldsOnly(JsonTypeInfo info)
        {
            if (info.Kind != JsonTypeInfoKind.Object)
                return;
            info.Properties.Clear();
            for (var type = info.Type; type != null && type != typeof(object); type = type.BaseType)
            {
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (field.IsDefined(typeof(NonSerializedAttribute)) || field.IsInitOnly || !(field.IsPublic || field.IsDefined(typeof(SerializeField))))
                        continue;
                    var property = info.CreateJsonPropertyInfo(field.FieldType, field.Name);
                    var f = field;
                    property.Get = o => f.GetValue(o);
                    property.Set = (o, v) => f.SetValue(o, v);
                    info.Properties.Add(property);
                }
            }
        }
    }
}
