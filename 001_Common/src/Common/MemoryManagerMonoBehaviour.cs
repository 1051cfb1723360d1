/*
 * Defers IRef releases. DelayRelease queues an object with a due time on the unscaled clock, and
 * each LateUpdate releases at most one entry whose time has passed. The singleton component is
 * added lazily to ManagerRoot's root GameObject the first time Instance is read. When the
 * component is destroyed, every pending entry is released at once regardless of its due time.
 */
using System.Collections.Generic;
using UnityEngine;
using Common;

namespace Common
{
    public class MemoryManagerMonoBehaviour : MonoBehaviour
    {
        readonly List<DelayReleaseStruct> _managedObjectArray = new List<DelayReleaseStruct>();
        public bool _dirty = false;
        readonly bool _clearing = false;

        public struct DelayReleaseStruct
        {
            /// <summary>
            /// Absolute due time: Time.unscaledTime when queued plus the delay, so slowing
            /// timeScale does not hold releases back.
            /// </summary>
            readonly float _release_timedue;
            IRef _object;
            public DelayReleaseStruct(IRef _obj, float _delay)
            {
                _release_timedue = Time.unscaledTime + _delay;
                _object = _obj;
            }
            public void Release()
            {
                _object.Release();
                _object = null;
            }
            /// <summary>
            /// Releases the object itself once due, so the caller only has to drop the entry. A
            /// false result leaves the object untouched.
            /// </summary>
            public bool IsReleased()
            {
                if (_release_timedue <= Time.unscaledTime)
                {
                    _object.Release();
                    _object = null;
                    return true;
                }
                return false;
            }
        }
        static MemoryManagerMonoBehaviour m_Instance;

        public static MemoryManagerMonoBehaviour Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = ManagerRoot.GetRoot().gameObject.AddComponent<MemoryManagerMonoBehaviour>();
                }

                return m_Instance;
            }
        }

        void _MarkDirty()
        {
            _dirty = true;
        }

        void Awake()
        {
        }

        void OnDestroy()
        {
            ReleaseAll();
        }

        void LateUpdate()
        {
            CheckDelayRelease();
        }

        public static void MarkNeedGC()
        {
            Instance._MarkDirty();
        }

        /// <summary>
        /// Stops after the first removal, so the removal cannot skip the next index, and at most
        /// one object is freed per frame. For example, three entries all due at 5.1 are released on
        /// three successive LateUpdates from then on.
        /// </summary>
        public void CheckDelayRelease()
        {
            for (var i = 0; i < _managedObjectArray.Count; ++i)
            {
                var item = _managedObjectArray[i];
                if (item.IsReleased())
                {
                    _managedObjectArray.RemoveAt(i);
                    break;
                }
            }
        }

        /// <summary>
        /// Each call queues one more Release of obj. The default delay of 0.1 queued at
        /// unscaledTime 5.0 falls due at 5.1.
        /// </summary>
        public static void DelayRelease(IRef obj, float delaytime = 0.1f)
        {
            if (Instance._clearing)
            {
                Instance._managedObjectArray.Add(new DelayReleaseStruct(obj, delaytime));
                Debug.LogError("should not call auterelease when clearing the pool");
            }
            else
            {
                Instance._managedObjectArray.Add(new DelayReleaseStruct(obj, delaytime));
            }
        }

        public void ReleaseAll()
        {
            foreach (var item in _managedObjectArray)
            {
                item.Release();
            }
            _managedObjectArray.Clear();
        }
    }
}
