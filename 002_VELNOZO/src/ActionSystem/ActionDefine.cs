/*
 * Builds lookup tables for the shared-variable catalogue from the ActionSharedVariables enum,
 * whose member names encode both a type and a variable name. Initialize walks every enum value
 * below MAX. It maps the first letter of each name to a CLR type and registers a "#"-prefixed name
 * in both directions. The Get methods then read those dictionaries, so Initialize must run before
 * any lookup, since the dictionaries are null until then.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

namespace ActionSystem
{
    public static class ActionDefine
    {
        public const int AnimatorIDLE = 0;

        // 与ActionSharedVariables 保持一致！
        public enum TypeIndex : byte
        {
            eTypeInt32 = 0,
            eTypeBool,
            eTypeFloat,
            eTypeString,
            eTypeVector3,
            eTypeLong,
            eTypeInt32List,//List<int>
            eTypeVector4,
            eTypeGameObject,
            eTypeNull,
        }//action 变量类型
         //property names map from string to enumerate property id.
        public static Dictionary<string, int> sPropertyNameMap;
        public static Dictionary<int, string> sPropertyNameLookup;
        public static Dictionary<int, Type> sPropertyTypeMap;//属性变量类型
        public static void Initialize()
        {
            sPropertyNameMap = new Dictionary<string, int>();
            sPropertyNameLookup = new Dictionary<int, string>();
            sPropertyTypeMap = new Dictionary<int, Type>();
            // Relies on the enum values being contiguous from 0 up to MAX, because each integer in
            // that range is cast back to the enum to get its name.
            int count = (int)ActionSharedVariables.MAX;
            for (var i = 0; i < count; ++i)
            {
                var field = ((ActionSharedVariables)i).ToString();

                // The first character picks the type: N int, B bool, F float, S string, V Vector3,
                // L long, M List<int>, G GameObject. Any other letter adds no type entry, so
                // GetSharedVariablesType throws KeyNotFoundException for that index.
                switch (field[0])
                {
                    case 'N':
                        sPropertyTypeMap.Add(i, TypeInt32);
                        break;
                    case 'B':
                        sPropertyTypeMap.Add(i, TypeBool);
                        break;
                    case 'F':
                        sPropertyTypeMap.Add(i, TypeFloat);
                        break;
                    case 'S':
                        sPropertyTypeMap.Add(i, TypeString);
                        break;
                    case 'V':
                        sPropertyTypeMap.Add(i, TypeVector3);
                        break;
                    case 'L':
                        sPropertyTypeMap.Add(i, TypeLong);
                        break;
                    case 'M':
                        sPropertyTypeMap.Add(i, TypeInt32List);
                        break;
                    case 'G':
                        sPropertyTypeMap.Add(i, TypeGameObject);
                        break;
                }

                // Drops the first two characters and prefixes "#": a member named F_Range would
                // become "#Range" with type float. Interning lets equal names share one string
                // instance. Two members that reduce to the same name make Add throw
                // ArgumentException.
                string name = string.Intern("#" + field.Substring(2, field.Length - 2));
                sPropertyNameMap.Add(name, i);
                sPropertyNameLookup.Add(i, name);
            }
        }
        public static int GetSharedVariablesIndex(string key)
        {
            // Uses the dictionary indexer, so an unknown key throws KeyNotFoundException rather
            // than returning a default.
            return sPropertyNameMap[key];
        }
        public static string GetSharedVariablesName(int key)
        {
            return sPropertyNameLookup[key];
        }
        public static Type GetSharedVariablesType(int index)
        {
            return sPropertyTypeMap[index];
        }
        public static Type GetSharedVariablesType(string key)
        {
            return GetSharedVariablesType(GetSharedVariablesIndex(key));
        }
        public static Type TypeInt32 = typeof(int);
        public static Type TypeBool = typeof(bool);
        public static Type TypeFloat = typeof(float);
        public static Type TypeString = typeof(string);
        public static Type TypeVector3 = typeof(Vector3);
        public static Type TypeLong = typeof(long);
        public static Type TypeInt32List = typeof(List<int>);
        public static Type TypeVector4 = typeof(Vector4);
        public static Type TypeGameObject = typeof(GameObject);
    }
}
