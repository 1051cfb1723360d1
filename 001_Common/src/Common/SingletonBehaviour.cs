/*
 * Creates its component on first access, on a new GameObject named "[Runtime]" plus the type name,
 * kept across scene loads. The static fields belong to each closed generic type, so every T gets
 * its own.
 */
using UnityEngine;

namespace Common
{
    public class SingletonBehaviour<T> : MonoBehaviour where T : MonoBehaviour
    {
        private static bool m_HasInstance = false;

        private static T m_Instance;

        public static T Instance
        {
            get
            {
                if (!m_HasInstance)
                {
                    var obj = new GameObject
                    {
                        name = "[Runtime]" + typeof(T).Name
                    };
                    m_Instance = obj.AddComponent<T>();
                    DontDestroyOnLoad(m_Instance);
                    m_HasInstance = true;
                }
                return m_Instance;
            }
        }
    }
}
