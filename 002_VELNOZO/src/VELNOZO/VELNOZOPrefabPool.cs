/*
 * Instantiates a fresh copy of a listed prefab, chosen by position, and returns its
 * VELNOZOWindowLua component.
 */
using VELNOZO;
using Lua;
using System.Collections.Generic;
using UnityEngine;

namespace VELNOZO
{
    /// <summary>
    /// 简易简单版本预设池 脚本
    /// </summary>
    public class VELNOZOPrefabPool : MonoBehaviour
    {
        /// <summary>
        /// 预设集合
        /// </summary>
        public List<GameObject> prefabList;

        /// <summary>
        /// 创建游戏物体
        /// </summary>
        public VELNOZOWindowLua CreateGameObject(int index)
        {
            // Out-of-range indices and empty slots give null, as does a copy without that
            // component; nothing is reused between calls.
            if (index >= 0 && index < prefabList.Count && prefabList[index] != null)
            {
                return Instantiate(prefabList[index]).GetComponent<VELNOZOWindowLua>();
            }
            return null;
        }
    }
}
