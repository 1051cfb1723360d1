// Stand-in for xNode's NodePort: one input or output of a node, with its connections.
using System.Collections.Generic;

namespace XNode
{
    public partial class NodePort
    {
        public enum IO { Input, Output }

        private readonly List<NodePort> connections = new List<NodePort>();

        public string fieldName { get; private set; }
        public IO direction { get; private set; }
        public Node.ConnectionType connectionType { get; private set; }
        public Node node { get; private set; }

        public bool IsInput { get { return direction == IO.Input; } }
        public bool IsOutput { get { return direction == IO.Output; } }
        public int ConnectionCount { get { return connections.Count; } }

        /// <summary> The first connected port, or null. </summary>
        public NodePort Connection
        {
            get { return connections.Count > 0 ? connections[0] : null; }
        }

        public NodePort(string fieldName, IO direction, Node.ConnectionType connectionType, Node node)
        {
            this.fieldName = fieldName;
            this.direction = direction;
            this.connectionType = connectionType;
            this.node = node;
        }

        /// <summary> Joins an output to an input; an Override port first drops the link it had. </summary>
        public void Connect(NodePort port)
        {
            // This stub returns silently where xNode logs a warning for each of these refusals.
            if (port == null || port == this || port.direction == direction || IsConnectedTo(port))
            {
                return;
            }
            if (connectionType == Node.ConnectionType.Override)
            {
                ClearConnections();
            }
            if (port.connectionType == Node.ConnectionType.Override)
            {
                port.ClearConnections();
            }
            // Unlike xNode, neither this method nor Disconnect calls OnCreateConnection or
            // OnRemoveConnection on either node.
            connections.Add(port);
            port.connections.Add(this);
        }

        public bool IsConnectedTo(NodePort port)
        {
            return connections.Contains(port);
        }

        public void Disconnect(NodePort port)
        {
            connections.Remove(port);
            if (port != null)
            {
                port.connections.Remove(this);
            }
        }

        public void ClearConnections()
        {
            while (connections.Count > 0)
            {
                Disconnect(connections[0]);
            }
        }

        public NodePort GetConnection(int i)
        {
            // An index out of range gives null here, whereas xNode indexes the list directly and
            // throws.
            return i >= 0 && i < connections.Count ? connections[i] : null;
        }

        public List<NodePort> GetConnections()
        {
            return new List<NodePort>(connections);
        }
    }
}
