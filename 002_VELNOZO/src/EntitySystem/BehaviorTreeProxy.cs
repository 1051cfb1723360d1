/*
 * Subclasses the Behavior Designer BehaviorTree so that the tree it runs can be switched by name,
 * and its variables and events can be reached through plain methods. SetCurrentBehavior looks the
 * name up in ExternalBehaviorTreeManager, assigns the found external behavior and remembers the
 * name, so a repeated request for the same tree returns true at once. The other methods forward to
 * SetVariableValue, SendEvent or GetVariable on this same component.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;
using BehaviorDesigner.Runtime;
using AssetBundleSystem.Loader;

namespace EntitySystem {
    public class BehaviorTreeProxy : BehaviorTree
    {
        public BehaviorTree CurrentBehaviorTree
        {
            // Returns this component itself, so callers can use it wherever a BehaviorTree is
            // expected.
            get { return this; }
        }

        /// <summary>
        /// This is set only after a successful lookup, so a failed switch leaves the previous name
        /// and tree in place.
        /// </summary>
        private string currentBehaviorName;

        public bool SetCurrentBehavior( string name )
        {
            // 防止切换相同的
            if( currentBehaviorName == name )
                return true;

            ExternalBehaviorTreeInfo externalBehaviorTree = ExternalBehaviorTreeManager.GetExternalBehaviorTree( name );
            if( externalBehaviorTree == null )
            {
                Debug.LogErrorFormat( "unable to find behavior tree {0}", name );
                return false;
            }
            currentBehaviorName = name;
            ExternalBehavior = externalBehaviorTree.ebt;
            return true;
        }

        public TaskStatus GetBehaviorState()
        {
            return ExecutionStatus;
        }

        public void SetBehaviorValueInt( string key, int value )
        {
            SetVariableValue( key, value );
        }

        public void SetBehaviorValueBool( string key, bool value )
        {
            SetVariableValue( key, value );
        }

        public void SetBehaviorValueFloat( string key, float value )
        {
            SetVariableValue( key, value );
        }

        public void SetBehaviorValueString( string key, string value )
        {
            SetVariableValue( key, value );
        }

        public void SetBehaviorValueTransform( string key, Transform value )
        {
            SetVariableValue( key, value );
        }

        public void SetBehaviorValueVector3( string key, Vector3 value )
        {
            SetVariableValue( key, value );
        }

        /// <summary>
        /// Flattens the value onto the ground plane, so x 2 and z 5 become (2, 0, 5).
        /// </summary>
        public void SetBehaviorValueXZ( string key, float x, float z )
        {
            SetBehaviorValueVector3( key, new Vector3( x, 0, z ) );
        }

        public void SetBehaviorValueStringArray( string key, string[] value )
        {
            SetVariableValue( key, value );
        }

        public void SendBehaviorEvent( string eventname )
        {
            SendEvent( eventname );
        }

        public void SendBehaviorEventString( string eventname, string value )
        {
            SendEvent( eventname, value );
        }

        public void SendBehaviorEventVector3( string eventname, Vector3 value )
        {
            SendEvent( eventname, value );
        }

        public void SendBehaviorEventStringString( string eventname, string value0, string value1 )
        {
            SendEvent( eventname, value0, value1 );
        }

        public void SendBehaviorEventStringVector3( string eventname, string value0, Vector3 value1 )
        {
            SendEvent( eventname, value0, value1 );
        }

        public void SendBehaviorEventVector3Vector3( string eventname, Vector3 value0, Vector3 value1 )
        {
            SendEvent( eventname, value0, value1 );
        }

        public void SendBehaviorEventStringArray( string eventname, string[] value )
        {
            SendEvent( eventname, value );
        }

        public void SetBehaviorValueGameObject( string key, GameObject value )
        {
            SetVariableValue( key, value );
        }

        /// <summary>
        /// This untyped variant is the one BehaviorActionConfig uses for config values. It passes
        /// the boxed value straight to SetVariableValue.
        /// </summary>
        public void SetBehaviorValue( string key, object value )
        {
            SetVariableValue( key, value );
        }

        /// <summary>
        /// Despite the parameter name, this reads the variable with that name. Its value must be a
        /// boxed Vector3, or the unboxing cast throws.
        /// </summary>
        public Vector3 GetBehaviorValueVector3( string eventname )
        {
            return (Vector3)GetVariable( eventname ).GetValue();
        }
    }
}
