/*
 * A UI map node with authored outgoing links in linkList and traversal edges in pathList. Init
 * copies linkList into pathList, and AddLink adds reverse edges that other nodes register.
 */
using System.Collections.Generic;
using UnityEngine;

namespace UIMap
{
    public class UIMapPathNode : MonoBehaviour
    {
        public Transform showIcon { get; set; }
        public int id;
        public List<LinkData> linkList = new List<LinkData>();
        public List<LinkData> pathList = new List<LinkData>();

        public void Init()
        {
            foreach (LinkData d in linkList)
            {
                pathList.Add(d);
            }
        }

        public void AddLink(UIMapPathNode target, Vector3 tangentA, Vector3 tangentB)
        {
            pathList.Add(new LinkData {target = target, tangentA = tangentA, tangentB = tangentB});
        }
    }
}
