/*
 * Hands out chunk indices for showcases. GetChunk reuses the first free slot or appends a new one,
 * marks it used, and returns a position with y and z from m_chunkPos and x equal to index times
 * -m_chunkSize. For example, index 2 with size 200 gives (-400, -200, -200), and index 0 gets x =
 * 0. ClearChunk frees a slot for reuse.
 */
using System.Collections.Generic;
using UnityEngine;
using Common;

namespace VELNOZO
{
    public class VELNOZO3DShowCaseManager : SharedSingletonBehaviour<VELNOZO3DShowCaseManager>
    {
        public int m_chunkSize = 200;
        public Vector3 m_chunkPos = new Vector3(-10 * 20, -10 * 20, -10 * 20);
        public List<bool> m_usedChucks = new List<bool>();

        public void ClearChunk(int index)
        {
            m_usedChucks[index] = false;
        }

        public int GetChunk(out Vector3 pos)
        {
            int index = 0;
            pos = m_chunkPos;
            for (int i = 0; i < m_usedChucks.Count; i++)
            {
                if (!m_usedChucks[i])
                {
                    index = i;
                    pos.x = index * -m_chunkSize;
                    m_usedChucks[i] = true;
                    return index;
                }
            }
            m_usedChucks.Add(true);
            index = m_usedChucks.Count - 1;
            pos.x = index * -m_chunkSize;
            return index;
        }
    }

}
