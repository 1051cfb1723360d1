/*
 * Lets Lua scripts read and write fields and properties, and call methods, on C# types named by
 * string, non-public members included, through System.Reflection. Each public entry point first
 * resolves the type with FindType, which keeps one ReflectionTypeCache per type name in a static
 * dictionary. That cache in turn remembers field, property and method lookups by member name.
 * Method arguments come from Lua as a flat array of alternating type names and values.
 * ConvertLuaType narrows each value from a Lua double to the named integer type. A failed lookup
 * logs a warning and returns null or does nothing.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Lua
{
	
	// 用于暴露给Lua的反射功能(已支持)
	public static class ReflectionInterface
	{
		/// <summary>
		/// No C# code here reads this field; the UnitTest script reads it by name with NonPublic
		/// plus Static flags, then sets it to 100.
		/// </summary>
		private static int s_PrivateField = 0;
		
		/// <summary>
		/// A single shared instance that PrivateReflectionTestObject() returns, so the script can
		/// get an object to use as the target of instance reflection.
		/// </summary>
		private static PrivateReflectionTestObject s_PrivateReflectionTestObject = new PrivateReflectionTestObject();
		
		/// <summary>
		/// Keyed by the exact type-name string passed in, so two spellings that resolve to the same
		/// type get separate entries. Only successful lookups are stored, and entries are never
		/// removed.
		/// </summary>
		private static Dictionary<string, ReflectionTypeCache> s_ReflectionTypeCache = new Dictionary<string, ReflectionTypeCache>();
		
		/// <summary>
		/// Per-type lookup cache; `type` must be set before any Get call, as FindType does with an
		/// object initializer.
		/// </summary>
		internal class ReflectionTypeCache
		{
			public System.Type type { get; set; }
			
			Dictionary<string, FieldInfo> m_CacheFieldInfo = new Dictionary<string, FieldInfo>();
			
			
			Dictionary<string, PropertyInfo> m_CachePropertyInfo = new Dictionary<string, PropertyInfo>();
			
			Dictionary<string, MethodInfo> m_CacheMethodInfo = new Dictionary<string, MethodInfo>();
			
			
			/// <summary>
			/// The cache key is the field name alone. Once a name has been found, later calls
			/// return that entry whatever bindingFlags they pass. A failed lookup is not stored, so
			/// every retry searches again and logs again.
			/// </summary>
			public FieldInfo GetField(string fieldName, int bindingFlags)
			{
				FieldInfo info;
				if(!m_CacheFieldInfo.TryGetValue(fieldName, out info))
				{
					// bindingFlags is the integer sum of System.Reflection.BindingFlags bits as
					// built in Lua, e.g. NonPublic 32 plus Static 8 gives 40.
					info = type.GetField(fieldName, (System.Reflection.BindingFlags)bindingFlags);
					if (info == null)
					{
						Debug.LogWarning("Unable to GetField - field is null " + fieldName);
						return null;
					}
					
					m_CacheFieldInfo.Add(fieldName, info);
				}
				
				
				return info;
			}
			
			
			/// <summary>
			/// Same caching rules as GetField: the key is the name alone, and misses are neither
			/// stored nor silenced.
			/// </summary>
			public PropertyInfo GetProperty(string propertyName, int bindingFlags)
			{
				PropertyInfo info;
				if(!m_CachePropertyInfo.TryGetValue(propertyName, out info))
				{
					info = type.GetProperty(propertyName, (System.Reflection.BindingFlags)bindingFlags);
					if (info == null)
					{
						Debug.LogWarning("Unable to GetProperty - property is null " + propertyName);
						return null;
					}
					
					m_CachePropertyInfo.Add(propertyName, info);
				}
				
				
				return info;
			}
			
			
			/// <summary>
			/// Type.GetMethod with flags throws AmbiguousMatchException when more than one overload
			/// matches. Overloaded methods must therefore go through the type-list overload below.
			/// </summary>
			public MethodInfo GetMethod(string methodName, int bindingFlags)
			{
				MethodInfo info;
				if(!m_CacheMethodInfo.TryGetValue(methodName, out info))
				{
					info = type.GetMethod(methodName, (System.Reflection.BindingFlags)bindingFlags);
					if (info == null)
					{
						Debug.LogWarning("Unable to GetMethod - methodInfo is null " + methodName);
						return null;
					}
					
					m_CacheMethodInfo.Add(methodName, info);
				}
				
				
				return info;
			}
			
			/// <summary>
			/// Picks an overload by parameter types and does not cache the result. Only the even
			/// slots of parameterArray are read. For { 'int', 1, 'string', 'test' } the signature
			/// is [int, string]. Type.GetMethod(string, Type[]) searches public methods only.
			/// </summary>
			public MethodInfo GetMethod(string methodName, object[] parameterArray)
			{
				List<System.Type> typeList = new List<System.Type>();
				for (int i = 0; i < parameterArray.Length; i = i+2)
				{
					// Every even slot must hold a string; any other value makes this cast throw
					// InvalidCastException.
					string inputType = (string)parameterArray[i];
					
					System.Type typeTemp;
					if(GetBaseType(inputType, out typeTemp))
					{
						typeList.Add(typeTemp);
					}
					else
					{
						// A name that is not a built-in alias is looked up as a full type name,
						// the same way FindType resolves types.
						typeTemp = ReflectionUtility.GetTypeWithinAssembly(inputType);
						typeList.Add(typeTemp);
					}
				}
				
				MethodInfo info = type.GetMethod(methodName, typeList.ToArray());
				if (info == null)
				{
					Debug.LogWarning("Unable to GetMethod - methodInfo is null " + methodName);
					return null;
				}
				
				return info;
			}
		}
		
		/// <summary>
		/// Resolves the type on first use and caches the result. Returns null after logging when
		/// the type cannot be found, and each public entry point then quits early.
		/// </summary>
		private static ReflectionTypeCache FindType(string typeName)
		{
			ReflectionTypeCache info;
			if(!s_ReflectionTypeCache.TryGetValue(typeName, out info))
			{
				var fType = ReflectionUtility.GetTypeWithinAssembly(typeName);
				
				
				if(fType == null)
				{
					Debug.LogWarning("Unable to FindType - type is null " + typeName);
					return null;
				}
				
				info = new ReflectionTypeCache{type = fType};
				s_ReflectionTypeCache.Add(typeName, info);
			}
			
			return info;
		}
		
		
		/// <summary>
		/// A Lua number arrives boxed as a double, so p_val must be a boxed double for the listed
		/// names, or the unboxing cast throws. Fractions are truncated toward zero.
		/// </summary>
		private static object ConvertLuaType(string typename, object p_val)
		{
			switch (typename)
			{
				case "byte":
					// E.g. a Lua 300 becomes 44 here, because an unchecked cast to byte keeps only
					// the low 8 bits (300 - 256).
					return (byte)((double)p_val);
				case "sbyte":
					return (sbyte)((double)p_val);
				case "short":
					return (short)((double)p_val);
				case "ushort":
					return (ushort)((double)p_val);
				case "int":
					return (int)((double)p_val);
				case "uint":
					return (uint)((double)p_val);
				case "long":
					return (long)((double)p_val);
				case "ulong":
					return (ulong)((double)p_val);
			}
			// "string" and any unknown name return the value unchanged.
			return p_val;
		}
		
		/// <summary>
		/// Maps the same integer aliases plus "string" to System.Type. It is used only to build
		/// overload signatures, not to convert values.
		/// </summary>
		private static bool GetBaseType(string typename, out System.Type typo)
		{
			switch (typename)
			{
				case "byte":
					typo = typeof(byte);
					return true;
				case "sbyte":
					typo = typeof(sbyte);
					return true;
				case "short":
					typo = typeof(short);
					return true;
				case "ushort":
					typo = typeof(ushort);
					return true;
				case "int":
					typo = typeof(int);
					return true;
				case "uint":
					typo = typeof(uint);
					return true;
				case "long":
					typo = typeof(long);
					return true;
				case "ulong":
					typo = typeof(ulong);
					return true;
				case "string":
					typo = typeof(string);
					return true;
			}
			typo = null;
			return false;
		}
		
		
		[APILevel(5, "20230509-jdoe lua反射调用C#")]
		public static object GetFieldValue(string typeName, string fieldName, int bindingFlags, object sourceObject)
		{
			// For a static field, sourceObject is null. Returns null both on failure and when the
			// field really holds null, and the caller cannot tell these apart.
			ReflectionTypeCache fType = FindType(typeName);
			if(fType == null)
			{
				return null;
			}
			
			var fieldInfo = fType.GetField(fieldName, bindingFlags);
			if (null == fieldInfo)
			{
				return null;
			}
			return fieldInfo.GetValue(sourceObject);
		}
		
		[APILevel(5, "20230509-jdoe lua反射调用C#")]
		public static void SetFieldValue(string typeName, string fieldName, int bindingFlags, object sourceObject, object inputValue, string inputType = "")
		{
			ReflectionTypeCache fType = FindType(typeName);
			if(fType == null)
			{
				return;
			}
			
			var fieldInfo = fType.GetField(fieldName, bindingFlags);
			if (null == fieldInfo)
			{
				return;
			}
			
			// FieldInfo.SetValue does not turn a double into an int, so a Lua number aimed at an
			// integer field needs inputType, e.g. 'int' turns 100.0 into 100.
			if(!String.IsNullOrEmpty(inputType))
			{
				inputValue = ConvertLuaType(inputType, inputValue);
			}
			
			fieldInfo.SetValue(sourceObject, inputValue);
		}
		
		[APILevel(5, "20230509-jdoe lua反射调用C#")]
		public static object GetPropertyValue(string typeName, string fieldName, int bindingFlags, object sourceObject)
		{
			ReflectionTypeCache fType = FindType(typeName);
			if(fType == null)
			{
				return null;
			}
			
			var propertyInfo = fType.GetProperty(fieldName, bindingFlags);
			if (null == propertyInfo)
			{
				return null;
			}
			
			// Same contract as GetFieldValue: null means a missing type, a missing property, or a
			// null value.
			return propertyInfo.GetValue(sourceObject);
		}
		
		[APILevel(5, "20230509-jdoe lua反射调用C#")]
		public static void SetPropertyValue(string typeName, string propertyName, int bindingFlags, object sourceObject, object inputValue, string inputType = "")
		{
			ReflectionTypeCache fType = FindType(typeName);
			if(fType == null)
			{
				return;
			}
			
			var propertyInfo = fType.GetProperty(propertyName, bindingFlags);
			if (null == propertyInfo)
			{
				return;
			}
			
			if(!String.IsNullOrEmpty(inputType))
			{
				inputValue = ConvertLuaType(inputType, inputValue);
			}
			
			propertyInfo.SetValue(sourceObject, inputValue);
		}
		
		
		/// <summary>
		/// Unlike InvokeMethod, this takes no bindingFlags. The overload is chosen from the type
		/// names in parameterArray, which must not be null.
		/// </summary>
		[APILevel(5, "20230509-jdoe lua反射调用C#")]
		public static object InvokeOverloadMethod(string typeName, string methodName, object sourceObject, object[] parameterArray)
		{
			ReflectionTypeCache fType = FindType(typeName);
			if(fType == null)
			{
				return null;
			}
			
			var methodInfo = fType.GetMethod(methodName, parameterArray);
			if (null == methodInfo)
			{
				return null;
			}
			
			List<object> inparameterArray = new List<object>();
			// parameterArray must have an even length, or parameterArray[i+1] goes out of range.
			// Each value is converted by its paired type name before the call.
			for (int i = 0; i < parameterArray.Length; i = i+2)
			{
				string inputType = (string)parameterArray[i];
				object inputValue = parameterArray[i+1];
				
				inparameterArray.Add(ConvertLuaType(inputType, inputValue));
			}
			
			return methodInfo.Invoke(sourceObject, inparameterArray.ToArray());
		}
		
		/// <summary>
		/// Resolves the method by name and flags only, so it suits methods without overloads.
		/// Returns whatever the method returns, or null for void methods and for any failure.
		/// </summary>
		[APILevel(5, "20230509-jdoe lua反射调用C#")]
		public static object InvokeMethod(string typeName, string methodName, int bindingFlags, object sourceObject, object[] parameterArray = null)
		{
			ReflectionTypeCache fType = FindType(typeName);
			if(fType == null)
			{
				return null;
			}
			
			var methodInfo = fType.GetMethod(methodName, bindingFlags);
			if (null == methodInfo)
			{
				return null;
			}
			
			
			object obj = null;
			// A null array invokes the method with no arguments. An empty array also produces an
			// empty argument list.
			if(parameterArray == null)
			{
				obj = methodInfo.Invoke(sourceObject, null);
			}
			else
			{
				List<object> inparameterArray = new List<object>();
				for (int i = 0; i < parameterArray.Length; i = i+2)
				{
					string inputType = (string)parameterArray[i];
					object inputValue = parameterArray[i+1];
					inparameterArray.Add(ConvertLuaType(inputType, inputValue));
				}
				
				obj = methodInfo.Invoke(sourceObject, inparameterArray.ToArray());
			}
			
			return obj;
		}
		
		
		// 搜集私有的成员
		private static int PrivateStatieMethod_1()
		{
			Debug.LogWarning("[CSharp] [ReflectionInterface] Call PrivateStatieMethod_1()");
			return 0;
		}
		
		private static string PrivateStatieMethod_2(int x, string y)
		{
			Debug.LogWarningFormat("[CSharp] [ReflectionInterface] Call PrivateStatieMethod_2({0},{1})", x, y);
			return "OK";
		}
		
		/// <summary>
		/// Read and set to 100 by the UnitTest script, in the same way as s_PrivateField.
		/// </summary>
		private static int s_PrivateProperty { get; set; }
		
		/// <summary>
		/// Private static accessor that the script calls through InvokeMethod with NonPublic_Static
		/// to get the shared test instance.
		/// </summary>
		private static object PrivateReflectionTestObject()
		{
			return s_PrivateReflectionTestObject;
		}
		
		/// <summary>
		/// Runs an embedded Lua script on the main Lua state that calls, reads and writes every
		/// private member declared here and in PrivateReflectionTestObject, logging each result.
		/// </summary>
		public static void UnitTest()
		{
			// The BindingFlags table repeats the System.Reflection.BindingFlags values, so sums
			// such as NonPublic_Static (32 + 8 = 40) and NonPublic_Instance (32 + 4 = 36) cast
			// directly to the enum.
			string test_code = @"
local BindingFlags = 
{
    Default = 0,
    IgnoreCase = 1,
    DeclaredOnly = 2,
    Instance = 4,
    Static = 8,
    Public = 16,
    NonPublic = 32,
    FlattenHierarchy = 64,
    InvokeMethod = 256,
    CreateInstance = 512,
    GetField = 1024,
    SetField = 2048,
    GetProperty = 4096,
    SetProperty = 8192,
    PutDispProperty = 16384,
    PutRefDispProperty = 32768,
    ExactBinding = 65536,
    SuppressChangeType = 131072,
    OptionalParamBinding = 262144,
    IgnoreReturn = 16777216,
    DoNotWrapExceptions = 33554432
}

local NonPublic_Static = BindingFlags.NonPublic + BindingFlags.Static
local NonPublic_Instance = BindingFlags.NonPublic + BindingFlags.Instance

local ReflectionInterface = CS.ReflectionInterface;

---------------------------
-- Static Reflection
---------------------------
logErr('ReflectionInterface Call Static Methods')
local RET = ReflectionInterface.InvokeMethod('Lua.ReflectionInterface', 'PrivateStatieMethod_1', NonPublic_Static, nil, nil)
logErr('ReflectionInterface.PrivateStatieMethod_1', 'RET=', RET)

local RET = ReflectionInterface.InvokeMethod('Lua.ReflectionInterface', 'PrivateStatieMethod_2', NonPublic_Static, nil, { 'int', 1, 'string', 'test' })
logErr('ReflectionInterface.PrivateStatieMethod_2', 'RET=', RET)

logErr('ReflectionInterface.GetFieldValue', 'RET=', ReflectionInterface.GetFieldValue('Lua.ReflectionInterface', 's_PrivateField', NonPublic_Static, nil));
logErr('ReflectionInterface.GetPropertyValue', 'RET=', ReflectionInterface.GetPropertyValue('Lua.ReflectionInterface', 's_PrivateProperty', NonPublic_Static, nil));

local s_PrivateField = 100
local s_PrivateProperty = 100
logErr('ReflectionInterface Change Static Values')

ReflectionInterface.SetFieldValue('Lua.ReflectionInterface', 's_PrivateField', NonPublic_Static, nil, s_PrivateField, 'int')
ReflectionInterface.SetPropertyValue('Lua.ReflectionInterface', 's_PrivateProperty', NonPublic_Static, nil, s_PrivateProperty, 'int')

logErr('ReflectionInterface.GetFieldValue', 'RET=', ReflectionInterface.GetFieldValue('Lua.ReflectionInterface', 's_PrivateField', NonPublic_Static, nil));
logErr('ReflectionInterface.GetPropertyValue', 'RET=', ReflectionInterface.GetPropertyValue('Lua.ReflectionInterface', 's_PrivateProperty', NonPublic_Static, nil));

---------------------------
-- Instance Reflection
---------------------------
logErr('PrivateReflectionTestObject Call Instance Methods')
local obj = ReflectionInterface.InvokeMethod('Lua.ReflectionInterface', 'PrivateReflectionTestObject', NonPublic_Static, nil)

logErr('PrivateReflectionTestObject Call Static Methods')
local RET = ReflectionInterface.InvokeMethod('Lua.PrivateReflectionTestObject', 'PrivateMethod_1', NonPublic_Instance, obj, nil)
logErr('ReflectionInterface.PrivateMethod_1', 'RET=', RET)

local RET = ReflectionInterface.InvokeMethod('Lua.PrivateReflectionTestObject', 'PrivateMethod_2', NonPublic_Instance, obj, { 'int', 1, 'string', 'test' })
logErr('PrivateReflectionTestObject.PrivateMethod_2', 'RET=', RET)

logErr('PrivateReflectionTestObject.GetFieldValue', 'RET=', ReflectionInterface.GetFieldValue('Lua.PrivateReflectionTestObject', 'm_PrivateField', NonPublic_Instance, obj));
logErr('PrivateReflectionTestObject.GetPropertyValue', 'RET=', ReflectionInterface.GetPropertyValue('Lua.PrivateReflectionTestObject', 'm_PrivateProperty', NonPublic_Instance, obj));

local m_PrivateField = 200
local m_PrivateProperty = 200
logErr('PrivateReflectionTestObject Change Instance Values')

ReflectionInterface.SetFieldValue('Lua.PrivateReflectionTestObject', 'm_PrivateField', NonPublic_Instance, obj, m_PrivateField, 'int')
ReflectionInterface.SetPropertyValue('Lua.PrivateReflectionTestObject', 'm_PrivateProperty', NonPublic_Instance, obj, m_PrivateProperty, 'int')

logErr('PrivateReflectionTestObject.GetFieldValue', 'RET=', ReflectionInterface.GetFieldValue('Lua.PrivateReflectionTestObject', 'm_PrivateField', NonPublic_Instance, obj));
logErr('PrivateReflectionTestObject.GetPropertyValue', 'RET=', ReflectionInterface.GetPropertyValue('Lua.PrivateReflectionTestObject', 'm_PrivateProperty', NonPublic_Instance, obj));
";
			
			LuaClient.GetMainState().DoString(test_code, "LuaState.cs");
		}
		
	}
	
	// 私有的反射包
	internal class PrivateReflectionTestObject
	{
		/// <summary>
		/// The instance members below are reached only by the UnitTest script with
		/// NonPublic_Instance flags. It sets the field and the property to 200.
		/// </summary>
		private int m_PrivateField = 0;
		
		
		private int PrivateMethod_1()
		{
			Debug.LogWarning("[CSharp] [PrivateReflectionTestObject] Call PrivateMethod_1()");
			return 0;
		}
		
		private string PrivateMethod_2(int x, string y)
		{
			Debug.LogWarningFormat("[CSharp] [PrivateReflectionTestObject] Call PrivateMethod_2({0},{1})", x, y);
			return "OK";
		}
		
		private int m_PrivateProperty { get; set; }
	}
}
