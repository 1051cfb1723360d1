// Stand-in for UnityEngine.JsonUtility, over System.Text.Json: as Unity's serializer, it reads and
// writes fields only (public ones, and others marked [SerializeField]; not [NonSerialized] ones),
// enums as numbers; JSON members that match no field are skipped; as Unity's serializer, it leaves
// no serialized field null (FillNulls). An object read that is an ISerializationCallbackReceiver gets
// OnAfterDeserialize.
using System;
using System.Collections;
using System.Collections.Generic;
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
            if (value != null)
                FillNulls(value, 0);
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

        // Unity's serializer never leaves a serialized field (public or [SerializeField], not
        // [NonSerialized]) null: one that a read left null gets an empty array or list, "" or a new
        // instance of its [Serializable] class, filled the same way; values already there are filled
        // too, down to the cloner's depth (10). The engine's own types are left as they are.
        internal static void FillNulls(object target, int depth)
        {
            for (Type type = target.GetType(); type != null && !IsSystem(type) && type.Assembly != typeof(Object).Assembly; type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!field.IsInitOnly && !field.IsDefined(typeof(NonSerializedAttribute)) && (field.IsPublic || field.IsDefined(typeof(SerializeField))))
                        field.SetValue(target, Fill(field.GetValue(target), field.FieldType, depth));
                }
            }
        }

        static object Fill(object value, Type type, int depth)
        {
            bool list = type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>);
            Type element = list ? type.GetGenericArguments()[0] : type.IsArray && type.GetArrayRank() == 1 ? type.GetElementType() : null;
            if (element != null && !Serialized(element))
                return value;
            if (value == null)
            {
                if (type == typeof(string))
                    return "";
                if (element != null)
                    return list ? Activator.CreateInstance(type) : Array.CreateInstance(element, 0);
                if (!SerializableClass(type) || depth >= 10)
                    return null;
                try
                {
                    value = Activator.CreateInstance(type, true);
                }
                catch (MissingMethodException)
                {
                    value = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(type);
                }
            }
            if (element != null && Nested(element))
            {
                var items = (IList)value;
                for (int i = 0; i < items.Count; i++)
                    items[i] = Fill(items[i], element, depth);
            }
            else if (Nested(type))
            {
                FillNulls(value, depth + 1);
            }
            return value;
        }

        // A type that a list or array of is serialized: a string, struct, engine object or
        // [Serializable] class.
        static bool Serialized(Type type)
        {
            return type == typeof(string) || type.IsValueType || typeof(Object).IsAssignableFrom(type) || SerializableClass(type);
        }

        // A type whose own fields are serialized: a [Serializable] class or struct of the game's.
        static bool Nested(Type type)
        {
            return SerializableClass(type) || type.IsValueType && !IsSystem(type) && type.IsDefined(typeof(SerializableAttribute), false);
        }

        static bool SerializableClass(Type type)
        {
            return type.IsClass && !type.IsAbstract && !type.IsArray && !typeof(Object).IsAssignableFrom(type) && !typeof(Delegate).IsAssignableFrom(type)
                && !IsSystem(type) && type.IsDefined(typeof(SerializableAttribute), false);
        }

        static bool IsSystem(Type type)
        {
            return type.Namespace != null && (type.Namespace == "System" || type.Namespace.StartsWith("System."));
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
