/*
 * Registers guide targets by id and bridges them to the guide's Lua script through
 * VELNOZOLuaFunction, calling the Lua functions named after LuaType members. Components add and
 * remove themselves here, and each real change is reported to Lua. Lua then drives the guide by
 * id: it masks a target, raises its sorting, routes clicks through NewBieUIBlocker, places
 * markers, or lifts entity and UI transforms through mEntityManager. NewBieUIBlocker sends clicks
 * back here, where they become onClick, onClickFinished or onClickBlock calls. Awake must run
 * before any Lua call, since it fetches the Lua function component and sets up the top canvas.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityGameFramework.Runtime;
using VELNOZO;
using Lua;
using Common;
using EntitySystem;

namespace Framework
{
    /// <summary>
    /// Guarantees that the GetComponent call in Awake finds the Lua function component.
    /// </summary>
    [RequireComponent(typeof(Lua.VELNOZOLuaFunction))]
    public class NewBieManager : SharedSingletonBehaviour<NewBieManager>
    {
        public VELNOZOWidgetBase WidgetBase;
        public NewBieGuideMask mNewBieGuideMask;
        public NewBieUIBlocker mEventBloker;
        public RectTransform mTopUIRoot;
        public string mEventBlokerSortLayer;
        public int mEventBlokerSortOrder;
        public NewBieTopEntityManager mEntityManager;
        protected VELNOZOLuaFunction mVELNOZOLuaFunction;
        /// <summary>
        /// One component per id; the first one registered wins, and later ones with the same id are
        /// ignored until it is removed.
        /// </summary>
        protected Dictionary<string, NewBieComponent> m_newBieComponents = new Dictionary<string, NewBieComponent>();
        /// <summary>
        /// Member names are passed through ToString as Lua function names, so renaming a member
        /// changes which Lua function is called.
        /// </summary>
        private enum LuaType
        {
            onClick,
            onClickBlock,
            onAddComponent,
            onRemoveComponent,
            onAwake,
            onClickFinished,
        }

        // 界面事件相关

        public void OnClickComponent(NewBieComponent cmp)
        {
            if (cmp != null)
                mVELNOZOLuaFunction.Call<string, string>(LuaType.onClick.ToString(), cmp.id, cmp.gameObject.name);
        }

        public void OnClickFinishComponent(string id)
        {
            mVELNOZOLuaFunction.Call<string>(LuaType.onClickFinished.ToString(), id);
        }

        public void OnClickBlock(Vector2 pos)
        {
            mVELNOZOLuaFunction.Call<Vector2>(LuaType.onClickBlock.ToString(), pos);
        }

        public void OnBindComponent(NewBieComponent cmp)
        {
            mVELNOZOLuaFunction.Call<string>(LuaType.onAddComponent.ToString(), cmp.id);
        }

        public void OnUnBindComponent(NewBieComponent cmp)
        {
            mVELNOZOLuaFunction.Call<string>(LuaType.onRemoveComponent.ToString(), cmp.id);
        }

        /// <summary>
        /// Empty ids and duplicates are ignored, and Lua hears onAddComponent only when an entry is
        /// actually inserted; for example, a second component with id "btn" is dropped silently.
        /// </summary>
        public void AddNewBieComponent(NewBieComponent cmp)
        {
            if (string.IsNullOrEmpty(cmp.id))
                return;
            if (m_newBieComponents.ContainsKey(cmp.id))
            {
                return;
            }
            m_newBieComponents.Add(cmp.id, cmp);
            OnBindComponent(cmp);
        }

        /// <summary>
        /// Before Lua is told, the target's raised sorting is reset and its exclusive click route
        /// in the blocker is dropped.
        /// </summary>
        public void RemoveNewBieComponent(NewBieComponent cmp)
        {
            if (string.IsNullOrEmpty(cmp.id))
                return;
            if (!m_newBieComponents.ContainsKey(cmp.id))
            {
                return;
            }
            m_newBieComponents.Remove(cmp.id);
            cmp.ResetSortingGroup();
            _RemoveClickAction(cmp);
            OnUnBindComponent(cmp);
        }

        public NewBieComponent GetNewBieComponent(string cmpid)
        {
            if (string.IsNullOrEmpty(cmpid))
                return null;
            NewBieComponent cmp;
            m_newBieComponents.TryGetValue(cmpid, out cmp);
            return cmp;
        }

        public bool HasNewBieComponent(string cmpid)
        {
            if (string.IsNullOrEmpty(cmpid))
                return false;
            return m_newBieComponents.ContainsKey(cmpid);
        }

        /// <summary>
        /// A registered component that is inactive in the hierarchy gives false.
        /// </summary>
        public bool HasNewBieActiveComponent(string cmpid)
        {
            if (string.IsNullOrEmpty(cmpid))
                return false;
            var cmp = GetNewBieComponent(cmpid);
            if (cmp != null && cmp.gameObject.activeInHierarchy)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Zero for an unknown id; sizeDelta equals the on-screen size only when the anchors
        /// coincide.
        /// </summary>
        public Vector2 GetMarkTargetSize(string cmpid)
        {
            var cmp = GetNewBieComponent(cmpid);
            if (cmp != null)
            {
                return cmp.gameObject.GetComponent<RectTransform>().sizeDelta;
            }
            return Vector2.zero;
        }

        public void EnableMask(bool flag)
        {
            if (flag)
            {
                mNewBieGuideMask.EnableMask();
            }
            else
            {
                mNewBieGuideMask.MaskDotweenEnd();
            }
        }

        public void RevertMask()
        {
            mNewBieGuideMask.RevertDoTween();
        }

        /// <summary>
        /// Empty and unknown ids both end the mask; otherwise the target is set, and the margins go
        /// to MaskDotweenStart with the delay last.
        /// </summary>
        public void StartMask(string cmpid, float delay, float left, float top, float right, float bottom)
        {
            if (string.IsNullOrEmpty(cmpid))
            {
                mNewBieGuideMask.MaskDotweenEnd();
                return;
            }
            var cmp = GetNewBieComponent(cmpid);
            // An unknown id ends the mask, as an empty id does.
            if (cmp == null)
            {
                mNewBieGuideMask.MaskDotweenEnd();
                return;
            }
            mNewBieGuideMask.Target = cmp.gameObject.GetComponent<RectTransform>();
            mNewBieGuideMask.MaskDotweenStart(left, top, right, bottom, delay);
        }

        /// <summary>
        /// Unlike StartMask, the margins go to SetTartget together with the target, and the tween
        /// then starts with its own delay and duration.
        /// </summary>
        public void StartMaskX(string cmpid, float delay, float duration, float left, float top, float right, float bottom)
        {
            if (string.IsNullOrEmpty(cmpid))
            {
                mNewBieGuideMask.MaskDotweenEnd();
                return;
            }
            var cmp = GetNewBieComponent(cmpid);
            if (cmp == null)
            {
                mNewBieGuideMask.MaskDotweenEnd();
                return;
            }
            var t = cmp.gameObject.GetComponent<RectTransform>();
            mNewBieGuideMask.SetTartget(t, left, top, right, bottom);
            mNewBieGuideMask.MaskDotweenStartX(delay, duration);
        }

        public void StartWorldPosMask(Vector3 pos0, Vector3 pos1, float delay)
        {
            mNewBieGuideMask.MaskDotweenStartWorldPos(pos0, pos1, delay);
        }

        /// <summary>
        /// An unknown id is logged as an error, then ignored through the null-conditional call.
        /// </summary>
        public void SetSortLayer(string cmpid, string sortName, int order)
        {
            var cmp = GetNewBieComponent(cmpid);
            if (cmp == null)
            {
                Debug.LogErrorFormat("没有找到组件：{0}", cmpid);
            }
            cmp?.SetSortingGroup(sortName, order);
        }

        public void ResetSortLayer(string cmpid)
        {
            var cmp = GetNewBieComponent(cmpid);
            cmp?.ResetSortingGroup();
        }

        /// <summary>
        /// Works only after AddClickAction for the same id, because the blocker's OnClick ignores
        /// objects it has no callback for.
        /// </summary>
        public void ClickTarget(string cmpid)
        {
            var cmp = GetNewBieComponent(cmpid);
            if (cmp != null)
            {
                mEventBloker.OnClick(cmp.Target);
            }
        }

        public void AddClickAction(string cmpid)
        {
            var cmp = GetNewBieComponent(cmpid);
            if (cmp != null)
            {
                _AddClickAction(cmp);
            }
        }

        /// <summary>
        /// The callback reports the click to Lua and returns the id, which the blocker uses for
        /// onClickFinished and its error logs.
        /// </summary>
        public void _AddClickAction(NewBieComponent cmp)
        {
            mEventBloker.AddExclusive(
                cmp.gameObject,
                () =>
                {
                    OnClickComponent(cmp);
                    return cmp.id;
                });
        }

        public void RemoveClickAction(string cmpid)
        {
            var cmp = GetNewBieComponent(cmpid);
            if (cmp != null)
            {
                _RemoveClickAction(cmp);
            }
        }

        public void _RemoveClickAction(NewBieComponent cmp)
        {
            mEventBloker.RemoveExclusive(cmp.gameObject);
        }

        public void DisableBloker()
        {
            mEventBloker.DisableSelf();
        }

        public void EnableBloker()
        {
            mEventBloker.EnableSelf();
        }

        /// <summary>
        /// Reached from the blocker when a click hit no exclusive target.
        /// </summary>
        public void ClickBloker(Vector2 pos)
        {
            OnClickBlock(pos);
        }

        public void SetMarkTarget(string cmpid, NewBieMarker marker, Transform showCamera, Transform targetCamera)
        {
            var cmp = GetNewBieComponent(cmpid);
            if (cmp != null)
            {
                marker.SetTarget(cmp.gameObject.GetComponent<RectTransform>(), showCamera, targetCamera);
            }
        }

        public void ResetNewbieTop()
        {
            mEntityManager?.Release();
        }

        /// <summary>
        /// Unknown guids return silently; the camera is the Camera component on cameraTrans.
        /// </summary>
        public void SetEntityTransformTop(int guid, Transform cameraTrans)
        {
            Entity entity;
            Entity.GetObject(guid, out entity);
            
            if (entity == null)
                return;
            Camera camera = cameraTrans.gameObject.GetComponent<Camera>();
            mEntityManager?.AddTransform(entity.transform, camera);
        }

        public void ResetEntityTransformTop(int guid)
        {
            Entity entity;
            Entity.GetObject(guid, out entity);
            if (entity == null)
                return;
            mEntityManager?.RemoveTransform(entity.transform);
        }

        public void SetUITransformTopWithCamera(string cmpid, Transform cameraTrans)
        {
            NewBieComponent cmp = GetNewBieComponent(cmpid);
            if (cmp == null)
                return;

            Camera camera = cameraTrans.gameObject.GetComponent<Camera>();
            mEntityManager?.AddTransform(cmp.transform, camera);
        }

        public void SetUITransformTop(string cmpid)
        {
            NewBieComponent cmp = GetNewBieComponent(cmpid);
            if (cmp == null)
                return;

            // Uses the shared UI camera instead of a caller-supplied one.
            Camera camera = VELNOZOManager.Instance.UICamera;
            mEntityManager?.AddTransform(cmp.transform, camera);
        }

        public void ResetUITransformTop(string cmpid)
        {
            NewBieComponent cmp = GetNewBieComponent(cmpid);
            if (cmp == null)
                return;

            mEntityManager?.RemoveTransform(cmp.transform);
        }

        /// <summary>
        /// No-op until Awake has fetched the Lua function component.
        /// </summary>
        public void CallLuaFunction(string args)
        {
            if (mVELNOZOLuaFunction == null)
                return;
            mVELNOZOLuaFunction.CallLuaFunction(args);
        }

        /// <summary>
        /// After base setup, caches the Lua function and calls Lua's onAwake. It then puts the
        /// mTopUIRoot canvas, which must have a Canvas component, on the blocker's configured
        /// sorting layer and order.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();
            mVELNOZOLuaFunction = gameObject.GetComponent<VELNOZOLuaFunction>();
            mVELNOZOLuaFunction.CallLuaFunction(LuaType.onAwake.ToString());
            var canvas = mTopUIRoot.gameObject.GetComponent<Canvas>();
            canvas.sortingLayerName = mEventBlokerSortLayer;
            canvas.sortingOrder = mEventBlokerSortOrder;
        }

    }
}
