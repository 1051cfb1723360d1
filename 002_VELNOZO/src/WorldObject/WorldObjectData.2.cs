/*
 * Represents one world-map object and keeps its model, HUD and symbol parts in step with its key
 * and position. Setting has to give each part its setting before CreateObject or CreateSymbol can
 * build anything, and a null setting leaves that part unavailable. Each position change moves the
 * model and then places the HUD at the model's top. When no model is shown, the HUD falls back to
 * the plain position. Symbol creation and disposal report to Lua callbacks fetched from the
 * WorldObjectManager, and most other methods forward straight to the model.
 */
using System;
using Common;
using VELNOZO;
using LuaInterface;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace WorldObject
{
    [Serializable]
    public class WorldObjectData
    {
        public string Key { get; protected set; }

        public Vector3 Position { get; protected set; }
        public LuaTable LuaData { get; protected set; }
        public WorldHUDData HUD { get; protected set; }
        public WorldModelData Model { get; protected set; }
        public WorldSymbolData Symbol { get; protected set; }
        public bool Moving { get; protected set; }
        public bool CanClick { get; protected set; }

        public WorldObjectData(string key, Vector3 pos, bool click = true)
        {
            Key = key;
            CanClick = click;
            HUD = new WorldHUDData();
            Model = new WorldModelData();
            Symbol = new WorldSymbolData();
            Moving = false;
            SetPosition(pos);
        }
        
        public void BindLuaData(LuaTable data)
        {
            LuaData = data;
        }

        public void Setting(WorldModelSetting ms = null, WorldHUDSetting hs = null, WorldSymbolSetting ss = null)
        {
            Model.DoSetting(ms);
            HUD.DoSetting(hs);
            Symbol.DoSetting(ss);
        }
        
        /// <summary>
        /// Skips values equal to the current position under Unity's approximate Vector3 equality. A
        /// NaN or infinite component is logged once, and the position is still applied.
        /// </summary>
        public void SetPosition(Vector3 pos)
        {
            if (Position != pos)
            {
                for (int i = 0; i < 3; i++)
                {
                    var p = pos[i];
                    if (float.IsInfinity(p) || float.IsNaN(p))
                    {
                        Debug.LogErrorFormat("!!无效的大世界单位位置设置：{0} - {1}", Key, pos);
                        break;
                    }
                }

                Position = pos;
                Model.SetPosition(pos);
                HUD.SetPosition(Model.GetModelTop(HUD.GetPivot(), Position));
            }
        }

        /// <summary>
        /// Pulls Position from the model's transform instead of pushing it there, then re-aims the
        /// model at the camera and moves the HUD to match.
        /// </summary>
        public void UpdatePositionByModel()
        {
            if (Model.HasObject)
            {
                Position = Model.Model.transform.position;
                Model.LookAtCamera();
                HUD.SetPosition(Model.GetModelTop(HUD.GetPivot(), Position));
            }
        }

        /// <summary>
        /// The model is built first so the HUD can be placed at its top. If the model is hidden at
        /// this height, the HUD uses the plain position.
        /// </summary>
        public void CreateObject(float cHeight)
        {
            // 强制创建Model
            Model.CreateObject(Key, Position, cHeight);
            HUD.CreateObject(Key, Model.GetModelTop(HUD.GetPivot(), Position), cHeight);
        }

        /// <summary>
        /// The Lua callback runs only when a symbol was actually created, not when one already
        /// existed or no setting was given.
        /// </summary>
        public void CreateSymbol()
        {
            if (Symbol.CreateObject(Key, Position))
            {
                var func = Common.SharedSingletonBehaviour<WorldObjectManager>.Instance.TryGetLuaFunction(WorldLuaCallbackEnum.ON_SYMBOL_CREATE);
                func?.Call(this);
            }
        }

        /// <summary>
        /// Effects and the mount are cleared while the model still exists. Afterwards HasObject is
        /// false, so actor effects and unmounting would be skipped.
        /// </summary>
        public void DisposeObject()
        {
            Model.StopAllEffect();
            Model.UnMount();
            Model.DisposeObject();
            HUD.DisposeObject();
        }

        public void DisposeSymbol()
        {
            if (Symbol.DisposeObject())
            {
                var func = Common.SharedSingletonBehaviour<WorldObjectManager>.Instance.TryGetLuaFunction(WorldLuaCallbackEnum.ON_SYMBOL_DESTORY);
                func?.Call(this);
            }
        }

        /// <summary>
        /// The HUD is moved before its own LOD change, using the model top that matches the new
        /// model visibility.
        /// </summary>
        public void ChangeLOD(float cHeight)
        {
            Model.ChangeLOD(cHeight);
            HUD.SetPosition(Model.GetModelTop(HUD.GetPivot(), Position));
            HUD.ChangeLOD(cHeight);
        }

        public void SetAnimation(int nStateID, float speed = 1.0f, UnityAction<int> action = null)
        {
            Model.SetAnimation(nStateID, speed, action);
        }

        public void StopAnimation(int nStateID, float progress)
        {
            Model.StopAnimation(nStateID, progress);
        }

        public void SetFlipX(bool flip)
        {
            Model.SetFlipX(flip);
            HUD.SetFlipX(flip);
        }

        public void SetRotation(Vector3 rotaion)
        {
            Model.SetRotation(rotaion);
        }

        /// <summary>
        /// The old model is disposed, which also clears its flip and animation state, and a model
        /// is built from the new setting at the current position. A null setting leaves the object
        /// without a model, and the HUD falls back to the plain position.
        /// </summary>
        public void ChangeModelSettting(float cHeight, WorldModelSetting ms = null)
        {
            Model.DisposeObject();
            Model.DoSetting(ms);
            
            Model.CreateObject(Key, Position, cHeight);
            HUD.SetPosition(Model.GetModelTop(HUD.GetPivot(), Position));
        }

        public void SetMoving(bool moving)
        {
            Moving = moving;
        }

        /// <summary>
        /// A null or empty hang point plays a normal effect on the model. Otherwise the effect goes
        /// on that actor point and attach is ignored.
        /// </summary>
        public void PlayModelEffect(int effectID, Vector3 offset, Vector3 scale, string handPoint = null, bool attach = true)
        {
            if (string.IsNullOrEmpty(handPoint))
            {
                Model.PlayEffect(effectID, offset, scale, attach);
            }
            else
            {
                Model.PlayEffectOnEntity(effectID, handPoint, offset, scale);
            }
        }

        public void StopModelEffect(int effectID)
        {
            Model.StopEffect(effectID);
        }

        public void StopModelAllEffect()
        {
            Model.StopAllEffect();
        }
        
        public void HideModelAllEffect(bool show = false)
        {
            Model.HideAllEffect(show);
        }

        public void ChangeModelColor(Color color, float duration, System.Action callback = null)
        {
            Model.ChangeColor(color, duration, callback);
        }

        public void ChangeModelMount(int id, int[] slots, string hp, float scale, Vector3 offset, System.Action callback = null)
        {
            Model.SetMount(id, slots, hp, scale, offset, callback);
        }

        public void ChangeModelSlotIcon(string slotName, string iconName)
        {
            Model.SetSlotIcon(slotName, iconName);
        }

        public void ClearModelMount()
        {
            Model.UnMount();
        }

        public void ShowShadow(bool show)
        {
            Model.ShowShadow(show);
        }
        
        public void SetModelScale(float scale)
        {
            Model.SetModelScale(scale);
        }
        
        /// <summary>
        /// 设置Model动画冻结
        /// </summary>
        [APILevel(71, "2024.5.31-李明-添加单位冻结接口")]
        public void SetModelFreeze(bool freeze)
        {
            Model.SetFreeze(freeze);
        }
        
        /// <summary>
        /// 大世界单位获取Entity
        /// </summary>
        [APILevel(71, "2024.5.31-李明-添加获取Entity接口")]
        public EntitySystem.Entity GetModelEntity()
        {
            return Model.GetEntity();
        }
    }
}
