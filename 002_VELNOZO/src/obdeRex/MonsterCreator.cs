/*
 * Counts elapsed frame time in LateUpdate and restarts the count at zero each time it reaches
 * m_CreaterInterVal.
 */
using System.Collections.Generic;
using UnityEngine;

namespace obdeRex
{
    public class MonsterCreator : MonoBehaviour
    {
        public int m_Max = 1000;
        public int m_CreaterCount = 10;
        public float m_CreaterInterVal = 1.0f;
        public Dictionary<int, List<MonsterEntity>> m_Monster = new Dictionary<int, List<MonsterEntity>>();

        protected float m_lastTime = 0;

        void Awake()
        {
        }

        public void LateUpdate()
        {
            m_lastTime += Time.deltaTime;
            if (m_lastTime >= m_CreaterInterVal)
            {
                // Resetting to 0 drops any excess: with an interval of 1.0, a frame ending at 1.03
                // starts the next cycle at 0, not 0.03.
                m_lastTime = 0;
            }
        }

        public void TryCreater()
        {
        }
    }
}
