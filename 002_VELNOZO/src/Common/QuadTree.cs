/*
 * Stores keyed leaves in a depth-limited tree of rectangles and answers rectangle queries.
 * QuadTree holds the root node and the depth limit and passes insert, remove and query calls to
 * the root. Each QuadTreeNode keeps a dictionary of leaves keyed by GetKey and, once split, four
 * children. A point leaf settles in one node along a single path, while any other leaf goes into
 * every child it matches, so removal retraces the same CrashRect tests. Queries fill the caller's
 * dictionary and keep the first leaf seen for each key.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Common
{
    public class QuadTree
    {
        public Rect mRect { get { return m_Rect; } }

        /// <summary>
        /// Nodes at this depth never split; with the default of 5 the root is depth 0 and depth-5
        /// nodes are the deepest.
        /// </summary>
        public int     mMaxDepth => m_MaxDepth;
        
        public QuadTree(Rect rect,int maxDepth = 5)
        {
            m_Rect     = rect;
            m_MaxDepth = maxDepth;
            m_Root     = new QuadTreeNode(rect,0,this);
        }
        

        public void InsertLeaf(QuadTreeLeaf leaf)
        {
            if (m_Root == null)
                return;

            bool isPoint = leaf.IsPoint();
            m_Root.InsertLeaf(leaf, isPoint);
        }

        public bool RemoveLeaf(QuadTreeLeaf leaf)
        {
            if (m_Root == null)
                return false;
            
            bool isPoint = leaf.IsPoint();
            return m_Root.RemoveLeaf(leaf, isPoint);
        }

        

        /// <summary>
        /// Returns every leaf stored in the visited nodes without testing each leaf against rect;
        /// QueryRangeEx also checks each leaf with CrashRect.
        /// </summary>
        public void QueryRange(Rect rect,ref Dictionary<int,QuadTreeLeaf> result )
        {
            if (m_Root == null)
                return;
            
            m_Root.QueryRange(rect,ref result);
        }
        public void QueryRangeEx(Rect rect,ref Dictionary<int,QuadTreeLeaf> result )
        {
            if (m_Root == null)
                return;
            m_Root.QueryRangeEx(rect,ref result);
        }

        protected Rect m_Rect;

        protected QuadTreeNode m_Root;

        protected int m_MaxDepth;
    }

    public class QuadTreeNode
    {
        public QuadTreeNode(Rect rect, int depth, QuadTree tree)
        {
            m_Rect   = rect;
            m_Depth  = depth;
            m_Tree   = tree;
            // Keys come from QuadTreeLeaf.GetKey, so a second leaf with the same key in the same
            // node replaces the first.
            m_Leafs_lp = new Dictionary<int, QuadTreeLeaf>();
        }

        public void InsertLeaf(QuadTreeLeaf leaf, bool isPoint=true)
        {
            // Children are created on the first insert into any node above the depth limit, so
            // such a node splits before it stores any leaf.
            if (m_Depth < m_Tree.mMaxDepth && m_Nodes == null)
            {
                CreateChild();
            }

            if (isPoint)
            {
                if (m_Nodes!=null)
                {
                    // A point leaf descends into the first child, in array order 0 to 3, for which
                    // CrashRect returns true, and stays in this node only when no child matches.
                    for (int i = 0; i < m_Nodes.Length; i++)
                    {
                        QuadTreeNode node = m_Nodes[i];
                        if (leaf.CrashRect(node.m_Rect))
                        {
                            node.InsertLeaf(leaf,isPoint);
                            return;
                        }
                    }
                }

                m_Leafs_lp[leaf.GetKey()] = leaf;
                return;
            }

            // A non-point leaf is inserted into each child for which CrashRect returns true; once
            // children exist, it is not stored in this node.
            if (m_Nodes != null)
            {
                for (int i = 0; i < m_Nodes.Length; i++)
                {
                    QuadTreeNode node = m_Nodes[i];
                    if (leaf.CrashRect(node.m_Rect))
                    {
                        node.InsertLeaf(leaf,isPoint);
                    }
                }

                return;
            }
            m_Leafs_lp[leaf.GetKey()] = leaf;
        }

        /// <summary>
        /// Returns true if the leaf's key was removed anywhere. Removal repeats the CrashRect tests
        /// used by insertion, so it reaches the right nodes only while those tests give the same
        /// answers as they did at insert time.
        /// </summary>
        public bool RemoveLeaf(QuadTreeLeaf leaf, bool isPoint = true)
        {
            int key = leaf.GetKey();
            if (isPoint)
            {
                if (m_Leafs_lp.Remove(key))
                    return true;

                if (m_Nodes != null)
                {
                    for (int i = 0; i < m_Nodes.Length; i++)
                    {
                        QuadTreeNode node = m_Nodes[i];
                        if (leaf.CrashRect(node.m_Rect))
                        {
                            return node.RemoveLeaf(leaf, isPoint);
                        }
                    }
                }

                return false;
            }
            
            bool result = false;
            // A non-point leaf may sit in several children, so every matching child is searched,
            // and the result is true if any removal succeeded.
            if (m_Leafs_lp.Remove(key))
                result = true;

            if (m_Nodes != null)
            {
                for (int i = 0; i < m_Nodes.Length; i++)
                {
                    QuadTreeNode node = m_Nodes[i];
                    if (leaf.CrashRect(node.m_Rect))
                    {
                        if (node.RemoveLeaf(leaf, isPoint))
                        {
                            result = true;
                        }
                    }
                }
            }

            return result;
        }

        public void QueryRange(Rect rect,ref Dictionary<int,QuadTreeLeaf> result )
        {
            if (result == null)
                result = new Dictionary<int, QuadTreeLeaf>();

            foreach (int key in m_Leafs_lp.Keys)
            {
                // TryAdd keeps the first leaf found for a key, so a non-point leaf stored in
                // several children appears only once.
                result.TryAdd(key,m_Leafs_lp[key]);
            }
            
            
            if (m_Nodes != null)
            {
                for (int i = 0; i < m_Nodes.Length; i++)
                {
                    QuadTreeNode node = m_Nodes[i];
                    // Children are visited only when Crash reports overlap with rect; the node
                    // where a query starts is always scanned.
                    if (node.m_Rect.Crash(rect))
                    {
                        node.QueryRange(rect, ref result);
                    }
                }
            }

        }
        public void QueryRangeEx(Rect rect,ref Dictionary<int,QuadTreeLeaf> result )
        {
            if (result == null)
                result = new Dictionary<int, QuadTreeLeaf>();
            
            foreach (QuadTreeLeaf leaf in m_Leafs_lp.Values)
            {
                if (leaf.CrashRect(rect))
                {
                    result.TryAdd(leaf.GetKey(),leaf);
                }
            }
            
            
            if (m_Nodes != null)
            {
                for (int i = 0; i < m_Nodes.Length; i++)
                {
                    QuadTreeNode node = m_Nodes[i];
                    if (node.m_Rect.Crash(rect))
                    {
                        node.QueryRangeEx(rect, ref result);
                    }
                }
            }

        }

        /// <summary>
        /// Example with parent Rect(0, 0, 100, 100): each child is 50 by 50, with corners at (-25,
        /// -25), (25, -25), (-25, 25) and (25, 25), because each corner is offset by a quarter of
        /// the parent's size from the parent's x and y.
        /// </summary>
        protected void CreateChild()
        {
            if (m_Nodes != null)
                return;
            
            m_Nodes = new QuadTreeNode[4];
            int childDepth = m_Depth + 1;
            float halfWidth = m_Rect.width * 0.5f;
            float halfHeight = m_Rect.height * 0.5f;

            float quarterWidth = halfWidth * 0.5f;
            float quarterHeight = halfHeight * 0.5f;
            m_Nodes[0] = new QuadTreeNode(new Rect(m_Rect.x - quarterWidth,m_Rect.y-quarterHeight,halfWidth,halfHeight),childDepth,m_Tree);
            m_Nodes[1] = new QuadTreeNode(new Rect(m_Rect.x + quarterWidth,m_Rect.y-quarterHeight,halfWidth,halfHeight),childDepth,m_Tree);
            m_Nodes[2] = new QuadTreeNode(new Rect(m_Rect.x - quarterWidth,m_Rect.y+quarterHeight,halfWidth,halfHeight),childDepth,m_Tree);
            m_Nodes[3] = new QuadTreeNode(new Rect(m_Rect.x+quarterWidth,m_Rect.y+quarterHeight,halfWidth,halfHeight),childDepth,m_Tree);
            
        }

        protected Rect m_Rect;
        
        protected QuadTree m_Tree;
        protected int m_Depth;

        protected Dictionary<int,QuadTreeLeaf> m_Leafs_lp;
        
        protected QuadTreeNode[] m_Nodes;
    }
}
