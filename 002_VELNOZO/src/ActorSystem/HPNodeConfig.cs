/*
 * Builds a name-to-transform dictionary from m_HPNodes on the first read of HPNodeLookup and
 * caches it, so later edits to the array are not seen. Two nodes sharing a name make Add throw.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ActorSystem
{
    public class HPNodeConfig : UnityEngine.MonoBehaviour
    {
        public Transform[] m_HPNodes;

        private Dictionary<string, Transform> m_HPNodeLookup;

        public Dictionary<string, Transform> HPNodeLookup
        {
            get
            {
                if(m_HPNodeLookup == null)
                {
                    m_HPNodeLookup = new Dictionary<string, Transform>();
                    foreach (var node in m_HPNodes)
                    {
                        m_HPNodeLookup.Add(node.name, node);
                    }
                }
                return m_HPNodeLookup;
            }
        }
    }
}
