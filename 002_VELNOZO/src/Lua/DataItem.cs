/*
 * Interfaces for items with numeric and GUID identities, Lua reference lifetime, Lua table
 * receivers, and single or per-index DataProp setters; none inherits another, so a type may
 * implement any mix.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Rendering;
using LuaInterface;

namespace Lua
{
    public interface IDataItem
    {
        void SetID(int id);
        int GetID();

        void SetIndex(int id);
        int GetIndex();

        void SetGUID(long id);
        long GetGUID();
    }

    public interface ILuaReference
    {
        void AttachLuaReference(LuaState state);
        void DestroyLuaReference();
    }

    public interface ILuaTableReceiver
    {
        void SetLuaTable(LuaInterface.LuaTable table);
        void ClearLuaTable();

        /// <summary>
        /// A MonoBehaviour implementer satisfies this with its inherited Component.gameObject
        /// property.
        /// </summary>
        GameObject gameObject { get; }
    }

    public interface IDataPropSetter
    {
        void SetDataProp(DataProp prop);
        void ResetDataProp();
    }

    public interface IDataPropArraySetter
    {
        void SetDataPropArray(int index, DataProp prop);
        void ResetDataPropArray(int index);
    }

}
