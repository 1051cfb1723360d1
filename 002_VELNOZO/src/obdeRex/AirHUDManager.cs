/*
 * Keeps HUD widgets cloned from a pool and binds them to entities. BindHUDRoot must run first; it
 * stores the root widget, its RectTransform and the CloneGameObjectPool on the chosen child.
 * InitHUDConfig sets up the AirHUD on a clone item and records it by GUID. SetBindEntity then
 * links that HUD and an entity in both directions, and RemoveHUD unlinks, recycles and forgets it.
 */
using Common;
using GameLogic;
using System.Collections.Generic;
using UnityEngine;


namespace obdeRex
{
    public class AirHUDManager : SharedSingletonBehaviour<AirHUDManager>
    {
        protected CloneGameObjectPool m_HudPool;
        protected VELNOZO.VELNOZOWidgetBase m_RootWidgetBase;
        protected RectTransform m_RootRectTransform;
        /// <summary>
        /// Keyed by HUD GUID; only HUDs that went through InitHUDConfig or AddHUDDict can be found
        /// here.
        /// </summary>
        protected Dictionary<int, AirHUD> m_AirHUDDict = new Dictionary<int, AirHUD>();

        protected override void Awake()
        {
            base.Awake();
        }

        public static AirHUDManager GetInstance()
        {
            return AirHUDManager.Instance;
        }

        public void BindHUDRoot(VELNOZO.VELNOZOWidgetBase widgetBase, int index)
        {
            m_RootWidgetBase = widgetBase;
            m_RootRectTransform = m_RootWidgetBase.GetComponent<RectTransform>();
            // index picks the child of the root widget that holds the clone pool.
            m_HudPool = widgetBase.GetChildTransform(index).GetComponent<CloneGameObjectPool>();
        }

        public GameObject GetCloneItem(int guid)
        {
            return m_HudPool.GetCloneItem(guid);
        }

        private AirHUD GetAirHUDComp(int guid)
        {
            // Reads the pool directly, unlike GetAirHUD, which only sees the dictionary; returns
            // null when there is no clone item.
            var cloneItem = GetCloneItem(guid);
            if (cloneItem != null)
            {
                return cloneItem.GetComponent<AirHUD>();
            }
            return null;
        }

        private AirHUD GetAirHUD(int guid)
        {
            AirHUD airHUD;
            m_AirHUDDict.TryGetValue(guid, out airHUD);
            return airHUD;
        }

        public void InitHUDConfig(int guid,float pivot, Vector2 offset, Vector3 super)
        {
            // Nothing is stored when the clone item is missing or has no AirHUD component.
            var airHUD = GetAirHUDComp(guid);
            if (airHUD != null)
            {
                airHUD.InitHUD(guid, pivot, offset, super, m_RootRectTransform);
                AddHUDDict(airHUD);
            }
        }

        public void SetBindEntity(int guid, int handle)
        {
            // No null checks: the guid must already be in the dictionary and the handle must
            // resolve.
            var airHUD = GetAirHUD(guid);
            BaseEntity entity = AirEntityManager.GetEntity(handle);
            entity.SetHUD(airHUD);
            airHUD.BindEntity(entity);
        }

        public void RemoveHUD(int guid)
        {
            AirHUD airHUD = GetAirHUD(guid);
            if (airHUD != null)
            {
                // The HUD may not be bound to an entity; the dictionary entry is removed whether
                // or not a HUD was found.
                var bindEntity = airHUD.GetBindEntity();
                if (bindEntity != null)
                {
                    bindEntity.SetHUD(null);
                }
                airHUD.RecycleSelf();
            }
            RemoveHUDDict(guid);
        }

        public void RemoveHUDItem(int guid)
        {
            // Deletes only the pool child; the dictionary entry and any entity link stay.
            m_HudPool.DeleteChildItem(guid);
        }

        public void AddHUDDict(AirHUD hud)
        {
            // A duplicate GUID is ignored, so the first HUD stays registered.
            if (!m_AirHUDDict.ContainsKey(hud.GUID))
            {
                m_AirHUDDict.Add(hud.GUID, hud);
            }
        }

        public void RemoveHUDDict(int guid)
        {
            m_AirHUDDict.Remove(guid);
        }
    }
}
