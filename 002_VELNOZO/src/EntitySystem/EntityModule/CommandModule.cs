/*
 * Holds an entity's running commands in layers, one command per layer, with layer 0 read as the
 * main command and layer 1 as the move command. SetCommandLayer must size the layer array first;
 * until then, RunCommand and the stop and message methods do nothing. Each update ticks every
 * layer and retires commands that report success or failure. Starting a command stops whatever
 * occupies its layer, and recycling despawns them all.
 */
using ConfigData;
using GameState.Command;
using UnityEngine;

namespace EntitySystem.EntityModule
{
    public class CommandModule : IEntityModule, IUpdateEvent, IOnDestroyEvent
    {
        protected Command[] m_CommandLayers;
        protected Entity m_Entity;
        public Command CurrentMainCommand
        {
            get
            {
                if (m_CommandLayers == null)
                    return null;
                return m_CommandLayers[0];
            }
        }

        public CommandModule(Entity owner)
        {
            m_Entity = owner;
        }
        #region PlainOldCSharpObject
        public int executionOrder => 400;
        public void OnUpdate()
        {
            if (m_CommandLayers == null)
                return;
            OnCommandUpdate();
        }
        public EntityModuleType typeID => EntityModuleType.CommandModule;
        private void OnRecycle_Impl()
        {
            if (m_CommandLayers == null)
                return;
            for (int i = 0; i < m_CommandLayers.Length; i++)
            {
                var cmd = m_CommandLayers[i];
                if (cmd != null)
                {
                    m_CommandLayers[i] = null;
                    cmd.Despawn();
                }
            }
        }
        public void OnRecycle()
        {
            OnRecycle_Impl();
        }
        public void OnDestroy()
        {
            OnRecycle_Impl();
        }
        public void OnReset()
        {

        }
        #endregion
        #region CommandModule
        /// <summary>
        /// 当前的移动命令（第2层，第一层的命令有技能、战斗或技能前后摇）
        /// </summary>
        public Command RunningMoveCommand
        {
            get
            {
                if (m_CommandLayers == null || m_CommandLayers.Length <= 1)
                {
                    return null;
                }
                return m_CommandLayers[1];
            }
        }
        public void SetCommandLayer(int count)
        {
            // The array only grows: a smaller or equal count keeps the current one, while a larger
            // count replaces it with a fresh empty array.
            if (m_CommandLayers != null && count <= m_CommandLayers.Length)
            {
                return;
            }
            m_CommandLayers = new Command[count];
        }


        public void RunCommand(Command command)
        {
            if (m_CommandLayers == null)
            {
                return;
            }
            // The command's layer must be below the layer count; otherwise StopCommand returns
            // false and the assignment on the next line throws IndexOutOfRangeException. The
            // previous occupant gets OnStop with the new command as the stopper.
            StopCommand(command.CommandLayer, command);
            m_CommandLayers[command.CommandLayer] = command;
            command.OnAwake();
        }

        protected void OnCommandUpdate()
        {
            for (int i = 0; i < m_CommandLayers.Length; ++i)
            {
                var cmd = m_CommandLayers[i];
                if (cmd == null)
                    continue;

                eCommandState state = cmd.Update();

                if (state == eCommandState.eFail || state == eCommandState.eSuccess)
                {
                    // A command can be replaced during its own Update, and RunCommand has then
                    // already stopped and despawned it. This check leaves the replacement in place
                    // and does not finish the old command a second time.
                    if (m_CommandLayers[i] == cmd)
                    {
                        // The slot is cleared before the callbacks, so a callback that runs a new
                        // command into this layer neither stops that command nor has it
                        // overwritten.
                        m_CommandLayers[i] = null;
                        cmd.OnEnd();
                        cmd.OnComplete();
                        cmd.Despawn();
                    }
                }
            }
        }

        public bool StopCommand(int commandLayer, Command stopByCommand)
        {
            if (m_CommandLayers == null)
            {
                return false;
            }
            if (commandLayer >= m_CommandLayers.Length)
            {
                return false;
            }

            Command cmd = m_CommandLayers[commandLayer];
            if (cmd != null)
            {
                // Same clear-then-notify order as a natural finish, but OnStop replaces OnEnd.
                m_CommandLayers[commandLayer] = null;
                cmd.OnStop(stopByCommand);
                cmd.OnComplete();
                cmd.Despawn();
                return true;
            }
            return false;
        }

        public bool OnCommandEvent(eCommandEvent eventType, int paramID)
        {
            if (CurrentMainCommand == null)
            {
                return false;
            }
            // Events reach only the layer 0 command; other layers never see them.
            return CurrentMainCommand.OnCommandEvent(eventType, paramID);
        }

        public void SendCommandMessage(eCommandType type, eCommandMessage msg, int id, int param)
        {
            if (m_CommandLayers == null)
            {
                return;
            }
            for (int i = 0; i < m_CommandLayers.Length; ++i)
            {
                var cmd = m_CommandLayers[i];
                if (cmd == null)
                    continue;
                cmd.SendMessage(msg, type, id, param);
            }
        }
        #endregion
    }
}
