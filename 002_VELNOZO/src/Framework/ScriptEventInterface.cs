/*
 * Forwards C# application events to functions in a named Lua table. AttachLuaReference must supply
 * the Lua state before SetTable, which otherwise does nothing. SetTable binds one function per
 * event by name, then points the download-progress and performance-change hooks at this instance.
 * DestroyLuaReference disposes the table and clears the state, after which the hooks return
 * without calling Lua.
 */
using LuaInterface;
using DG.Tweening;
using Lua;

using Common;


namespace Framework
{
    public class ScriptEventInterface : Singleton<ScriptEventInterface>, ILuaReference
	{
		/// <summary>
		/// Each name is looked up as a Lua function, and each value is its slot in the table. Max
		/// gives the slot count, so renaming or reordering entries changes which Lua function gets
		/// called.
		/// </summary>
		protected enum LuaApplicationEvent
		{
			onDownloadGroupProgress,
            onDeviceEvent,
            onKeyPressEvent,
            onPerformanceLevelChange,
			Max,
		}

		protected LuaFunctionTable m_LuaFunctionTable;
		protected LuaState m_LuaState;

		/// <summary>
		/// Static, so it reflects the most recent SetTable or DestroyLuaReference across all
		/// instances.
		/// </summary>
		protected static bool s_IsLuaReady = false;
		

		public void SetTable(string name)
		{
			if(m_LuaState == null)
			{
				return;
			}

			int count = (int)LuaApplicationEvent.Max;
			m_LuaFunctionTable = new LuaFunctionTable(m_LuaState.GetTable(name , true), count);
			for (int i = 0; i < count; i++)
			{
				m_LuaFunctionTable.SetMethod(i, ((LuaApplicationEvent)i).ToString());
			}
			// These hooks keep pointing at this instance after DestroyLuaReference. The null
			// checks on m_LuaFunctionTable are what turn them into no-ops at that point.
			UpdateSystem.UpdateDefines.groupDownloadProgress = OnDownloadGroupProgress;

            PerformanceInterface.OnPerformanceLevelChange = OnPerformanceLevelChange;

            s_IsLuaReady = true;
        }

		public void AttachLuaReference(LuaState state)
		{
			m_LuaState = state;
		}

		public void DestroyLuaReference()
		{
			if(m_LuaFunctionTable != null)
			{
				m_LuaFunctionTable.Dispose();
			}
			m_LuaFunctionTable = null;
			m_LuaState = null;
			s_IsLuaReady = false;
		}

		private void OnDownloadGroupProgress(int groupID, int download)
		{
			if (m_LuaFunctionTable == null)
			{
				return;
			}
			// Passes the group ID and download value straight through to the Lua
			// onDownloadGroupProgress function.
			m_LuaFunctionTable.Call<int, int>((int)LuaApplicationEvent.onDownloadGroupProgress, groupID, download);
		}

        /// <summary>
        /// Calls the Lua table directly; does nothing while no table is bound.
        /// </summary>
        private void OnPerformanceLevelChange(float fps)
        {
            if (m_LuaFunctionTable == null)
            {
                return;
            }
            m_LuaFunctionTable.Call<float>((int)LuaApplicationEvent.onPerformanceLevelChange, fps);
        }
    }
}
