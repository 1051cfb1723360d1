// Stand-in for Behavior Designer's shared variables: a named value that tasks and their tree share.
using System;
using UnityEngine;

namespace BehaviorDesigner.Runtime
{
    public abstract partial class SharedVariable
    {
        /// <summary> A variable with a name is the tree's variable of that name; without one it belongs to its task. </summary>
        public string Name { get { return mName; } set { mName = value; } }

        [SerializeField] private string mName;

        public abstract object GetValue();
        public abstract void SetValue(object value);

        internal SharedVariable Clone()
        {
            return (SharedVariable)MemberwiseClone();
        }
    }

    public abstract partial class SharedVariable<T> : SharedVariable
    {
        [SerializeField] protected T mValue;

        public T Value
        {
            get { return mValue; }
            set { mValue = value; }
        }

        public override object GetValue()
        {
            return mValue;
        }

        /// <summary> Takes a value of this kind, or one that converts to it (a float into a SharedInt). </summary>
        public override void SetValue(object value)
        {
            if (value == null)
            {
                mValue = default(T);
            }
            else if (value is T)
            {
                mValue = (T)value;
            }
            else
            {
                mValue = (T)Convert.ChangeType(value, typeof(T));
            }
        }

        public override string ToString()
        {
            return mValue == null ? "null" : mValue.ToString();
        }
    }

    [Serializable]
    public partial class SharedInt : SharedVariable<int>
    {
    }

    [Serializable]
    public partial class SharedFloat : SharedVariable<float>
    {
        public static implicit operator SharedFloat(float value) { return new SharedFloat { mValue = value }; }
    }

    [Serializable]
    public partial class SharedBool : SharedVariable<bool>
    {
        public static implicit operator SharedBool(bool value) { return new SharedBool { mValue = value }; }
    }

    [Serializable]
    public partial class SharedString : SharedVariable<string>
    {
        public static implicit operator SharedString(string value) { return new SharedString { mValue = value }; }
    }

    [Serializable]
    public partial class SharedVector3 : SharedVariable<Vector3>
    {
    }

    [Serializable]
    public partial class SharedGameObject : SharedVariable<GameObject>
    {
        public static implicit operator SharedGameObject(GameObject value) { return new SharedGameObject { mValue = value }; }
    }

    /// <summary> A tree variable made by SetVariableValue for a name the tree did not have; it holds any value. </summary>
    internal partial class SharedObjectValue : SharedVariable<object>
    {
    }
}
