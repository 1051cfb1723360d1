// Stand-in for Behavior Designer's task and field attributes (editor information only).
using System;

namespace BehaviorDesigner.Runtime.Tasks
{
    [AttributeUsage(AttributeTargets.Class)]
    public partial class TaskDescriptionAttribute : Attribute
    {
        public readonly string Description;

        public TaskDescriptionAttribute(string description)
        {
            Description = description;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public partial class TaskCategoryAttribute : Attribute
    {
        public readonly string Category;

        public TaskCategoryAttribute(string category)
        {
            Category = category;
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public partial class RequiredComponentAttribute : Attribute
    {
        public readonly Type ComponentType;

        public RequiredComponentAttribute(Type componentType)
        {
            ComponentType = componentType;
        }
    }

    /// <summary> Base of the attributes that pick an inspector drawer for a task field. </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public partial class ObjectDrawerAttribute : Attribute
    {
    }
}

namespace BehaviorDesigner.Runtime.ObjectDrawers
{
    public partial class FloatSliderAttribute : BehaviorDesigner.Runtime.Tasks.ObjectDrawerAttribute
    {
        public readonly float min;
        public readonly float max;

        public FloatSliderAttribute(float min, float max)
        {
            this.min = min;
            this.max = max;
        }
    }
}
