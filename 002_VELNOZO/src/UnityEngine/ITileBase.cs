/*
 * Contract for a tile carrying an integer ID with getter and setter.
 */
using UnityEngine;
using UnityEngine.UI;
using LuaInterface;

namespace UnityEngine
{
    public interface ITileBase
    {
        int GetID();
        void SetID(int id);
    }
}
