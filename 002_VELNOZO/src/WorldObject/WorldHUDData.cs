/*
 * Tracks one HUD element for a world object: its setting, the widget host, the created
 * WorldHUDWidget, the attach handle and the flip flag. DoSetting and SetWidget are needed before
 * CreateObject, because creation reads Setting and does nothing without a host. The positioning,
 * visibility, pivot and flip methods leave the widget alone until one exists. DisposeObject
 * destroys the widget and clears the setting and host, after which the object can be set up again.
 */
using UnityEngine;
using DIContainerLogic;
using CSResource;
using VELNOZO;
using Newtonsoft.Json;

namespace WorldObject
{
    public class WorldHUDData
    {
        public string Attach { get; private set; }       //being attached with HUD
        private VELNOZOWidgetBase Atpr;
        public bool Creating { get; private set; }
        public bool Destorying { get; private set; }
        public WorldHUDSetting Setting { get; private set; }
        public WorldHUDWidget HUD { get; private set; }
        public bool FlipX { get; private set; } = false;

        /// <summary>
        /// is resource available ?
        /// </summary>
        public bool IsAvailable
        {
            get
            {
                return Setting != null;
            }
        }

        /// <summary>
        /// has been created UI ?
        /// </summary>
        public bool HasObject
        {
            get
            {
                return HUD != null;
            }
        }

        /// <summary>
        /// Only the sprite of an existing widget is refreshed here; the other setting values take
        /// effect where they are read later.
        /// </summary>
        public void DoSetting(WorldHUDSetting hudSetting)
        {
            Setting = hudSetting;
            if (HasObject)
            {
                HUD.SetSprite(hudSetting.sprite);
            }
        }

        //UI Methods
        public bool CreateObject(string handle, Vector3 position, float p)
        {
            Attach = handle;
            return CreateObject(position, p);
        }


        public void DisposeObject()
        {
            Setting = null;
            if (HUD != null)
            {
                HUD.HardDestory();
                HUD = null;
            }
            Atpr = null;
        }

        /// <summary>
        /// The HUD is visible only while LOD is strictly below Setting.distance: with distance 30,
        /// LOD 29.9 shows it and LOD 30 hides it.
        /// </summary>
        public  void ChangeLOD(float LOD)
        {
            if (HasObject)
            {
                HUD.SetVisiable(LOD < Setting.distance);
            }
        }

        public void SetPosition(Vector3 position)
        {
            if (HasObject)
            {
                HUD.transform.localPosition = position;
            }
        }

        public float GetPivot()
        {
            if (HasObject)
            {
                return HUD.GetPivot();
            }
            return 0f;
        }

        /// <summary>
        /// The flag is kept even when no widget exists, so that a later CreateObject passes it on.
        /// </summary>
        public void SetFlipX(bool x)
        {
            FlipX = x;
            if (HasObject)
            {
                HUD.SetFlipX(x);
            }
        }

        public void SetWidget(VELNOZOWidgetBase widget)
        {
            Atpr = widget;
        }

        public string GetHandle()
        {
            return Attach;
        }

        /// <summary>
        /// Creating is true only for the span of this call. The pivot factor is scaled by
        /// Setting.pivot (p = 2 with pivot 0.5 gives 1). The result is HasObject, so a widget from
        /// an earlier call still counts when no host is set.
        /// </summary>
        private bool CreateObject(Vector3 position, float p)
        {
            if (Atpr != null)
            {
                Creating = true;
                // The host returns a world-space object only when isWorldHUD is true, so the flag
                // is passed as is.
                GameObject HUDObject = Atpr.GetWidget(Setting.isWorldHUD);
                if (HUDObject != null)
                {
                    HUD = HUDObject.AddComponent<WorldHUDWidget>();
                    HUD.ObjData = this;
                    p *= Setting.pivot;
                    if (Setting.isWorldHUD == true)
                    {
                        HUD.InitWorldSprite(p, Setting, FlipX);
                    }
                    else
                    {
                        HUD.InitAttachSprite(ref position, p, Setting, FlipX);
                    }
                }
                Creating = false;
            }
            return HasObject;
        }
    }
}
