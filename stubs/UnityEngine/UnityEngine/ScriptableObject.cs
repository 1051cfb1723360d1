// Stand-in for Unity's UnityEngine.ScriptableObject: a script object that lives outside any
// GameObject; CreateInstance runs its Awake and OnEnable, Destroy its OnDisable and OnDestroy.
using System;

namespace UnityEngine
{
    public partial class ScriptableObject : Object
    {
        public ScriptableObject()
        {
            EngineLoop.looseObjects.Add(this);
        }

        internal void Created()
        {
            Messages.Call(this, "Awake", null);
            Messages.Call(this, "OnEnable", null);
        }

        public static ScriptableObject CreateInstance(Type type)
        {
            if (type == null || !typeof(ScriptableObject).IsAssignableFrom(type) || type.IsAbstract)
            {
                Debug.LogError("Instance of " + (type == null ? "null" : type.FullName) + " couldn't be created.");
                return null;
            }
            ScriptableObject so = (ScriptableObject)Activator.CreateInstance(type, true);
            so.Created();
            return so;
        }

        public static T CreateInstance<T>() where T : ScriptableObject
        {
            return (T)CreateInstance(typeof(T));
        }
    }
}
