/*
 * Player-character entity. On each unpaused frame it passes its position to the curved-world
 * shader pivot and can make the camera follow it with an offset. Once per second of built-up frame
 * time it also takes a speed sample from the distance covered. The movement helpers clamp the
 * target X and Z into a border rectangle set by SetMoveCameraBorder before translating. OnDespawn
 * resets the camera-follow settings.
 */
using Common;
using CustomShaders;
using UnityEngine;

namespace obdeRex
{
    /***************** 玩家角色 *****************/
    public class RoleEntity : LifeEntity
    {
        [HideInInspector]
        [SerializeField]
        protected Vector3 m_PivotPoint;
        public bool MoveWithCamera;
        /// <summary>
        /// Stored as (left, top, right, bottom). X is clamped between x and z, and Z between w and
        /// y. Until SetMoveCameraBorder is called, all four are zero, so every clamp pins X and Z
        /// to 0.
        /// </summary>
        protected Vector4 m_MoveCameraBorder;
        protected Vector3 m_MoveCameraOffset;

        /// <summary>
        /// Each assignment also passes the value to ShaderHelper.SetCurvedWorldPivotPoint, so
        /// setting it does more than write the field.
        /// </summary>
        public Vector3 PivotPoint { get { return this.m_PivotPoint; } set { this.m_PivotPoint = value; ShaderHelper.SetCurvedWorldPivotPoint(this.m_PivotPoint); } }
        private Vector2 m_LastPosition = Vector2.zero;
        private float m_NormalizationSpeed;
        private float m_StartTime;

        protected override void Awake()
        {
            base.Awake();
        }

        protected override void Update()
        {
            if (IsPauseTime) return;

            // This runs before base.Update, so the pivot holds the position from the start of this
            // frame, not any change made inside base.Update.
            this.PivotPoint = this.ThisTransform.position;

            base.Update();

            if (this.MoveWithCamera)
            {
                SharedSingletonBehaviour<AirMapManager>.Instance.TranslateCameraByWorld(this.ThisTransform.position + this.m_MoveCameraOffset, true);
            }

            this.m_StartTime += Time.deltaTime;
            // Once the built-up time reaches 1, it goes back to 0 and the distance from the last
            // sample becomes m_NormalizationSpeed, about one second's travel. No speed is stored
            // while m_LastPosition is still Vector2.zero, as on the first tick.
            if (this.m_StartTime >= 1)
            {
                this.m_StartTime = 0;

                float velocity = AirEntityManager.Distance2D(this, (Vector3)this.m_LastPosition);
                if (this.m_LastPosition != Vector2.zero)
                {
                    this.m_NormalizationSpeed = velocity;
                }
                this.m_LastPosition = this.ThisTransform.position;
            }
        }

        public override void OnCreate(float x, float y, float z, bool visable = true, bool worldPos = true)
        {
            base.OnCreate(x, y, z, visable, worldPos);
        }

        //世界视角人物移动
        public void MoveRoleTranslate(float x, float z, int relativeTo)
        {
            var pos = this.ThisTransform.transform.position;
            var posX = pos.x + x;
            var posZ = pos.z + z;

            this.CameraClampPos(ref posX, ref posZ);

            // The clamped target minus the current position gives the step. relativeTo is cast
            // straight to Space, so 0 means World and 1 means Self.
            this.ThisTransform.transform.Translate(new Vector3(posX, pos.y, posZ) - pos, (Space)relativeTo);
        }

        //把人物移动到世界点上
        public void MoveActorWorldPos(Vector3 worldPos)
        {
            var pos = this.ThisTransform.position;

            var wx = worldPos.x;
            var wz = worldPos.y;

            this.CameraClampPos(ref wx, ref wz);
            float moveX = wx - pos.x;
            float moveZ = wz - pos.z;

            this.ThisTransform.transform.Translate(moveX, 0, moveZ, Space.World);
        }

        //把人物移动到屏幕点上
        public void MoveActorScreenPos(Vector3 screenPos)
        {
            var worldPos = SharedSingletonBehaviour<AirMapManager>.Instance.CameraScreenPointToWorldPoint(screenPos);
            worldPos.z = this.ThisTransform.position.z;
            this.MoveActorWorldPos(worldPos);
        }

        public void SetMoveWithCamera(bool flag)
        {
            this.MoveWithCamera = flag;
        }

        //镜头位置修正
        public Vector3 GetCameraClampPos(Vector3 pos)
        {
            pos.x = Mathf.Clamp(pos.x, this.m_MoveCameraBorder.x, this.m_MoveCameraBorder.z);
            // Bottom (w) is the minimum and top (y) the maximum. For a border of (-10, 5, 10, -5),
            // X 12 becomes 10 and Z -8 becomes -5.
            pos.z = Mathf.Clamp(pos.z, this.m_MoveCameraBorder.w, this.m_MoveCameraBorder.y);
            return pos;
        }

        //镜头位置修正
        public void CameraClampPos(ref float posX, ref float posZ)
        {
            posX = Mathf.Clamp(posX, this.m_MoveCameraBorder.x, this.m_MoveCameraBorder.z);
            posZ = Mathf.Clamp(posZ, this.m_MoveCameraBorder.w, this.m_MoveCameraBorder.y);
        }

        //设置位置修正
        public void SetMoveCameraBorder(float left, float top, float right, float bottom)
        {
            this.m_MoveCameraBorder = new Vector4(left, top, right, bottom);
        }

        //设置位置修正
        public void SetMoveCameraOffset(Vector3 offset)
        {
            this.m_MoveCameraOffset = offset;
        }

        public override void OnRespawn()
        {
            base.OnRespawn();
        }

        public override void OnDespawn()
        {
            base.OnDespawn();

            this.m_MoveCameraOffset = Vector3.zero;
            this.m_MoveCameraBorder = Vector4.zero;
            this.MoveWithCamera = false;
        }
    }
}
