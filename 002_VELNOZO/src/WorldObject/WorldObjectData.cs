/*
 * Defines how world objects get their models and HUD overlays. WorldEntitySetting builds an entity
 * model through EntityManager from body, slot, layer, scale and simplified-model values.
 * WorldHUDData owns one HUD widget for its object: DoSetting supplies a WorldHUDSetting,
 * CreateObject asks WorldObjectManager for the widget (reusing one that exists) and places it,
 * ChangeLOD and SetPosition keep it shown, scaled and anchored as camera height and world position
 * change, and DisposeObject tears it down. WorldHUDWidget is the component on the HUD object, and
 * its GameObject name is the key passed to RemoveHUD and to the Lua flip callback.
 */
using VELNOZO;
using EntitySystem;
using UnityEngine;

namespace WorldObject
{
    /// <summary>
    /// small is handed to EntityManager when NewObj runs, so SetWorldEntityUseSmall only affects
    /// objects created afterwards.
    /// </summary>
    public class WorldEntitySetting : WorldModelSetting
    {
        public int body;
        public int[] slots;
        public string layer;
        public float scale;
        public bool small;


        public WorldEntitySetting(Vector2 r, float h, WorldModelSound m, int b, int[] c, string l, float s, Vector3 o, bool small = true)
            : base(r, h, m, o)
        {
            body = b;
            slots = c;
            layer = l;
            scale = s;
            this.small = small;
        }
        [APILevel(35, "2024-1-8 大世界Entity模型使用简化模型")]
        public void SetWorldEntityUseSmall(bool small)
        {
            this.small = small;
        }
        public override GameObject NewObj()
        {
            var res = EntityManager.Instance.AddEntity(body, slots, layer, scale, false, null, small);
            return res.gameObject;
        }
    }

    /// <summary>
    /// DoSetting must come before CreateObject; without a setting CreateObject returns false and
    /// nothing is built.
    /// </summary>
    public class WorldHUDData
    {
        public string Attach { get; protected set; }
        public bool Creating { get; protected set; }
        public bool Destorying { get; protected set; }
        public WorldHUDSetting Setting { get; protected set; }
        public WorldHUDWidget HUD { get; protected set; }//不要当作可以操作Transform的对象
        public bool FlipX { get; protected set; }
        public bool IsAvailable { get; protected set; }
        public bool HasObject { get; protected set; }

        public void DoSetting(WorldHUDSetting s)
        {
            Setting = s;
            IsAvailable = s != null;
        }

        /// <summary>
        /// Builds the widget only on the first call; later calls keep it and only update Attach,
        /// position and LOD. The widget is named after key, and that name is later passed to
        /// RemoveHUD and to the flip callback.
        /// </summary>
        public bool CreateObject(string key, Vector3 worldPos, float cHeight)
        {
            if (IsAvailable)
            {
                if (!HasObject)
                {
                    HUD = WorldObjectManager.Instance.CreateHUD(Setting.abName, Setting.assetName, key);
                    HUD.name = key;
                    HasObject = true;
                }
                Attach = key;
                SetPosition(worldPos);
                ChangeLOD(cHeight);
                return true;
            }
            else
            {
                return false;
            }
        }

        public void DisposeObject()
        {
            if (HasObject)
            {
                HUD.Dispose();
                // Dispose unregisters the HUD by its GameObject name first; then the object is
                // destroyed and the references cleared so a later CreateObject builds a fresh
                // widget.
                Object.Destroy(HUD.gameObject);
                HUD = null;
                HasObject = false;
            }
        }

        private void SetScale(float height)
        {
            HUD.rectTransform().localScale = Vector3.one * Setting.GetScale(height);
        }

        public void ChangeLOD(float cHeight)
        {
            if (IsAvailable && HasObject)
            {
                // Shows the widget only inside the setting's LOD range, calls SetActive only on a
                // change, and rescales only while visible.
                bool active = Setting.CheckLOD(cHeight);
                if (active != HUD.gameObject.activeSelf)
                {
                    HUD.gameObject.SetActive(active);
                }
                if (active)
                {
                    SetScale(cHeight);
                }
            }
        }

        public void SetPosition(Vector3 worldPos)
        {
            if (HasObject)
            {
                // super is a world-space offset added before projecting into HUD space; offset is
                // then added in anchored space by GetAnchoredPosition.
                Vector2 point = Setting.GetAnchoredPosition(worldPos + Setting.super);
                HUD.rectTransform().anchoredPosition = point;
            }
        }

        public float GetPivot()
        {
            if (IsAvailable)
            {
                return Setting.pivot;
            }
            return 0;
        }

        public void SetFlipX(bool flip)
        {
            // The flag is stored even without a widget, but the Lua flip callback runs only when
            // it changes while a widget exists.
            if (FlipX != flip)
            {
                FlipX = flip;
                if (HasObject)
                {
                    HUD.DoFlipX(FlipX);
                }
            }
        }
        public void SetWidget(VELNOZOWidgetBase widget)
        {
            if (HasObject)
            {
                HUD.SetWidget(widget);
            }
        }

        public string GetHandle()
        {
            if (IsAvailable)
            {
                return Setting.handle;
            }
            return null;
        }
    }

    /// <summary>
    /// HUD界面设置
    /// </summary>
    public class WorldHUDSetting : WorldLODSetting
    {
        public string handle;
        public string abName;
        public string assetName;
        public Vector2 rate;
        public Vector2 offset;
        public float pivot;
        public Vector3 super;

        public WorldHUDSetting(Vector2 range, string h, string ab, string a, Vector2 r, Vector2 o, float p, Vector3 s)
            : base(range)
        {
            handle = h;
            abName = ab;
            assetName = a;
            rate = r;
            offset = o;
            pivot = p;
            super = s;
        }

        /// <summary>
        /// Scale falls linearly with camera height: rate.x is the height at scale 1 and rate.y the
        /// drop per unit. With rate (10, 0.02) and height 30, scale is 1 - 20 × 0.02 = 0.6.
        /// </summary>
        public float GetScale(float height)
        {
            return 1 - (height - rate.x) * rate.y;
        }

        public Vector2 GetAnchoredPosition(Vector3 position)
        {
            return WorldObjectManager.Instance.GetHUDAnchoredPos(position) + offset;
        }

        /// <summary>
        /// HUD widgets are made by WorldHUDData through WorldObjectManager.CreateHUD, so this
        /// returns null.
        /// </summary>
        public override GameObject CreateObject()
        {
            return null;
        }
    }

    public class WorldHUDWidget : MonoBehaviour
    {
        public VELNOZOWidgetBase widget;
        public string Attach { get; protected set; }
        public bool HasWidget { get; protected set; }

        public void SetWidget(VELNOZOWidgetBase widget)
        {
            this.widget = widget;
            HasWidget = this.widget != null;
        }


        public void DoFlipX(bool flipX)
        {
            // The Lua handler is optional; when none is registered for ON_HUD_FLIP_X the flip is
            // passed on to nobody.
            var function = WorldObjectManager.Instance.TryGetLuaFunction(WorldLuaCallbackEnum.ON_HUD_FLIP_X);
            function?.Call(gameObject.name, widget, flipX);
        }

        /// <summary>
        /// Does not destroy the GameObject; WorldHUDData.DisposeObject does that right after
        /// calling this.
        /// </summary>
        public void Dispose()
        {
            WorldObjectManager.Instance.RemoveHUD(gameObject.name);
            widget = null;
            HasWidget = false;
        }
    }
}
