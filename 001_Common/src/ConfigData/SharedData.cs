/*
 * Process-wide static key-value store for values passed between callers through integer keys. Each
 * value type has its own dictionary, so one key can hold an int, a string and a Vector3 at the
 * same time without collision. The EnumSharedKey overloads cast the enum to int and forward to the
 * typed int-key methods, so an enum key and its numeric value address the same slot. The store
 * used by a Get or Set overload is chosen at compile time by the static type of the value or
 * default argument. No member here removes entries or clears a store.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ConfigData
{
    /// <summary>
    /// 临时共享数据
    /// </summary>
    public static class SharedData
    {
        #region Object
        /// <summary>
        /// Through the overloads, a value whose static type is string, int, a UnityEngine.Object
        /// and so on lands in its own typed store. GetObject therefore only sees values set with a
        /// static type of object.
        /// </summary>
        private static Dictionary<int, object> s_SharedObject = new Dictionary<int, object>();

        /// <summary>
        /// Returns defval only when the key was never set. A key explicitly set to null is found
        /// and returns null, not defval.
        /// </summary>
        public static object GetObject( int key, object defval )
        {
            object val = null;
            if( !s_SharedObject.TryGetValue( key, out val ) )
            {
                return defval;
            }
            return val;
        }

        /// <summary>
        /// Indexer assignment adds or overwrites, so setting a key twice keeps only the last value.
        /// </summary>
        public static void SetObject( int key, object val )
        {
            s_SharedObject[ key ] = val;
        }
        /// <summary>
        /// For any enum key k, Set(k, v) with v typed as object and GetObject((int)k, d) share one
        /// slot.
        /// </summary>
        public static object Get(EnumSharedKey key, object defval)
        {
            return GetObject( (int)key, defval );
        }
        public static void Set(EnumSharedKey key, object val)
        {
            SetObject( (int)key, val );
        }
        #endregion

        #region UObject
        /// <summary>
        /// Holds Unity objects by reference. An entry stays here until it is overwritten, even
        /// after the object it points to is destroyed.
        /// </summary>
        private static Dictionary<int, UnityEngine.Object> s_SharedUObject = new Dictionary<int, UnityEngine.Object>();

        public static UnityEngine.Object GetUObject( int key, UnityEngine.Object defval )
        {
            UnityEngine.Object val;
            if( !s_SharedUObject.TryGetValue( key, out val ) )
            {
                return defval;
            }
            return val;
        }

        public static void SetUObject( int key, UnityEngine.Object val )
        {
            s_SharedUObject[ key ] = val;
        }
        public static UnityEngine.Object Get(EnumSharedKey key, UnityEngine.Object defval)
        {
            return GetUObject( (int)key, defval );
        }
        public static void Set(EnumSharedKey key, UnityEngine.Object val)
        {
            SetUObject( (int)key, val );
        }
        #endregion

        #region string
        private static Dictionary<int, string> s_SharedString = new Dictionary<int, string>();

        public static string GetString( int key, string defval )
        {
            string val;
            if( !s_SharedString.TryGetValue( key, out val ) )
            {
                return defval;
            }
            return val;
        }

        public static void SetString( int key, string val )
        {
            s_SharedString[ key ] = val;
        }
        public static string Get(EnumSharedKey key, string defval)
        {
            return GetString( (int)key, defval );
        }
        public static void Set(EnumSharedKey key, string val)
        {
            SetString( (int)key, val );
        }
        #endregion

        #region integer
        /// <summary>
        /// Get(key, 0) binds here because the literal is an int. Get(key, 0L) reads the long store
        /// and Get(key, 0f) reads the float store.
        /// </summary>
        private static Dictionary<int, int> s_SharedInt = new Dictionary<int, int>();

        public static int GetInt( int key, int defval )
        {
            int val;
            if( !s_SharedInt.TryGetValue( key, out val ) )
            {
                return defval;
            }
            return val;
        }

        public static void SetInt( int key, int val )
        {
            s_SharedInt[ key ] = val;
        }
        public static int Get(EnumSharedKey key, int defval)
        {
            return GetInt( (int)key, defval );
        }
        public static void Set(EnumSharedKey key, int val)
        {
            SetInt( (int)key, val );
        }
        #endregion

        #region long Integer
        /// <summary>
        /// This store is separate from the int store: a value set through Set(key, 5) is invisible
        /// to GetLong, because 5 is an int and goes to s_SharedInt.
        /// </summary>
        private static Dictionary<int, long> s_SharedLong = new Dictionary<int, long>();
        public static long GetLong( int key, long defval )
        {
            long val;
            if( !s_SharedLong.TryGetValue( key, out val ) )
            {
                return defval;
            }
            return val;
        }
        public static void SetLong( int key, long val )
        {
            s_SharedLong[ key ] = val;
        }
        public static long Get(EnumSharedKey key, long defval)
        {
            return GetLong( (int)key, defval );
        }
        public static void Set(EnumSharedKey key, long val)
        {
            SetLong( (int)key, val );
        }
        #endregion

        #region float
        private static Dictionary<int, float> s_SharedFloat = new Dictionary<int, float>();

        public static float GetFloat( int key, float defval )
        {
            float val;
            if( !s_SharedFloat.TryGetValue( key, out val ) )
            {
                return defval;
            }
            return val;
        }

        public static void SetFloat( int key, float val )
        {
            s_SharedFloat[ key ] = val;
        }
        public static float Get(EnumSharedKey key, float defval)
        {
            return GetFloat( (int)key, defval );
        }
        public static void Set(EnumSharedKey key, float val)
        {
            SetFloat( (int)key, val );
        }
        #endregion

        #region Vector3
        /// <summary>
        /// Vector3 is a struct, so the store keeps its own copy, and later changes to the caller's
        /// variable do not affect it.
        /// </summary>
        private static Dictionary<int, Vector3> s_SharedVector3 = new Dictionary<int, Vector3>();
        public static Vector3 GetVector3( int key, Vector3 defval )
        {
            Vector3 val;
            if( !s_SharedVector3.TryGetValue( key, out val ) )
            {
                return defval;
            }
            return val;
        }
        public static void SetVector3( int key, Vector3 val )
        {
            s_SharedVector3[ key ] = val;
        }
        public static Vector3 Get(EnumSharedKey key, Vector3 defval)
        {
            return GetVector3( (int)key, defval );
        }
        public static void Set(EnumSharedKey key, Vector3 val)
        {
            SetVector3( (int)key, val );
        }
        #endregion

        #region float array
        /// <summary>
        /// Arrays are stored by reference. Writes to an array after SetfloatArray, or to one
        /// returned by GetfloatArray, change what every later reader sees.
        /// </summary>
        private static Dictionary<int, float[]> s_SharedfloatArray = new Dictionary<int, float[]>();
        public static float[] GetfloatArray( int key, float[] defval )
        {
            float[] val;
            if( !s_SharedfloatArray.TryGetValue( key, out val ) )
            {
                return defval;
            }
            return val;
        }
        public static void SetfloatArray( int key, float[] val )
        {
            s_SharedfloatArray[ key ] = val;
        }
        public static float[] Get(EnumSharedKey key, float[] defval)
        {
            return GetfloatArray( (int)key, defval );
        }
        public static void Set(EnumSharedKey key, float[] val)
        {
            SetfloatArray( (int)key, val );
        }
        #endregion

        #region int array
        private static Dictionary<int, int[]> s_SharedintArray = new Dictionary<int, int[]>();

        public static int[] GetintArray( int key, int[] defval )
        {
            int[] val;
            if( !s_SharedintArray.TryGetValue( key, out val ) )
            {
                return defval;
            }
            return val;
        }

        public static void SetintArray( int key, int[] val )
        {
            s_SharedintArray[ key ] = val;
        }
        public static int[] Get(EnumSharedKey key, int[] defval)
        {
            return GetintArray( (int)key, defval );
        }
        public static void Set(EnumSharedKey key, int[] val)
        {
            SetintArray( (int)key, val );
        }

        #endregion

        #region string array
        /// <summary>
        /// String arrays follow the same reference semantics as the other array stores. A null
        /// array can be stored and is then returned as null instead of defval.
        /// </summary>
        private static Dictionary<int, string[]> s_SharedstringArray = new Dictionary<int, string[]>();
        public static string[] GetstringArray( int key, string[] defval )
        {
            string[] val;
            if( !s_SharedstringArray.TryGetValue( key, out val ) )
            {
                return defval;
            }
            return val;
        }

        public static void SetstringArray( int key, string[] val )
        {
            s_SharedstringArray[ key ] = val;
        }

        public static string[] Get(EnumSharedKey key, string[] defval)
        {
            return GetstringArray( (int)key, defval );
        }
        public static void Set(EnumSharedKey key, string[] val)
        {
            SetstringArray( (int)key, val );
        }
        #endregion
    }

}
