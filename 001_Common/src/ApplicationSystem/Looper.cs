/*
 * Forwards Unity lifecycle callbacks from one component to a list of ILoopAble objects, calling
 * them in the order they were added. Create attaches the component to the ManagerRoot object.
 * Objects added before Start receive OnStart; objects added later receive only the callbacks that
 * come after.
 */
using System.Collections.Generic;
using Common;
using UnityEngine;

namespace ApplicationSystem
{
    public class Looper : MonoBehaviour
    {
        private List<ILoopAble> m_LoopAbles = new List<ILoopAble>();

        private void Start()
        {
            for (int i = 0; i < m_LoopAbles.Count; i++)
            {
                m_LoopAbles[i].OnStart();
            }
        }

        public void Update()
        {
            for (int i = 0; i < m_LoopAbles.Count; i++)
            {
                m_LoopAbles[i].OnUpdate();
            }
        }

        public void LateUpdate()
        {
            for (int i = 0; i < m_LoopAbles.Count; i++)
            {
                m_LoopAbles[i].OnLateUpdate();
            }
        }

        public void FixedUpdate()
        {
            for (int i = 0; i < m_LoopAbles.Count; i++)
            {
                m_LoopAbles[i].OnFixedUpdate();
            }
        }

        public void OnDestroy()
        {
            for (int i = 0; i < m_LoopAbles.Count; i++)
            {
                m_LoopAbles[i].OnDestroy();
            }
        }

        public void AddLoopAble(ILoopAble a)
        {
            // There is no duplicate check, so an object added twice receives every callback twice.
            m_LoopAbles.Add(a);
        }

        public static Looper Create()
        {
            return ManagerRoot.GetRoot().gameObject.AddComponent<Looper>();
        }

    }
}
