/*
 * Reflection helpers that turn names and strings into live types, components, method calls and Lua
 * arguments. Type names resolve through GetTypeWithinAssembly, which caches hits in typeLookup and
 * remembers the assemblies it has already scanned; the component lookups and CreateInstance build
 * on it. A second path finds an instance method by name and either parameter count or exact types,
 * converts each argument with CanvertSimpleType and invokes it. PushLuaFunctionArgs separately
 * parses protocol strings into typed values and pushes them onto a Lua call. Both static
 * collections are shared by all callers.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.ComponentModel;
using Component = UnityEngine.Component;
using LuaInterface;
public static class ReflectionUtility
{
    /// <summary>
    /// Maps a requested name to its resolved type; only successful lookups are stored, so a name
    /// that fails is searched again on every call.
    /// </summary>
    static Dictionary<string, Type> typeLookup = new Dictionary<string, Type>();
    /// <summary>
    /// Holds the assemblies already searched for type names; it is created on the first miss and
    /// grows as new assemblies are scanned.
    /// </summary>
    static List<Assembly> loadedAssemblies = null;

    /// <summary>
    /// Its entries are compared with the protocol type byte in PushLuaFunctionArgs, and the branch
    /// taken depends on which index matches.
    /// </summary>
    public static readonly byte[] convertTypes =
    { 0, 1, 2, 3,
       4, 5, 6, 7,
       8, 9, 10, 11,
       12, 13, 14, 15,
       16, 18};

    /// <summary>
    /// Pushes each protocol entry in list order, so the Lua function receives its arguments in that
    /// order; a null or empty list pushes nothing. No Transform is passed here, so an entry
    /// matching the first branch pushes a null object.
    /// </summary>
    public static void PushLuaFunctionArgs(LuaFunction function, List<LuaArgsProtocol> argsProtocols)
    {
        if (argsProtocols == null || argsProtocols.Count == 0)
        {
            return;
        }
        int count = argsProtocols.Count;
        for (int i = 0; i < count; i++)
        {
            LuaArgsProtocol l = argsProtocols[i];
            PushLuaFunctionArgs(function, l.type, l.value);
        }
    }

    /// <summary>
    /// Parses strValue according to type and pushes one value. The first branch pushes a component
    /// found under transform by type name, or transform itself when the name is empty. Narrow
    /// integers and char are widened to int and single to double before pushing, and an unmatched
    /// type pushes null. Parse failures from System.Convert surface as exceptions.
    /// </summary>
    public static void PushLuaFunctionArgs(LuaFunction function, byte type, string strValue, Transform transform = null)
    {
        if (type == ReflectionUtility.convertTypes[1])
        {
            UnityEngine.Object obj = transform;
            if (transform != null && !string.IsNullOrEmpty(strValue))
            {
                obj = ReflectionUtility.GetComponentInChildrenWithName(transform, strValue);
            }
            function.Push(obj);
        }
        else if (type == ReflectionUtility.convertTypes[3])
        {
            function.Push(System.Convert.ToBoolean(strValue));
        }
        else if (type == ReflectionUtility.convertTypes[4])
        {
            // Convert.ToChar requires exactly one character; the value pushed is its character
            // code.
            function.Push((int)System.Convert.ToChar(strValue));
        }
        else if (type == ReflectionUtility.convertTypes[5])
        {
            function.Push((int)System.Convert.ToSByte(strValue));
        }
        else if (type == ReflectionUtility.convertTypes[6])
        {
            function.Push((int)System.Convert.ToByte(strValue));
        }
        else if (type == ReflectionUtility.convertTypes[7])
        {
            function.Push((int)System.Convert.ToInt16(strValue));

        }
        else if (type == ReflectionUtility.convertTypes[8])
        {
            function.Push((int)System.Convert.ToUInt16(strValue));
        }
        else if (type == ReflectionUtility.convertTypes[9])
        {
            function.Push(System.Convert.ToInt32(strValue));
        }
        else if (type == ReflectionUtility.convertTypes[10])
        {
            function.Push(System.Convert.ToUInt32(strValue));
        }
        else if (type == ReflectionUtility.convertTypes[11])
        {
            function.Push(System.Convert.ToInt64(strValue));
        }
        else if (type == ReflectionUtility.convertTypes[12])
        {
            function.Push(System.Convert.ToUInt64(strValue));
        }
        else if (type == ReflectionUtility.convertTypes[13])
        {
            function.Push((double)System.Convert.ToSingle(strValue));
        }
        else if (type == ReflectionUtility.convertTypes[14])
        {
            function.Push(System.Convert.ToDouble(strValue));
        }
        else if (type == ReflectionUtility.convertTypes[17])
        {
            // The raw string is pushed without parsing.
            function.Push(strValue);
        }
        else
        {
            function.PushObject(null);
        }
    }
    /// <summary>
    /// 在组件中递归寻找子组件
    /// </summary>
    public static Component GetComponentInChildrenWithName(GameObject gameObject, string componentName)
    {
        if (gameObject == null)
        {
            return null;
        }
        return GetComponentInChildrenWithName(gameObject.transform, componentName);
    }
    /// <summary>
    /// 在组件中递归寻找子组件
    /// </summary>
    public static Component GetComponentInChildrenWithName(Transform transform, string componentName)
    {
        if (transform == null)
        {
            return null;
        }
        if (string.IsNullOrEmpty(componentName))//为空就返回自身
        {
            return transform;
        }
        Type componentType = ReflectionUtility.GetTypeWithinAssembly(componentName);
        if (componentType == null)
        {
            return null;
        }
        return transform.GetComponentInChildren(componentType, true);
    }
    public static Component GetOrCreateComponentWithName(GameObject gameObject, string componentName)
    {
        if (gameObject == null)
        {
            return null;
        }
        return GetOrCreateComponentWithName(gameObject.transform, componentName);
    }

    /// <summary>
    /// Returns the component of the named type on the same GameObject as component, adding one if
    /// it is absent; an unknown name returns null.
    /// </summary>
    public static Component GetOrCreateComponentWithName(Component component, string componentName)
    {
        if (component == null)
        {
            return null;
        }
        Type componentType = ReflectionUtility.GetTypeWithinAssembly(componentName);
        if (componentType == null)
        {
            return null;
        }
        Component result = null;
        if (!component.TryGetComponent(componentType, out result))
        {
            result = component.gameObject.AddComponent(componentType);
        }
        return result;
    }
    
    /// <summary>
    /// 获取类型
    /// </summary>
    public static Type GetTypeWithinAssembly(string typeName)
    {
        Type type;
        if (typeLookup.TryGetValue(typeName, out type))
        {
            return type;
        }
        //核心库
        type = Type.GetType(typeName);
        if (type == null)
        {
            if (loadedAssemblies == null)
            {
                loadedAssemblies = new List<Assembly>();
            }
            bool finded = false;
            // Assemblies recorded by earlier calls are searched first, without enumerating the
            // domain again.
            foreach (var assembly in loadedAssemblies)
            {
                type = assembly.GetType(typeName);
                if (type != null)
                {
                    finded = true;
                    break;
                }
            }
            if (finded == false)
            {
                Assembly[] allAssemblies = AppDomain.CurrentDomain.GetAssemblies();
                foreach (var assembly in allAssemblies)
                {
                    // Each new assembly is recorded before it is searched, so it is never
                    // rescanned. The loop stops at the first hit, which leaves the remaining
                    // assemblies for a later miss.
                    if (loadedAssemblies.Contains(assembly) == false)
                    {
                        loadedAssemblies.Add(assembly);
                        type = assembly.GetType(typeName);
                        if (type != null)
                        {
                            finded = true;
                            break;
                        }
                    }
                }
            }
        }
        if (type != null)
        {
            // Reached only for a found type that was not already cached, so Add never sees a
            // duplicate key.
            typeLookup.Add(typeName, type);
        }
        return type;
    }

    /// <summary>
    /// Returns the sorted full names of types in the filtered assemblies and namespaces. When
    /// baseType is set, only types inheriting from it directly or indirectly are kept; baseType
    /// itself never matches, and because the walk follows BaseType, interfaces never match.
    /// </summary>
    public static List<string> GetAssemblyAllTypeName(Type baseType, List<string> includeAssembliesNames = null, List<string> includeNamespaceNames = null)
    {
        List<string> fileNames = new List<string>();
        List<Type> assemblyAllTypes = GetAssemblyAllType(includeAssembliesNames);
        int count = assemblyAllTypes.Count;
        for (int i = 0; i < count; i++)
        {
            Type type = assemblyAllTypes[i];
            if (CheckIsContain(type.Namespace, includeNamespaceNames))
            {
                // 允许自定义控件继承自Component
                if (baseType == null)
                {
                    fileNames.Add(type.FullName);
                }
                else
                {
                    // Example: with baseType Component, a MonoBehaviour subclass matches via
                    // MonoBehaviour, Behaviour, Component, while Component itself is skipped
                    // because the walk starts at its base.
                    Type inhert = type.BaseType;
                    while (inhert != null && inhert != baseType)
                    {
                        inhert = inhert.BaseType;
                    }
                    if (inhert == baseType)
                    {
                        fileNames.Add(type.FullName);
                    }
                }
            }
        }
        fileNames.Sort();
        return fileNames;
    }

    public static List<Type> GetAssemblyAllType(List<string> includeAssembliesNames = null)
    {
        List<Type> assemblyAllType = new List<Type>();
        Assembly[] allAssemblies = AppDomain.CurrentDomain.GetAssemblies();
        int count = allAssemblies.Length;
        //只遍历游戏自身的程序集，Unity引擎与微软自己的程序集
        for (int i = 0; i < count; i++)
        {
            Assembly assembly = allAssemblies[i];
            // Matching is by substring, so the filter "CSharp" keeps an assembly named
            // "Assembly-CSharp"; a null or empty filter keeps every assembly.
            if (CheckIsContain(assembly.GetName().Name, includeAssembliesNames))
            {
                assemblyAllType.AddRange(assembly.GetTypes());
            }
        }
        return assemblyAllType;
    }

    /// <summary>
    /// Returns true when checkValue contains any entry of the list. A null or empty list returns
    /// defaultValue, and a null checkValue with a non-empty list returns false.
    /// </summary>
    public static bool CheckIsContain(string checkValue, List<string> containList, bool defaultValue = true)
    {
        if (containList == null || containList.Count <= 0)
        {
            return defaultValue;
        }
        if (checkValue == null)
        {
            return false;
        }
        int count = containList.Count;
        for (int i = 0; i < count; i++)
        {
            if (checkValue.Contains(containList[i]))
            {
                return true;
            }
        }
        return false;
    }

    #region 反射
    //string转obj类型 从pb2lua转过来的代码

    /// <summary>
    /// InvokeMethod
    /// </summary>
    /// <param name="targetObject"></param>
    /// <param name="methodName"></param>
    /// <param name="parameters"></param>
    /// <param name="parameterTypes"></param>
    public static void InvokeMethod<T>(object targetObject, string methodName, List<T> parameters, Type[] parameterTypes)
    {
        // Uses exact-signature lookup; nothing is invoked when no method matches.
        MethodInfo methodInfo = GetValidMethodInfo(targetObject.GetType(), methodName, parameterTypes);
        InvokeMethod<T>(targetObject, methodInfo, parameters);
    }

    /// <summary>
    /// 解析InvokeMethod 参数类型自动推导
    /// </summary>
    /// <param name="targetObject"></param>
    /// <param name="methodName"></param>
    /// <param name="parameters"></param>
    public static void InvokeMethod<T>(object targetObject, string methodName, List<T> parameters)
    {
        // Picks the first instance method with that name and argument count whose parameters are
        // all primitive or string, searching from the concrete type toward its bases.
        int paramsLength = parameters != null ? parameters.Count : 0;
        MethodInfo methodInfo = GetValidMethodInfo(targetObject.GetType(), methodName, paramsLength);
        InvokeMethod<T>(targetObject, methodInfo, parameters);
    }

    /// <summary>
    /// A method without parameters is invoked with null arguments and parameters is ignored.
    /// Otherwise, if any argument fails to convert, the call is cancelled without error. Exceptions
    /// thrown by the target arrive wrapped in TargetInvocationException.
    /// </summary>
    public static void InvokeMethod<T>(object targetObject, MethodInfo methodInfo, List<T> parameters)
    {
        if (methodInfo == null)
        {
            return;
        }
        if (methodInfo.GetParameters().Length > 0)
        {
            object[] objArr = GetMethodParameterArray<T>(methodInfo, parameters);
            if (objArr == null)
            {
                return;
            }
            methodInfo.Invoke(targetObject, objArr);
        }
        else
        {
            methodInfo.Invoke(targetObject, null);
        }
    }

    /// <summary>
    /// Converts each argument to the declared parameter type at the same position. It returns null,
    /// which InvokeMethod treats as "do not call", when the list is empty or any conversion yields
    /// null. The array length follows the argument count, so it has to equal the method's parameter
    /// count.
    /// </summary>
    public static object[] GetMethodParameterArray<T>(MethodInfo methodInfo, List<T> parameters)
    {
        ParameterInfo[] parameterInfoArr = methodInfo.GetParameters();
        int paramsLength = parameters != null ? parameters.Count : 0;
        if (paramsLength <= 0)
        {
            return null;
        }
        else
        {
            object[] objArr = new object[paramsLength];
            for (int iParams = 0; iParams < paramsLength; iParams++)
            {
                Type destinationType = parameterInfoArr[iParams].ParameterType;
                object testparameter = CanvertSimpleType(parameters[iParams], destinationType);
                if (testparameter == null)
                {
                    return null;
                }
                objArr[iParams] = testparameter;
            }
            return objArr;
        }
    }

    #region 转换简单数据类型
    /// <summary>
    /// Returns value unchanged when it is null or already of the target type. Otherwise only
    /// non-empty strings go on; any other value, and "", yields null. Conversion uses the target
    /// type's TypeDescriptor converter when it can read a string, and falls back to the string
    /// converter's ConvertTo. Example: "42" to int gives 42 through the Int32 converter.
    /// </summary>
    public static object CanvertSimpleType(object value, Type destinationType)
    {
        // 不需要转换了
        if (value == null || destinationType.IsInstanceOfType(value))
        {
            return value;
        }

        if (string.IsNullOrEmpty(value as string))
        {
            return null;
        }

        var converter = TypeDescriptor.GetConverter(destinationType);
        // 目标类型有转String的自动适配
        bool success = converter.CanConvertFrom(value.GetType());
        if (!success)
        {
            converter = TypeDescriptor.GetConverter(value.GetType());
        }
        if (!success && !converter.CanConvertTo(destinationType))
        {
            Debug.LogError(string.Format("无法转换类型 值:{0},目标类型:{1}", value, destinationType));
            return null;
        }
        if (!success)
        {
            return converter.ConvertTo(null, null, value, destinationType);
        }
        return converter.ConvertFrom(null, null, value);
    }

    public static void ConvertToByte()
    {
        TypeConverter byteConverter = new ByteConverter();
        byteConverter.ConvertFrom(null, null, "");
    }
    /// <summary>
    /// Primitive covers bool, char, the integer and floating types, IntPtr and UIntPtr; decimal is
    /// not primitive, and string is the only addition.
    /// </summary>
    public static bool IsSupportType(Type type)
    {
        if (type.IsPrimitive || type == typeof(String))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Lists public instance methods by default. It skips special-name methods such as property
    /// accessors and operators, skips generic methods, and keeps only those whose parameters all
    /// pass IsSupportType. It returns null for a null type or a type with no methods, otherwise a
    /// list that may be empty.
    /// </summary>
    public static List<MethodInfo> GetMethodInfos(Type type, BindingFlags bindingFlags = BindingFlags.Public | BindingFlags.Instance)
    {
        if (type == null)
        {
            return null;
        }
        MethodInfo[] methodInfos = type.GetMethods(bindingFlags);
        int paramsLength = methodInfos.Length;
        if (paramsLength <= 0)
        {
            return null;
        }
        List<MethodInfo> validMethodInfos = new List<MethodInfo>();
        //只取有效参数个数的
        for (int iParams = 0; iParams < paramsLength; iParams++)
        {
            MethodInfo methodItem = methodInfos[iParams];
            if (methodItem.IsSpecialName || methodItem.IsGenericMethod)
            {
                continue;
            }
            bool isCheck = true;
            //先判断类型是否支持
            ParameterInfo[] parameterInfoArr = methodItem.GetParameters();
            for (int i = 0, length = parameterInfoArr.Length; i < length; i++)
            {
                if (!IsSupportType(parameterInfoArr[i].ParameterType))
                {
                    isCheck = false;
                    break;
                }
            }
            if (isCheck)
            {
                validMethodInfos.Add(methodItem);
            }
        }
        return validMethodInfos;
    }
    #endregion
    public static MethodInfo GetValidMethodInfo(Type type, string functionName, Type[] parameterTypes)
    {
        //获取当前类型及基类型里声明的所有方法包括私有方法
        for (Type currentType = type; currentType != typeof(object) && currentType != null; currentType = currentType.BaseType)
        {
            MethodInfo methodInfo = currentType.GetMethod(functionName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, parameterTypes, null);
            if (methodInfo != null)
            {
                ParameterInfo[] parameterInfoArr = methodInfo.GetParameters();
                int paramsLength = parameterInfoArr.Length;
                //类型请求匹配
                bool checkPassed = true;
                for (int iParams = 0; iParams < paramsLength; iParams++)
                {
                    // Each requested type and the found parameter must agree on being primitive;
                    // parameterTypes has to be at least as long as the found parameter list.
                    checkPassed = parameterTypes[iParams].IsPrimitive == parameterInfoArr[iParams].ParameterType.IsPrimitive;
                    if (!checkPassed)
                    {
                        break;
                    }
                }
                if (checkPassed)
                {
                    return methodInfo;
                }
            }
        }
        return null;
    }
    public static MethodInfo GetValidMethodInfo(Type type, string methodName, int parameterCount)
    {
        //获取当前类型及基类型里声明的所有方法包括私有方法
        for (Type currentType = type; currentType != typeof(object) && currentType != null; currentType = currentType.BaseType)
        {
            MethodInfo[] methodInfos = currentType.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            int methodCount = methodInfos.Length;
            for (int iMethod = 0; iMethod < methodCount; iMethod++)
            {
                MethodInfo methodInfo = methodInfos[iMethod];
                ParameterInfo[] parameterInfoArr = methodInfo.GetParameters();
                int paramsLength = parameterInfoArr.Length;
                // Among overloads of the same name and count, it takes the first one GetMethods
                // returns, and the runtime does not define that order.
                if (methodInfo.Name == methodName && paramsLength == parameterCount)
                {
                    //先判断类型是否支持
                    bool checkPassed = true;
                    for (int iParams = 0; iParams < paramsLength; iParams++)
                    {
                        if (!IsSupportType(parameterInfoArr[iParams].ParameterType))
                        {
                            checkPassed = false;
                            break;
                        }
                    }
                    if (checkPassed)
                    {
                        return methodInfo;
                    }
                }
            }
        }
        return null;
    }
    #endregion
    /// <summary>
    /// Resolves the name and builds an instance through the parameterless constructor; an unknown
    /// name yields a null type, for which Activator throws ArgumentNullException.
    /// </summary>
    public static object CreateInstance(string typeName)
    {
        return Activator.CreateInstance(GetTypeWithinAssembly(typeName));
    }
}
