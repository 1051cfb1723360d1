/*
 * Extension helpers that attach pooled GBehaviours either to another GBehaviour or directly to a
 * GameObject. Also holds debug-only checks that a type ID matches the Type registered for it.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Diagnostics;

namespace Common
{
    public static class GBehaviourUtils
    {
        /// <summary>
        /// The new behaviour shares self's GameObject and goes into self's child list, so recycling
        /// self also recycles it.
        /// </summary>
        public static T AddGBehaviour<T>(this GBehaviour self,GBehaviourTypeID typeID) where T:GBehaviour,new ()
        {
            if (self.m_Components == null)
            {
                self.m_Components = new List<GBehaviour>();
            }
            var comp = Singleton<GBehaviourPool>.Instance().Get<T>(typeID);
            comp.SetGameObject(self.gameObject);
            self.m_Components.Add(comp);

            return comp;
        }

        public static T GetGBehaviour<T>(this GBehaviour self, GBehaviourTypeID typeID) where T : GBehaviour
        {
            return self.GetGBehaviour<T>((int) typeID);
        }

        /// <summary>
        /// Returns the first child with this typeID and adds one only when none is found. A child
        /// with that ID but a different class reads as null, so a second child is added.
        /// </summary>
        public static T GetOrAddGBehaviour<T>(this GBehaviour self, GBehaviourTypeID typeID) where T : GBehaviour,new()
        {
            if (self.m_Components == null)
            {
                return AddGBehaviour<T>(self, typeID);
            }
            var gbehaviour = GetGBehaviour<T>(self, typeID);
            if (gbehaviour == null)
            {
                gbehaviour = AddGBehaviour<T>(self, typeID);
            }
            return gbehaviour;
        }

        /// <summary>
        /// The result is recorded only in GBehaviour's shared map, not in any child list; returning
        /// it to GBehaviourPool is left to the caller.
        /// </summary>
        public static T AddGBehaviour<T>(this GameObject gameObject, GBehaviourTypeID typeID) where T : GBehaviour, new()
        {
            var comp = Singleton<GBehaviourPool>.Instance().Get<T>(typeID);
            comp.SetGameObject(gameObject);

            return comp;
        }

        public static GBehaviourTypeID GetTypeID(this GBehaviour self)
        {
            return (GBehaviourTypeID)self.typeID;
        }

        private static readonly Dictionary<GBehaviourTypeID, Type> s_TypeMap = new Dictionary<GBehaviourTypeID, Type>();

        /// <summary>
        /// Because of the Conditional attribute, calls are left out unless DEBUG is defined. When
        /// they do run, it throws NotSupportedException if the ID was never registered or was
        /// registered with another Type.
        /// </summary>
        [Conditional("DEBUG")]
        public static void TypeCheck(GBehaviourTypeID typeID, Type type)
        {
            bool isOk = false;

            Type chk;

            if (s_TypeMap.TryGetValue(typeID, out chk))
            {
                isOk = chk == type;
            }

            if (!isOk)
            {
                throw new NotSupportedException(string.Format("TypeCheck typeID and Type missmatch {0} {1}",typeID,type));
            }
        }


        [Conditional("DEBUG")]
        public static void TypeCheck(this GBehaviour self)
        {
        }

        [Conditional("DEBUG")]
        public static void RegisterTypeCheck(GBehaviourTypeID typeID, Type type)
        {
            // A later registration for the same ID replaces the earlier one.
            s_TypeMap[typeID] = type;
        }

    }
}
