// Stand-in for Behavior Designer's ExternalBehavior / ExternalBehaviorTree: a tree kept as an asset, run by trees that take it.
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;

namespace BehaviorDesigner.Runtime
{
    public partial class ExternalBehavior : ScriptableObject
    {
        internal BehaviorSource Source = new BehaviorSource();

        public bool Initialized { get; private set; }

        public Task RootTask
        {
            get { return Source.RootTask; }
            set { Source.RootTask = value; }
        }

        /// <summary> Readies the tree once before use: its named task variables become the asset's variables. </summary>
        public void Init()
        {
            Source.Load(null);
            Initialized = true;
        }
    }

    public partial class ExternalBehaviorTree : ExternalBehavior
    {
    }
}
