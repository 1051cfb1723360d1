// Stand-in for xNode's NodeGraph: a ScriptableObject holding nodes.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace XNode
{
    public abstract partial class NodeGraph : ScriptableObject
    {
        public List<Node> nodes = new List<Node>();

        public T AddNode<T>() where T : Node
        {
            return AddNode(typeof(T)) as T;
        }

        /// <summary> Creates a node of the given type in this graph; its ports exist on return. </summary>
        public virtual Node AddNode(Type type)
        {
            Node node = (Node)CreateInstance(type);
            node.graph = this;
            node.EnsurePorts();
            nodes.Add(node);
            return node;
        }

        /// <summary> A copy of the graph with copies of its nodes, connected as the originals are. </summary>
        public virtual NodeGraph Copy()
        {
            NodeGraph graph = Instantiate(this);
            graph.name = name;
            graph.nodes = new List<Node>();
            var copies = new Dictionary<Node, Node>();
            foreach (Node node in nodes)
            {
                if (node == null)
                {
                    continue;
                }
                Node copy = Instantiate(node);
                copy.name = node.name;
                copy.graph = graph;
                graph.nodes.Add(copy);
                copies[node] = copy;
            }
            foreach (var pair in copies)
            {
                foreach (NodePort port in pair.Key.Ports)
                {
                    if (!port.IsOutput)
                    {
                        continue;
                    }
                    foreach (NodePort other in port.GetConnections())
                    {
                        Node target;
                        if (copies.TryGetValue(other.node, out target))
                        {
                            pair.Value.GetOutputPort(port.fieldName).Connect(target.GetInputPort(other.fieldName));
                        }
                    }
                }
            }
            return graph;
        }
    }
}
