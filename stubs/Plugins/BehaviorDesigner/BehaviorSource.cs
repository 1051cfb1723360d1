// Stand-in for Behavior Designer's BehaviorSource: the root task and the named variables of a tree.
using System.Collections.Generic;
using BehaviorDesigner.Runtime.Tasks;

namespace BehaviorDesigner.Runtime
{
    [System.Serializable]
    public partial class BehaviorSource
    {
        public Task RootTask;
        internal readonly Dictionary<string, SharedVariable> variables = new Dictionary<string, SharedVariable>();

        public SharedVariable GetVariable(string name)
        {
            SharedVariable variable;
            variables.TryGetValue(name ?? string.Empty, out variable);
            return variable;
        }

        /// <summary> Adds the variable under that name; if the name exists, the existing variable takes its value. </summary>
        public void SetVariable(string name, SharedVariable item)
        {
            SharedVariable variable = GetVariable(name);
            if (variable != null && variable != item)
            {
                variable.SetValue(item.GetValue());
                return;
            }
            item.Name = name;
            variables[name] = item;
        }

        /// <summary> Sets the named variable's value; a name the tree lacks gets a new variable holding the value. </summary>
        public void SetVariableValue(string name, object value)
        {
            SharedVariable variable = GetVariable(name);
            if (variable == null)
            {
                variable = new SharedObjectValue();
                SetVariable(name, variable);
            }
            variable.SetValue(value);
        }

        /// <summary> A copy with copies of its tasks and variables, for one tree to run. </summary>
        internal BehaviorSource Copy()
        {
            var copies = new Dictionary<SharedVariable, SharedVariable>();
            var copy = new BehaviorSource();
            foreach (var pair in variables)
            {
                copies[pair.Value] = pair.Value.Clone();
                copy.variables[pair.Key] = copies[pair.Value];
            }
            copy.RootTask = RootTask != null ? RootTask.Clone(copies) : null;
            return copy;
        }

        /// <summary>
        /// Prepares the tasks to run for owner: every shared-variable field gets a variable, and a
        /// named one becomes the tree's variable of that name (one variable per name).
        /// </summary>
        internal List<Task> Load(Behavior owner)
        {
            var tasks = new List<Task>();
            if (RootTask != null)
            {
                RootTask.Collect(tasks);
            }
            foreach (Task task in tasks)
            {
                task.Owner = owner;
                task.MapVariables(Bind, type => (SharedVariable)System.Activator.CreateInstance(type));
            }
            return tasks;
        }

        private SharedVariable Bind(SharedVariable variable)
        {
            if (variable == null || string.IsNullOrEmpty(variable.Name))
            {
                return variable;
            }
            SharedVariable shared = GetVariable(variable.Name);
            if (shared == null || shared == variable)
            {
                variables[variable.Name] = variable;
                return variable;
            }
            if (shared.GetType() == variable.GetType())
            {
                return shared;
            }
            variable.SetValue(shared.GetValue());
            variables[variable.Name] = variable;
            return variable;
        }
    }
}
