/*
 * Lets game logic drive scene entities through integer handles, which are the entity GUIDs
 * returned by the create methods and resolved with GetEntity. Most methods resolve a handle and
 * forward the call to the entity: parenting, deletion, Spine animation, movement, collider setup
 * and Z rotation. Other methods measure planar distances and angles, run 2D and 3D physics queries
 * that map hit colliders back to entity handles, pass camera calls to AirMapManager, and play
 * pooled effects. The singleton instance keeps the root transform, cached in Awake, that new
 * entities and the camera are parented under. It also holds one-slot callbacks for ray hits,
 * trigger events and delete completion, while a static event lets several listeners hear about
 * removals.
 */
using Common;
using GameCore;
using GameLogic;
using System.Linq;
using UnityEngine;

namespace obdeRex
{
    public class AirEntityManager : SharedSingletonBehaviour<AirEntityManager>, IGameStateListener
    {
        /// <summary>
        /// Set in Awake and cleared in OnDestroy; CreateEntity, CopyEntity and ResetCameraParent
        /// use it as the root parent, so those calls need the singleton to be awake.
        /// </summary>
        protected Transform ThisTransform;
        /// <summary>
        /// Each callback field holds a single delegate; its setter replaces rather than adds, so
        /// setting a second handler drops the first and setting null clears the slot.
        /// </summary>
        protected System.Action<int> m_RayHitAction = null;
        protected System.Action<int, int, int, int> m_OnColliderTriggerEnterAction = null;
        protected System.Action<int, int, int, int> m_OnColliderTriggerStayAction = null;
        protected System.Action<int, int, int, int> m_OnColliderTriggerExitAction = null;
        protected System.Action<int> m_OnDeleteAction = null;
        /// <summary>
        /// Empty implementations of the game-state listener callbacks.
        /// </summary>
        public void StartupApplication() { }
        public void EnterGameState() { }
        public void LeaveGameState() { }
        public void QuitApplication() { }
        protected override void Awake()
        {
            base.Awake();
            ThisTransform = transform;
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            ThisTransform = null;
        }

        /// <summary>
        /// No null check, so the entity must exist; staypPos true keeps its world position, false
        /// keeps its local values so it moves with the new parent.
        /// </summary>
        public static void SetParent(BaseEntity entity, Transform parent, bool staypPos)
        {
            entity.ThisTransform.SetParent(parent, staypPos);
        }
        /// <summary>
        /// Null-safe overload: a handle that resolves to nothing is ignored.
        /// </summary>
        public static void SetParent(int handle, Transform parent, bool staypPos)
        {
            var entity = GetEntity(handle);
            entity?.ThisTransform.SetParent(parent, staypPos);
        }

        /// <summary>
        /// Takes an entity of the given type from the pool, runs OnCreate with the position and
        /// visibility, and optionally puts it under the manager root with its world position kept;
        /// the GUID it returns is the handle used everywhere else.
        /// </summary>
        public static int CreateEntity(int entityType, float x, float y, float z, bool vis = true, bool setRoot = true)
        {
            BaseEntity entity = EntityPool.CreateEntity<BaseEntity>(entityType);
            entity.OnCreate(x, y, z, vis);
            if (setRoot)
            {
                SetParent(entity, SharedSingletonBehaviour<AirEntityManager>.Instance.ThisTransform, true);
            }
            return entity.GUID;
        }
        /// <summary>
        /// The parent handle must resolve, since there is no null check; reparenting with false
        /// keeps the child's local transform values, so they become relative to the parent.
        /// </summary>
        public static int CreateChildEntity(int handle, int entityType, float x, float y, float z, bool vis = true)
        {
            BaseEntity entity = EntityPool.CreateEntity<BaseEntity>(entityType);
            entity.OnCreate(x, y, z, vis, false);
            var parent = GetEntity(handle);
            var handleParent = parent.ThisTransform;
            SetParent(entity, handleParent, false);
            return entity.GUID;
        }

        /// <summary>
        /// 拷贝出一个实体
        /// </summary>
        /// <param name="handle">要拷贝的实体</param>
        /// <returns></returns>
        public static int CopyEntity(int handle, bool vis = true, bool setRoot = true)
        {
            // The copy gets the source's type and current world position, goes under the manager
            // root or else the source's own parent (world position kept both times), and takes the
            // source's assets last; the source handle must resolve.
            var entitySrc = GetEntity(handle);
            BaseEntity entity = EntityPool.CreateEntity<BaseEntity>(entitySrc.EntityType);
            Vector3 position = entitySrc.ThisTransform.position;
            entity.OnCreate(position.x, position.y, position.z, vis);
            if (setRoot)
            {
                SetParent(entity, SharedSingletonBehaviour<AirEntityManager>.Instance.ThisTransform, true);
            }
            else
            {
                SetParent(entity, entitySrc.ThisTransform.parent, true);
            }
            entity.CopyAsset(entitySrc);
            return entity.GUID;
        }

        public static void CopyEntityAsset(int handle, int handle2)
        {
            // Copies from the first handle's entity into the second's; both handles must resolve.
            var entitySrc = GetEntity(handle);
            var entity2 = GetEntity(handle2);
            entity2.CopyAsset(entitySrc);        
        }

        public static void DeleteEntity(int handle, float delay = 0.0f)
        {
            // An unknown handle is ignored; the delay is passed straight to DeleteSelf.
            var entity = GetEntity(handle);
            entity?.DeleteSelf(delay);
        }

        public static BaseEntity GetEntity(int handle)
        {
            // Every handle-based method goes through this lookup.
            return BaseEntity.GetObject(handle);
        }

        public static void ClearAllEntity()
        {
            BaseEntity.ClearAllEntity();
        }

        public void InvokeDeleteEntityFinish(int handle)
        {
            m_OnDeleteAction?.Invoke(handle);
        }

        public void SetDeleteEntityFinishAction(System.Action<int> action)
        {
            m_OnDeleteAction = action;
        }
        /// <summary>
        /// Like the other animation forwarders, does nothing for a handle that does not resolve.
        /// </summary>
        public static void RunSpineAnimator(int handle, int stateID, float speed = 1.0f, UnityEngine.Events.UnityAction<int> onStateFinish = null)
        {
            var entity = GetEntity(handle);
            entity?.RunSpineAnimator(stateID, speed, onStateFinish);
        }
        public static void RunSpineAnimatorState(int handle, int iStateID, float speed, int iLeaveStateID, int loopMode, UnityEngine.Events.UnityAction<int> onStateFinish)
        {
            var entity = GetEntity(handle);
            entity?.RunSpineAnimatorState(iStateID, speed, iLeaveStateID, loopMode, onStateFinish);
        }
        public static void SetSpineAnimationStateWithProgress(int handle, int iStateID, float progress, float speed, UnityEngine.Events.UnityAction<int> onStateFinish, int iLeaveStateID, int loopMode)
        {
            var entity = GetEntity(handle);
            entity?.SetSpineAnimationStateWithProgress(iStateID, progress, speed, onStateFinish, iLeaveStateID, loopMode);
        }

        public static void MoveRoleTranslate(int handle, float x, float y, int relativeTo = 0)
        {
            // The as-cast makes this a no-op when the entity is missing or is not a RoleEntity.
            var entity = GetEntity(handle) as RoleEntity;
            entity?.MoveRoleTranslate(x, y, relativeTo);
        }

        public static float Distance2DSqr(BaseEntity entity, Vector3 position)
        {
            // Distance in the XY plane, squared, with z ignored: entity at (0,0,5) and point
            // (3,4,9) give (3,4,4), then (3,4,0), then 25.
            var from = position - entity.ThisTransform.position;
            from.z = 0.0f;
            return from.sqrMagnitude;
        }

        public static float Distance2D(BaseEntity entity, float x, float y)
        {
            // The y argument is placed in z and Distance2D then drops y, so this is an XZ
            // distance: entity (1,5,2) and x=4, y=6 give (3,-5,4), then (3,0,4), then 5.
            return Distance2D(entity, new Vector3(x, 0.0f, y));
        }

        /// <summary>
        /// 获取2个实体之间的XZ平面距离
        /// </summary>
        public static float EntityDistance2D(int handle1, int handle2)
        {
            // Both handles must resolve; the result is the XZ distance between their world
            // positions.
            var handleSrc = GetEntity(handle1);
            var target = GetEntity(handle2);
            return Distance2D(handleSrc, target.ThisTransform.position);
        }

        public static float Distance2D(int handle, float x, float y)
        {
            // Same x-to-x, y-to-z mapping as the BaseEntity overload; the handle must resolve.
            return Distance2D(GetEntity(handle), new Vector3(x, 0.0f, y));
        }

        public static float Distance2D(BaseEntity entity, Vector3 position)
        {
            // Unlike Distance2DSqr, this drops y rather than z and returns the unsquared length.
            var from = position - entity.ThisTransform.position;
            from.y = 0.0f;
            return from.magnitude;
        }

        /// <summary>
        /// 获取2个向量之间的夹角
        /// </summary>
        public static float GetAngle(Vector3 direction, Vector3 axis)
        {
            // Only direction's magnitude divides the dot product, so axis is taken as unit length;
            // example direction (1,0,0), axis (0,0,1) gives acos(0) = 90, the cross product
            // (0,-1,0) points down, so -90 becomes 270.
            float angle = Mathf.Acos(Vector3.Dot(direction, axis) / (direction.magnitude)); ;
            // The sign of the cross product projected on the up axis (the ground plane's normal)
            // chooses the half-turn, and the result is folded into [0,360).
            if (Vector3.Dot(Vector3.Cross(direction, axis), Vector3.up) < 0)
                angle = angle * -1;
            angle = angle * Mathf.Rad2Deg;
            if (angle < 0.0f)
                return 360.0f + angle;
            else
                return angle;
        }

        /// <summary>
        /// 获取y轴旋转角度
        /// </summary>
        public static float GetYAngle(Vector3 startPos, Vector3 endPos, bool reverse = false)
        {
            // reverse flips the offset vector before the angle is taken; a negative result is
            // folded up by 360, so -30 becomes 330.
            var dPos = endPos - startPos;
            if (reverse)
            {
                dPos = startPos - endPos;
            }
            var angle = TransformUtil.Axis2XZAngle(dPos, false);
            if (angle < 0.0f)
                return 360.0f + angle;
            else
                return angle;
        }

        /// <summary>
        /// Measures from the entity's position toward the target.
        /// </summary>
        public static float GetEnityPosYAngle(int handle, Vector3 target, bool reverse = false)
        {
            var entity = GetEntity(handle);
            var entityPos = entity.ThisTransform.position;
            return GetYAngle(entityPos, target, reverse);
        }

        /// <summary>
        /// Measures from the first entity toward the second; both handles must resolve.
        /// </summary>
        public static float GetEntityYAngle(int handle, int handle2, bool reverse = false)
        {
            var entity1 = GetEntity(handle);
            var entity2 = GetEntity(handle2);
            var pos1 = entity1.ThisTransform.position;
            var pos2 = entity2.ThisTransform.position;
            return GetYAngle(pos1, pos2, reverse);
        }

        /// <summary>
        /// 获取x轴旋转角度
        /// </summary>
        public static float GetXAngle(Vector3 startPos, Vector3 endPos, bool reverse = false)
        {
            var dPos = endPos - startPos;
            if (reverse)
            {
                dPos = startPos - endPos;
            }
            // Same steps as GetYAngle except that true is passed to Axis2XZAngle.
            var angle = TransformUtil.Axis2XZAngle(dPos, true);
            if (angle < 0.0f)
                return 360.0f + angle;
            else
                return angle;
        }

        public static float GetEntityXAngle(int handle, int handle2, bool reverse = false)
        {
            // Measures from the first entity toward the second; both handles must resolve.
            var entity1 = GetEntity(handle);
            var entity2 = GetEntity(handle2);
            var pos1 = entity1.ThisTransform.position;
            var pos2 = entity2.ThisTransform.position;
            return GetXAngle(pos1, pos2, reverse);
        }


        /// <summary>
        /// 获取z轴旋转角度
        /// </summary>
        public static float GetZAngle(Vector3 startPos, Vector3 endPos, bool reverse = false)
        {
            var dPos = endPos - startPos;
            if (reverse)
            {
                dPos = startPos - endPos;
            }
            // Computed exactly as in GetYAngle, so both return the same value for the same inputs.
            var angle = TransformUtil.Axis2XZAngle(dPos, false);
            if (angle < 0.0f)
                return 360.0f + angle;
            else
                return angle;
        }

        public static float GetEnityPosZAngle(int handle, Vector3 startPos, bool reverse = false)
        {
            // Unlike GetEnityPosYAngle, this measures from startPos toward the entity, not from
            // the entity outward.
            var entity = GetEntity(handle);
            var pos1 = entity.ThisTransform.position;
            return GetZAngle(startPos, pos1, reverse);
        }


        public static float GetEntityZAngle(int handle, int handle2, bool reverse = false)
        {
            // Both handles must resolve; measured from the first entity toward the second.
            var entity1 = GetEntity(handle);
            var entity2 = GetEntity(handle2);
            var pos1 = entity1.ThisTransform.position;
            var pos2 = entity2.ThisTransform.position;
            return GetZAngle(pos1, pos2, reverse);
        }

        public static void SetEntityZRotationMode(int handle, float xAngle)
        {
            // The handle must refer to a MoveableEntity: the as-cast yields null otherwise and the
            // next line dereferences it.
            var entity = GetEntity(handle) as MoveableEntity;
            entity.SetZRotationMode(xAngle);
        }

        public static void SetEntityZRotationFlag(int handle, bool flag)
        {
            // Same MoveableEntity requirement as SetEntityZRotationMode.
            var entity = GetEntity(handle) as MoveableEntity;
            entity.SetZRotationFlag(flag);
        }

        public static float GetEntityZAngle(int handle, Vector3 pos, Quaternion aroundX)
        {
            // Unlike the two-handle overload, this uses the plane set by aroundX and picks reverse
            // automatically through GetAutoAroundZAngle; the handle must resolve.
            var entity = GetEntity(handle);
            return GetEntityPosAutoZAngle(entity, pos, aroundX);
        }


        public static void SetEntityZRotation(int handle, float z)
        {
            // Same MoveableEntity requirement as SetEntityZRotationMode.
            MoveableEntity entity = GetEntity(handle) as MoveableEntity;
            entity.SetZRotation(z);
        }

        public static float GetAutoYAngle(Vector3 startPos, Vector3 endPos)
        {
            // Reverse is chosen whenever the start is lower, so the vector passed on never points
            // up: start y=1 and end y=3 give start minus end, with y = -2.
            bool bReverse = startPos.y < endPos.y;
            var dPos = endPos - startPos;
            if (bReverse)
            {
                dPos = startPos - endPos;
            }
            var angle = TransformUtil.Axis2XYAngle(dPos, false);
            if (angle < 0.0f)
                return 360.0f + angle;
            else
                return angle;
        }

        public static float GetEntityAutoYAngle(int handle1, int handle2)
        {
            // Both handles must resolve; measured from the first entity's position.
            var entity1 = GetEntity(handle1);
            var entity2 = GetEntity(handle2);
            var pos1 = entity1.ThisTransform.position;
            var pos2 = entity2.ThisTransform.position;
            return GetAutoYAngle(pos1, pos2);
        }

        public static float GetEntityPosAutoYAngle(int handle1, Vector3 pos)
        {
            // The handle must resolve.
            var entity = GetEntity(handle1);
            var entityPos = entity.ThisTransform.position;
            return GetAutoYAngle(entityPos, pos);
        }

        public static float GetAroundZAngle(Vector3 startPos, Vector3 endPos, Quaternion around, bool reverse = false)
        {
            var dPos = endPos - startPos;
            if (reverse)
            {
                dPos = startPos - endPos;
            }
            // The plane's normal is world up turned by around; removing the offset's component
            // along it leaves its projection onto that plane.
            var aroundNormal = around * Vector3.up;
            var tempVector = dPos - Vector3.Project(dPos, aroundNormal);
            // Vector3.Angle is unsigned, 0 to 180, so reverse gives [0,180] against left and
            // otherwise 360 minus the angle to right gives [180,360]; with identity around, offset
            // (1,0,1) gives 315 and, reversed to (-1,0,-1), 45.
            float angle = Vector3.Angle(tempVector, Vector3.left);
            if (!reverse)
                angle = 360.0f - Vector3.Angle(tempVector, Vector3.right);
            if (angle < 0.0f)
                return 360.0f + angle;
            else
                return angle;
        }

        public static float GetAutoZAngle(Vector3 startPos, Vector3 endPos)
        {
            // Reverse is chosen when the end lies further along z, so GetZAngle always works on a
            // vector whose z is zero or negative.
            bool bReverse = startPos.z < endPos.z;
            return GetZAngle(startPos, endPos, bReverse);
        }
        public static float GetAutoAroundZAngle(Vector3 startPos, Vector3 endPos, Quaternion around)
        {
            var dPos = endPos - startPos;
            // Same automatic reverse rule as GetAutoZAngle, applied before projecting onto the
            // rotated plane.
            bool bReverse = startPos.z < endPos.z;
            if (bReverse)
            {
                dPos = startPos - endPos;
            }
            var aroundNormal = around * Vector3.up;
            var tempVector = dPos - Vector3.Project(dPos, aroundNormal);
            float angle = Vector3.Angle(tempVector, Vector3.left);
            if (!bReverse)
                angle = 360.0f - Vector3.Angle(tempVector, Vector3.right);
            if (angle < 0.0f)
                return 360.0f + angle;
            else
                return angle;
        }

        public static float GetEntityPosAutoZAngle(BaseEntity entity, Vector3 pos, Quaternion aroundX)
        {
            // No null check; the entity must exist.
            var entityPos = entity.ThisTransform.position;
            return GetAutoAroundZAngle(entityPos, pos, aroundX);
        }

        public static float GetEntityAutoZAngle(int handle1, int handle2)
        {
            var entity1 = GetEntity(handle1);
            var entity2 = GetEntity(handle2);
            var pos1 = entity1.ThisTransform.position;
            var pos2 = entity2.ThisTransform.position;
            return GetAutoZAngle(pos1, pos2);
        }

        public static float SignedAngle(Vector3 from, Vector3 to, Vector3 axis)
        {
            // Vector3.SignedAngle returns a value from -180 to 180, its sign set by axis.
            return Vector3.SignedAngle(from, to, axis);
        }

        /// <summary>
        /// 得到实体1与实体2的有向角，参考物为from与axis形成平面
        /// </summary>
        public static float SignedEntityAngle(int handle1, int handle2, Vector3 from, Vector3 axis, bool reverse = false)
        {
            var entity1 = GetEntity(handle1);
            var entity2 = GetEntity(handle2);
            var pos1 = entity1.ThisTransform.position;
            var pos2 = entity2.ThisTransform.position;
            // The offset between the two entities is measured against from; with from = right,
            // offset = forward and axis = up, the result is -90.
            var dPos = pos2 - pos1;
            if (reverse)
            {
                dPos = pos1 - pos2;
            }
            return SignedAngle(from, dPos, axis);
        }

        public void SetRayHitAction(System.Action<int> action)
        {
            // Replaces any earlier ray-hit handler.
            m_RayHitAction = action;
        }
        public void OnRayHitEntity(int guid)
        {
            // Passes the hit entity's GUID to the single registered handler, if one is set.
            m_RayHitAction?.Invoke(guid);
        }
        public static AirEntityManager GetInstance()
        {
            return AirEntityManager.Instance;
        }
        // 设置碰撞体数据
        public static void SetEntityBounds(int handle, int colliderType, float[] bounds)
        {
            // Null-safe; colliderType and bounds go unchanged to the entity.
            var entity = GetEntity(handle);
            entity?.SetColliderBounds(colliderType, bounds);
        }

        public void SetTriggerEnterAction(System.Action<int, int, int, int> action)
        {
            m_OnColliderTriggerEnterAction = action;
        }
        public void SetTriggerStayAction(System.Action<int, int, int, int> action)
        {
            m_OnColliderTriggerStayAction = action;
        }
        public void SetTriggerExitAction(System.Action<int, int, int, int> action)
        {
            m_OnColliderTriggerExitAction = action;
        }

        public void InvokeCollisionAction(eEntityColliderType type, BaseEntity entity1, BaseEntity entity2, int guid, int guid2)
        {
            // Other enum values are ignored; since the null-conditional skips argument evaluation,
            // the entities are only dereferenced when a handler is set for that type.
            switch (type)
            {
                case eEntityColliderType.TYPE_TRIGGER_ENTER:
                    m_OnColliderTriggerEnterAction?.Invoke(entity1.GUID, entity2.GUID, guid, guid2);
                    break;
                case eEntityColliderType.TYPE_TRIGGER_STAY:
                    m_OnColliderTriggerStayAction?.Invoke(entity1.GUID, entity2.GUID, guid, guid2);
                    break;
                case eEntityColliderType.TYPE_TRIGGER_EXIT:
                    m_OnColliderTriggerExitAction?.Invoke(entity1.GUID, entity2.GUID, guid, guid2);
                    break;
            }
        }

        public static bool GetIgnoreLayerCollision(int layer1, int layer2)
        {
            // Reads Unity's global layer collision matrix, not a per-entity setting.
            return Physics.GetIgnoreLayerCollision(layer1, layer2);
        }

        public static void SetIgnoreLayerCollision(int layer1, int layer2, bool ignore)
        {
            // Changes the global layer matrix, so it affects every collider on those layers.
            Physics.IgnoreLayerCollision(layer1, layer2, ignore);
        }

        public static void SetIgnoreColliderCollision(int handle1, int guid1, int handle2, int guid2, bool ignore)
        {
            // Both handles must resolve, and each guid picks a collider through that entity's
            // GetCollider.
            var entity1 = GetEntity(handle1);
            var entity2 = GetEntity(handle2);
            Physics.IgnoreCollision(entity1.GetCollider(guid1), entity2.GetCollider(guid2), ignore);
        }

        ////////////// 射线检测////////
        public static int[] RayCastCircle(Vector2 origin, float radius, Vector2 direction, float distance, int layerMask)
        {
            // The 2D casts return the hit entities' GUIDs; no hits give an empty array.
            var castHits = Physics2D.CircleCastAll(origin, radius, direction, distance, layerMask);
            return RayCastHit(castHits);
        }

        public static int[] RayCastLine(Vector2 origin, Vector2 end, int layerMask)
        {
            var castHits = Physics2D.LinecastAll(origin, end, layerMask);
            return RayCastHit(castHits);
        }
        public static int[] RayCastBox(Vector2 origin, Vector2 size, float angle, Vector2 direction, float distance, int layerMask)
        {
            var castHits = Physics2D.BoxCastAll(origin, size, angle, direction, distance, layerMask);
            return RayCastHit(castHits);
        }

        private static int[] RayCastHit(RaycastHit2D[] castHits)
        {
            // One entry per hit, in hit order; every hit collider must map to an entity, since the
            // lookup result is not null-checked.
            int[] castHandles = new int[castHits.Length];
            for (int i = 0; i < castHits.Length; ++i)
            {
                var entity = EntityCollider2D.GetBaseEntity(castHits[i].collider);
                castHandles[i] = entity.GUID;
            }
            return castHandles;
        }
        ////////////////////////////////////
        public static int[] RayCastSphere(Vector3 origin, float radius, Vector3 direction, float distance, int layerMask)
        {
            var castHits = Physics.SphereCastAll(origin, radius, direction, distance, layerMask);
            return RayCastHit3D(castHits);
        }
        public static int[] RayCast3D(Vector2 origin, Vector2 end, int layerMask)
        {
            // Both Vector2 values convert to Vector3 with z = 0, the second is used as the ray
            // direction, and the ray has no length limit.
            var castHits = Physics.RaycastAll(origin, end, Mathf.Infinity, layerMask);
            return RayCastHit3D(castHits);
        }

        public static int[] RayCastBox3D(Vector3 origin, Vector3 halfSize, Vector3 direction, Quaternion quaternion, float distance, int layerMask)
        {
            var castHits = Physics.BoxCastAll(origin, halfSize, direction, quaternion, distance, layerMask);
            return RayCastHit3D(castHits);
        }

        public static int[] OverlapSphere(Vector3 origin, float radius, float distance, int layerMask, int report)
        {
            // report is cast to QueryTriggerInteraction, where 0 uses the global setting, 1
            // ignores triggers and 2 includes them.
            var castHits = Physics.OverlapSphere(origin, radius, layerMask, (QueryTriggerInteraction)report);
            return RayCastHit3D(castHits);
        }

        public static int[] OverlapBox(Vector3 origin, Vector3 halfSize, Quaternion quaternion, int layerMask, int report)
        {
            var castHits = Physics.OverlapBox(origin, halfSize, quaternion, layerMask, (QueryTriggerInteraction)report);
            return RayCastHit3D(castHits);
        }

        public static int[] OverlapCapsule(Vector3 point1, Vector3 point2, float radius, int layerMask, int report)
        {
            var castHits = Physics.OverlapCapsule(point1, point2, radius, layerMask, (QueryTriggerInteraction)report);
            return RayCastHit3D(castHits);
        }

        private static int[] RayCastHit3D(Collider[] colliders)
        {
            // Collider overload for the overlap queries; like the 2D helper, every collider must
            // belong to an entity.
            int[] castHandles = new int[colliders.Length];
            for (int i = 0; i < colliders.Length; ++i)
            {
                var entity = EntityCollider3D.GetBaseEntity(colliders[i]);
                castHandles[i] = entity.GUID;
            }
            return castHandles;
        }

        private static int[] RayCastHit3D(RaycastHit[] castHits)
        {
            // RaycastHit overload for the 3D casts, mapping each hit's collider to its entity's
            // GUID.
            int[] castHandles = new int[castHits.Length];
            for (int i = 0; i < castHits.Length; ++i)
            {
                var entity = EntityCollider3D.GetBaseEntity(castHits[i].collider);
                castHandles[i] = entity.GUID;
            }
            return castHandles;
        }

        /// <summary>
        /// 获取摄像机的位置
        /// </summary>
        public static Vector3 GetCameraWorldPos()
        {
            // Camera methods only forward to AirMapManager, so its singleton must exist.
            return AirMapManager.Instance.GetCameraWorldPos();
        }

        public Vector3 CameraScreenPointToWorldPoint(Vector3 screenPos)
        {
            return AirMapManager.Instance.CameraScreenPointToWorldPoint(screenPos);
        }
        public Vector2 CameraWorldPointToScreenPoint(Vector3 worldPos)
        {
            return AirMapManager.Instance.CameraWorldPointToScreenPoint(worldPos);
        }

        public void TranslateCameraByWorld(Vector3 worldPos, bool now = false)
        {
            AirMapManager.Instance.TranslateCameraByWorld(worldPos, now);
        }

        public static void TranslateCameraByScreen(Vector3 screenPos, bool now = false)
        {
            AirMapManager.Instance.TranslateCameraByScreen(screenPos, now);
        }

        public static void SetCameraToEntity(int handle, bool stay)
        {
            // The handle must resolve; the camera is parented under the entity's transform.
            var entity = GetEntity(handle);
            AirMapManager.Instance.SetCameraToParent(entity.ThisTransform, stay);
        }

        public static void SetCameraLocalPosition(Vector3 localPos)
        {
            AirMapManager.Instance.SetCameraLocalPosition(localPos);
        }

        public static void SetCameraLocalRotation(Vector3 rotation)
        {
            AirMapManager.Instance.SetCameraLocalRotation(rotation);
        }

        public static  void ResetCameraParent(bool stay)
        {
            // Returns the camera to the manager's root transform.
            AirMapManager.Instance.SetCameraToParent(AirEntityManager.Instance.ThisTransform, stay);
        }

        /// <summary>
        /// 播放一个移动特效
        /// </summary>
        public static int PlayMoveEffect(int effectID, int[] param, Vector3 srcPos, Vector3 endPos, System.Action<Vector3> onFinish, Vector3 scale)
        {
            EffectSystem.EffectObject outObj;
            // On success the effect's scale is set and a move task is built from param and the two
            // points; otherwise nothing is created.
            if (EffectSystem.EffectSystemLocator.effectManager.PlayEffect(out outObj, effectID, 0, 0, EffectSystem.eParticleLifeEndEvent.Recycle, null, AssetBundleSystem.Loader.eABLoadPriority.Normal))
            {
                outObj.transform.localScale = scale;
                var task = EffectSystem.EffectMoveCreator.Create(outObj, param.ToList(), srcPos, endPos);
                // On collision, onFinish receives the hit position first, then the effect is put
                // to sleep by its handle, whether or not onFinish is set.
                task.onCollision = (Vector3 pos)=> { 
                    onFinish?.Invoke(pos); 
                    EffectSystem.GameEffectMgr.Instance.SleepEffect(outObj.Handle); 
                };
                task.Run();
                return outObj.Handle;
            }
            // -1 means the effect could not be played.
            return -1;
        }

        public static int PlayEffect(int effectID, Vector3 pos, bool Left, Vector3 scale)
        {
            EffectSystem.EffectObject outObj;
            if (EffectSystem.EffectSystemLocator.effectManager.PlayEffect(out outObj, effectID, Left, 0, 0, EffectSystem.eParticleLifeEndEvent.Recycle, null, AssetBundleSystem.Loader.eABLoadPriority.Normal))
            {
                outObj.transform.position = pos;
                // Multiplies the prefab's scale per axis rather than replacing it as
                // PlayMoveEffect does: (2,2,2) scaled by (0.5,1,1) becomes (1,2,2).
                outObj.transform.localScale = Vector3.Scale(outObj.transform.localScale, scale);
                return outObj.Handle;
            }
            return -1;
        }
        public static int PlayCameraEffect(int effectID, Vector3 offsetPos, bool Left, Vector3 scale)
        {
            Transform transform = AirMapManager.Instance.GetCameraTransform();
            EffectSystem.EffectObject outObj;
            if (EffectSystem.EffectSystemLocator.effectManager.PlayEffect(out outObj, effectID, Left, 0, 0, EffectSystem.eParticleLifeEndEvent.Recycle, null, AssetBundleSystem.Loader.eABLoadPriority.Normal))
            {
                // Parented under the camera with local rotation reset and offsetPos as local
                // position, so the effect follows the camera.
                outObj.transform.SetParent(transform);
                outObj.transform.localRotation = Quaternion.identity;
                outObj.transform.localPosition = offsetPos;
                outObj.transform.localScale = Vector3.Scale(outObj.transform.localScale, scale);
                return outObj.Handle;
            }
            return -1;
        }
        /// <summary>
        /// Static multicast event, unlike the single-slot instance callbacks, so several listeners
        /// can be told of a removal.
        /// </summary>
        protected static event System.Action<int> m_OnEntityDeleteListener;
        public static void RegisterRemoveAction(System.Action<int> handler)
        {
            // Removing first makes registration idempotent: registering the same handler twice
            // still calls it once per PostRemoveEntity.
            UnRegisterRemoveAction(handler);
            m_OnEntityDeleteListener += handler;
        }
        public static void UnRegisterRemoveAction(System.Action<int> handler)
        {
            if (m_OnEntityDeleteListener != null)
            {
                m_OnEntityDeleteListener -= handler;
            }
        }
        public static void PostRemoveEntity(int handle)
        {
            // Notifies every registered listener with the removed handle.
            m_OnEntityDeleteListener?.Invoke(handle);
        }


    }
}
