// Stand-in for xNode's Node: a ScriptableObject whose [Input]/[Output] fields become ports.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace XNode
{
    public abstract partial class Node : ScriptableObject
    {
        public enum ShowBackingValue { Never, Unconnected }
        public enum ConnectionType { Multiple, Override }

        public NodeGraph graph;

        /// <summary>
        /// Unity does not serialize a private Dictionary, so every loaded or instantiated node
        /// rebuilds this table from its fields, unlike xNode, which keeps its ports in a serialized
        /// dictionary.
        /// </summary>
        private Dictionary<string, NodePort> ports;

        /// <summary> Every port of this node, found from its [Input]/[Output] fields. </summary>
        public IEnumerable<NodePort> Ports
        {
            get { return PortTable.Values; }
        }

        private Dictionary<string, NodePort> PortTable
        {
            get
            {
                EnsurePorts();
                return ports;
            }
        }

        protected void OnEnable()
        {
            EnsurePorts();
        }

        internal void EnsurePorts()
        {
            if (ports == null)
            {
                BuildPorts();
            }
        }

        /// <summary> Finds the ports from the fields and then lets the node initialise itself. </summary>
        private void BuildPorts()
        {
            ports = new Dictionary<string, NodePort>();
            for (Type type = GetType(); type != null && type != typeof(Node); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (ports.ContainsKey(field.Name))
                    {
                        continue;
                    }
                    var input = field.GetCustomAttribute<InputAttribute>();
                    var output = field.GetCustomAttribute<OutputAttribute>();
                    if (input != null)
                    {
                        ports.Add(field.Name, new NodePort(field.Name, NodePort.IO.Input, input.connectionType, this));
                    }
                    else if (output != null)
                    {
                        ports.Add(field.Name, new NodePort(field.Name, NodePort.IO.Output, output.connectionType, this));
                    }
                }
            }
            // Init runs only here, once when the table is first built, whereas xNode calls Init
            // from OnEnable each time the node is enabled.
            Init();
        }

        protected virtual void Init() { }

        /// <summary> The value this node gives through one of its output ports. </summary>
        public virtual object GetValue(NodePort port)
        {
            Debug.LogWarning("No GetValue(NodePort port) override defined for " + GetType());
            return null;
        }

        public NodePort GetPort(string fieldName)
        {
            NodePort port;
            PortTable.TryGetValue(fieldName, out port);
            return port;
        }

        public NodePort GetOutputPort(string fieldName)
        {
            NodePort port = GetPort(fieldName);
            return port != null && port.IsOutput ? port : null;
        }

        public NodePort GetInputPort(string fieldName)
        {
            NodePort port = GetPort(fieldName);
            return port != null && port.IsInput ? port : null;
        }

        [AttributeUsage(AttributeTargets.Field)]
        public class InputAttribute : Attribute
        {
            public ShowBackingValue backingValue;
            public ConnectionType connectionType;

            public InputAttribute(ShowBackingValue backingValue = ShowBackingValue.Unconnected, ConnectionType connectionType = ConnectionType.Multiple)
            {
                this.backingValue = backingValue;
                this.connectionType = connectionType;
            }
        }

        [AttributeUsage(AttributeTargets.Field)]
        public class OutputAttribute : Attribute
        {
            public ShowBackingValue backingValue;
            public ConnectionType connectionType;

            public OutputAttribute(ShowBackingValue backingValue = ShowBackingValue.Never, ConnectionType connectionType = ConnectionType.Multiple)
            {
                this.backingValue = backingValue;
                this.connectionType = connectionType;
            }
        }

        [AttributeUsage(AttributeTargets.Class)]
        public class CreateNodeMenuAttribute : Attribute
        {
            public string menuName;
            public int order;

            public CreateNodeMenuAttribute(string menuName, int order = 0)
            {
                this.menuName = menuName;
                this.order = order;
            }
        }

        [AttributeUsage(AttributeTargets.Class)]
        public class NodeWidthAttribute : Attribute
        {
            public int width;

            public NodeWidthAttribute(int width)
            {
                this.width = width;
            }
        }
    }
}
