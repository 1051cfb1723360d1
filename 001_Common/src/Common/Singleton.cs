/*
 * Creates one T lazily on the first Instance call; Release only drops the reference, so the next
 * Instance call builds a fresh object.
 */
using System;

namespace Common
{
    public class Singleton<T> where T : class, new()
    {
        protected static T s_Instance;

        public static T Instance()
        {
            if (s_Instance == null)
            {
                s_Instance = Activator.CreateInstance<T>();
            }
            return s_Instance;
        }

        public static void Release()
        {
            if (s_Instance != null)
            {
                s_Instance = null;
            }
        }
    }
}
