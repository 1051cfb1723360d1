/*
 * Spawns a second actor through the PVDragonActor on this GameObject and moves it along the paths
 * transforms, then fades it to transparent and succeeds. With mountID below zero the task walks
 * the path itself: FetchNextNode picks the next segment and its duration, and MoveToNextNode lerps
 * along that segment each frame. With mountID zero or above, OnStart sets m_MoveTime to -1 so that
 * the first OnUpdate hands the whole path to a DOTween tween, and later updates only count time
 * until the tween has run plus 0.2 seconds. SetFlipX gets true whenever the target lies at a
 * greater x than the source.
 */
using System.Collections.Generic;
using UnityEngine;
using Common;

namespace BehaviorDesigner.Runtime.Tasks
{
    public class PVCreateActor : Action
    {
        public int mountID = -1;
        public List<int> comps = new List<int>();
        public int modelID;
        public string AnimName;
        public int repeatTime = -1;
        public int soritingOrder;
        public float speed;
        public float fadeTime;

        //移动的path
        public List<Transform> paths = new List<Transform>();
        Vector3 m_SrcPosition = Vector3.zero;
        Vector3 m_DstPosition = Vector3.zero;
        protected DragonBonesHelper.PVDragonActor m_Actor;
        private DragonBonesHelper.PVDragonActor m_CreateActor;
        /// <summary>
        /// Index of the current destination node in paths; walking stops once it reaches
        /// paths.Count.
        /// </summary>
        private int m_WalkNodeCount;
        /// <summary>
        /// Seconds spent on the current segment; in mount mode, -1 means the tween has not been
        /// built yet.
        /// </summary>
        private float m_MoveTime;
        /// <summary>
        /// Duration of the current segment (distance / speed), or in mount mode the whole tween
        /// time plus 0.2 seconds.
        /// </summary>
        private float m_MoveNextNodeTime;
        public override void OnAwake()
        {
            m_Actor = gameObject.GetComponent<DragonBonesHelper.PVDragonActor>();
            m_WalkNodeCount = 0;
            m_MoveTime = 0;
            m_MoveNextNodeTime = 0;
        }
        public override void OnStart()
        {
            if (m_Actor != null)
            {
                m_CreateActor = m_Actor.CreateActor(modelID, comps, AnimName, repeatTime, mountID, "ITBuilding", 0);
                m_CreateActor.SetSortingOrder(soritingOrder);
                if (paths.Count > 0)
                {
                    m_SrcPosition = paths[0].transform.position;
                    m_CreateActor.transform.position = paths[0].transform.position;
                    if (mountID < 0)
                    {
                        m_WalkNodeCount = 0;
                        FetchNextNode();
                    }
                    else
                    {
                        // -1 defers building the tween to the first OnUpdate.
                        m_MoveTime = -1;
                        m_SrcPosition = paths[0].position;
                        m_DstPosition = paths[paths.Count - 1].position;
                        m_CreateActor.SetFlipX(m_DstPosition.x > m_SrcPosition.x);
                    }
                }
            }
        }

        /// <summary>
        /// Advances one segment: the node at the old index becomes the source and the next node
        /// becomes the destination. For nodes (0,0,0), (4,0,0), (4,3,0) at speed 2, the first call
        /// gives 2 s and the second 1.5 s. The third call moves the index to 3, keeps the old
        /// destination and gets 0 s, after which OnUpdate fades the actor.
        /// </summary>
        void FetchNextNode()
        {
            if (m_WalkNodeCount < paths.Count)
            {
                m_SrcPosition = paths[m_WalkNodeCount].transform.position;
            }
            m_WalkNodeCount++;
            m_MoveTime = 0;
            if (m_WalkNodeCount < paths.Count)
            {
                m_DstPosition = paths[m_WalkNodeCount].transform.position;
            }
            m_CreateActor.SetFlipX(m_DstPosition.x > m_SrcPosition.x);
            m_MoveNextNodeTime = Vector3.Distance(m_DstPosition, m_SrcPosition) / speed;
        }

        /// <summary>
        /// Returns true once the segment time has run out, after placing the actor exactly on the
        /// destination.
        /// </summary>
        bool MoveToNextNode()
        {
            m_MoveTime += Time.deltaTime;
            if (m_MoveTime < m_MoveNextNodeTime)
            {
                m_CreateActor.transform.position = Vector3.Lerp(m_SrcPosition, m_DstPosition, m_MoveTime / m_MoveNextNodeTime);
            }
            else
            {
                m_CreateActor.transform.position = m_DstPosition;
                return true;
            }
            return false;
        }

        public override TaskStatus OnUpdate()
        {
            if (mountID < 0)
            {
                if (m_WalkNodeCount < paths.Count)
                {
                    if (MoveToNextNode())
                    {
                        FetchNextNode();
                    }
                    return TaskStatus.Running;
                }
                else
                {
                    // Reached when every node has been visited, or on the first update when paths
                    // is empty.
                    m_CreateActor.FadeToColor(new Color(1f, 1f, 1f, 0f), fadeTime);
                    return TaskStatus.Success;
                }
            }
            else
            {
                if (m_MoveTime < 0)
                {
                    //动态添加path
                    List<Vector3> allPaths = new List<Vector3>();
                    float length = 0;
                    allPaths.Add(paths[0].position);
                    // Sums the segment lengths: for the three nodes above, 4 + 3 = 7 units, so at
                    // speed 2 the tween runs 3.5 s and the task waits 3.7 s before fading.
                    for (int i = 1; i < paths.Count; i++)
                    {
                        allPaths.Add(paths[i].position);
                        float oneLength = Vector3.Distance(allPaths[i - 1], allPaths[i]);
                        length += oneLength;
                    }

                    DoTweenHelper.DOPath(m_CreateActor.transform, allPaths.ToArray(), length / speed, DG.Tweening.PathType.Linear);

                    m_MoveTime = 0;
                    m_MoveNextNodeTime = length / speed + 0.2f; //多等0.2秒
                    return TaskStatus.Running;
                }
                else
                {
                    m_MoveTime += Time.deltaTime;
                    if (m_MoveTime >= m_MoveNextNodeTime)
                    {
                        m_CreateActor.FadeToColor(new Color(1f, 1f, 1f, 0f), fadeTime);
                        return TaskStatus.Success;
                    }
                }
                return TaskStatus.Running;
            }
        }

        public override void OnEnd()
        {
        }
    }
}
