/*
 * Singleton wrapper around one scene camera. Awake finds the object named Camera, makes sure it
 * has a SceneCamera, records its starting height, publishes it as GameFrame.MainLogicCamera and
 * spawns an AirEntityManager object. The other members read or set that camera's transform and
 * projection, move it across the ground plane by world or screen position while keeping its
 * height, and convert world positions to screen points or to local points under a HUD
 * RectTransform. The border set by SetMoveCameraBorder is used only by the clamp helpers, which
 * return or rewrite values without moving the camera.
 */
using System;
using UnityEngine;
using Common;
using UnityEngine.EventSystems;
using VELNOZO;

namespace obdeRex
{
    /// <summary>
    /// Drives the nordazo map camera found by name, clamps its movement to a border, and converts
    /// world positions to screen and HUD positions.
    /// </summary>
    public class AirMapManager : SharedSingletonBehaviour<AirMapManager>
    {
        protected SceneCamera m_SceneCamera;
        protected Camera m_Camera;
        /// <summary>
        /// Height captured in Awake; screen-to-world results are set to this height.
        /// </summary>
        protected float m_Camera_Y;
        protected bool m_Awake = false;
        /// <summary>
        /// Stored as (left, top, right, bottom): x and z bound world x, while w and y bound world
        /// z.
        /// </summary>
        protected Vector4 m_MoveCameraBorder;

        protected Action m_Action;
        protected override void Awake()
        {
            base.Awake();
            m_Awake = true;
            // Awake needs an active GameObject named Camera, with a Camera component, to exist at
            // this point.
            GameObject cameraObject = GameObject.Find("Camera");
            m_Camera = cameraObject.GetComponent<Camera>();
            m_SceneCamera = cameraObject.GetComponent<SceneCamera>();

            if (m_SceneCamera == null)
            {
                m_SceneCamera = cameraObject.AddComponent<SceneCamera>();
            }
            m_SceneCamera.MainCamera = m_Camera;
            m_Camera_Y = m_Camera.transform.position.y;
            GameFrame.MainLogicCamera = m_Camera;
            // A new AirEntityManager object is created on each Awake and is not parented to this
            // one.
            GameObject go = new GameObject();
            go.name = "[Runtime]AirEntityManager";
            go.AddComponent<AirEntityManager>();
            go.transform.position = new Vector3(0, 0, -1);
        }

        void Update()
        {
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        public static AirMapManager GetInstance()
        {
            return Instance;
        }

        /// <summary>
        /// Example: a border of (0, 100, 200, -50) turns (250, y, -80) into (200, y, -50). Until
        /// SetMoveCameraBorder is called every bound is 0, so x and z clamp to 0.
        /// </summary>
        public Vector3 GetCameraClampPos(Vector3 pos)
        {
            pos.x = Mathf.Clamp(pos.x, m_MoveCameraBorder.x, m_MoveCameraBorder.z);
            pos.z = Mathf.Clamp(pos.z, m_MoveCameraBorder.w, m_MoveCameraBorder.y);
            return pos;
        }

        public void CameraClampPos(ref float posX, ref float posZ)
        {
            posX = Mathf.Clamp(posX, m_MoveCameraBorder.x, m_MoveCameraBorder.z);
            posZ = Mathf.Clamp(posZ, m_MoveCameraBorder.w, m_MoveCameraBorder.y);
        }

        public void TranslateCameraByScreen(Vector3 screenPos, bool now = false)
        {
            // The world point under screenPos, at depth screenPos.z, becomes the new camera x and
            // z. The height does not change and no border clamp is applied.
            Vector3 curPos = CameraScreenPointToWorldPoint(screenPos);
            TranslateCameraByWorld(curPos, now);
        }

        public Vector3 GetCameraWorldPos()
        {
            return m_Camera.transform.position;
        }

        public Vector3 CameraScreenPointToWorldPoint(Vector3 screenPos)
        {
            // ScreenToWorldPoint treats screenPos.z as the distance from the camera.
            var worldPos = m_Camera.ScreenToWorldPoint(screenPos);
            worldPos.y = m_Camera_Y;
            return worldPos;
        }

        public Vector2 CameraWorldPointToScreenPoint(Vector3 worldPos)
        {
            return m_Camera.WorldToScreenPoint(worldPos);
        }

        public void TranslateCamera(float x, float z, int relativeTo)
        {
            Vector3 desCamreaPos = m_Camera.transform.position;
            float cameraPosX = desCamreaPos.x + x;
            float cameraPosZ = desCamreaPos.z + z;
            // The difference reduces to (x, 0, z). relativeTo is cast to Space, where 0 is World
            // and 1 is Self, so with Self the offset follows the camera's own axes.
            Vector3 translation = new Vector3(cameraPosX, desCamreaPos.y, cameraPosZ) - desCamreaPos;
            m_Camera.transform.Translate(translation, (Space)relativeTo);
        }

        public void TranslateCameraByWorld(Vector3 worldPos, bool now = false)
        {
            Vector3 desCamreaPos = m_Camera.transform.position;
            // Both branches leave the camera's x and z equal to worldPos with y unchanged. The
            // else branch gets there by translating by the world-space difference.
            if (now)
            {
                m_Camera.transform.position = new Vector3(worldPos.x, desCamreaPos.y, worldPos.z);
            }
            else
            {
                float cameraPosX = worldPos.x - desCamreaPos.x;
                float cameraPosZ = worldPos.z - desCamreaPos.z;
                m_Camera.transform.Translate(cameraPosX, 0, cameraPosZ, Space.World);
            }
        }

        public void SetActiveCamera(bool active)
        {
            SceneCamera.SetActiveCamera(active);
        }

        public Transform GetCameraTransform()
        {
            return m_Camera.transform;
        }

        public void SetMoveCameraBorder(float left, float top, float right, float bottom)
        {
            m_MoveCameraBorder = new Vector4(left, top, right, bottom);
        }

        public float GetCameraOrthographicSize()
        {
            return m_Camera.orthographicSize;
        }

        public float GetCameraAspect()
        {
            return m_Camera.aspect;
        }

        /// <summary>
        /// Unity ignores fieldOfView while a camera is orthographic, so this has a visible effect
        /// only in perspective mode.
        /// </summary>
        public void SetCameraFieldOfView(float view)
        {
            m_Camera.fieldOfView = view;
        }

        public float GetCameraFieldOfView()
        {
            return m_Camera.fieldOfView;
        }
        
        /// <summary>
        /// stay is passed as worldPositionStays: true keeps the camera's world placement, false
        /// keeps its local values under the new parent.
        /// </summary>
        public void SetCameraToParent(Transform transform, bool stay)
        {
            m_Camera.transform.SetParent(transform, stay);
        }

        public void SetCameraLocalPosition(Vector3 pos)
        {
            m_Camera.transform.localPosition = pos;
        }

        public void SetCameraLocalRotation(Vector3 rotation)
        {
            m_Camera.transform.localEulerAngles = rotation;
        }

        public Camera GetCamera()
        {
            return m_Camera;
        }

        #region 场景物件坐标到hud层挂载点的坐标转换
        /// <summary>
        /// 生成位置在屏幕的哪一边直接与canvas的坐标位置有关,每帧根据镜头位置都可以去实时的计算reachp.anchoredPosition从而实现
        /// ui随镜头转动实现高精度的跟随
        /// </summary>
        /// <param name="hudRoot">canvas的挂载节点</param>
        /// <param name="worldPos">生物3D位置</param>
        public Vector2 GetAnchoredPosition(RectTransform hudRoot, Vector3 worldPos)
        {
            Vector2 reachPoint; // 生成坐标
            Vector2 screenPoint = GetScreenPoint(worldPos);
            // Maps the screen point into hudRoot's local space through the UI camera of
            // VELNOZOManager.
            RectTransformUtility.ScreenPointToLocalPointInRectangle(hudRoot, screenPoint, VELNOZOManager.Instance.UICamera, out reachPoint);
            return reachPoint;
        }

        /// <summary>
        /// 优化算法
        /// </summary>
        public Vector2 GetScreenPoint(Vector3 worldPos)
        {
            // Signed distance of the point along the camera's forward axis; a negative value means
            // the point is behind the camera.
            var ratio = Vector3.Dot(worldPos - m_Camera.transform.position, m_Camera.transform.forward) / m_Camera.transform.forward.magnitude;
            var screenPoint = RectTransformUtility.WorldToScreenPoint(m_Camera, worldPos);
            if (ratio < 0)
            {
                // Points behind the camera have both coordinates negated, for example (300, 200)
                // becomes (-300, -200).
                return -screenPoint;
            }
            return screenPoint;
        }

        #endregion
    }
}
