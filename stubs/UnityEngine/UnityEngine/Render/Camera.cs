// Stand-in for UnityEngine.Camera: renders nothing, but keeps its settings and computes screen,
// viewport and world points and rays from its transform, field of view or orthographic size, clip
// planes, viewport rect and the screen (or target texture) size, as Unity does.
using System.Collections.Generic;
using UnityEngine.Rendering;

namespace UnityEngine
{
    public enum CameraClearFlags { Skybox = 1, Color = 2, Depth = 3 }

    [System.Flags]
    public enum DepthTextureMode { Depth = 1 }

    public enum TransparencySortMode { Perspective = 1, CustomAxis = 3 }

    public partial class Camera : Behaviour
    {
        float? m_Aspect;
        Rect m_Rect = new Rect(0f, 0f, 1f, 1f);

        public float fieldOfView { get; set; } = 60f;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public float depth { get; set; }
        public int cullingMask { get; set; } = -1;
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public Color backgroundColor { get; set; } = new Color(0.19f, 0.3f, 0.47f, 0f);
        public DepthTextureMode depthTextureMode { get; set; }
        public RenderTexture targetTexture { get; set; }
        public TransparencySortMode transparencySortMode { get; set; }
        public Vector3 transparencySortAxis { get; set; } = new Vector3(0f, 0f, 1f);
        public Vector2 sensorSize { get; set; } = new Vector2(36f, 24f);
        public Shader replacementShader { get; private set; }
        public string replacementTag { get; private set; }

        // The first enabled camera on an active object tagged "MainCamera".
        public static Camera main
        {
            get
            {
                foreach (var camera in allCameras)
                    if (camera.CompareTag("MainCamera"))
                        return camera;
                return null;
            }
        }

        public static Camera[] allCameras
        {
            get
            {
                var result = new List<Camera>();
                foreach (var camera in FindObjectsOfType<Camera>())
                    if (camera.enabled && camera.gameObject.activeInHierarchy)
                        result.Add(camera);
                result.Sort((a, b) => a.depth.CompareTo(b.depth));
                return result.ToArray();
            }
        }

        float TargetWidth => targetTexture != null ? targetTexture.width : Screen.width;
        float TargetHeight => targetTexture != null ? targetTexture.height : Screen.height;

        // Normalised viewport rect (0..1 of the target).
        public Rect rect
        {
            get => m_Rect;
            set => m_Rect = value;
        }

        public Rect pixelRect
        {
            get => new Rect(m_Rect.x * TargetWidth, m_Rect.y * TargetHeight, m_Rect.width * TargetWidth, m_Rect.height * TargetHeight);
            set
            {
                float w = TargetWidth, h = TargetHeight;
                m_Rect = new Rect(w > 0 ? value.x / w : 0f, h > 0 ? value.y / h : 0f, w > 0 ? value.width / w : 1f, h > 0 ? value.height / h : 1f);
            }
        }

        // Width over height of the viewport, unless set.
        public float aspect
        {
            get
            {
                if (m_Aspect.HasValue)
                    return m_Aspect.Value;
                var r = pixelRect;
                return r.height > 0 ? r.width / r.height : 1f;
            }
            set => m_Aspect = value;
        }

        Matrix4x4? m_Projection;

        public Matrix4x4 projectionMatrix
        {
            get => m_Projection ?? (orthographic
                ? Matrix4x4.Ortho(-orthographicSize * aspect, orthographicSize * aspect, -orthographicSize, orthographicSize, nearClipPlane, farClipPlane)
                : Matrix4x4.Perspective(fieldOfView, aspect, nearClipPlane, farClipPlane));
            set => m_Projection = value;
        }

        // Camera space looks down -z, as in OpenGL.
        public Matrix4x4 worldToCameraMatrix => Matrix4x4.Scale(new Vector3(1f, 1f, -1f)) * Matrix4x4.TRS(transform.position, transform.rotation, Vector3.one).inverse;

        // Half extents of the view at distance 1 (perspective) or at any distance (orthographic).
        Vector2 HalfExtents(float distance)
        {
            if (orthographic)
                return new Vector2(orthographicSize * aspect, orthographicSize);
            float t = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * distance;
            return new Vector2(t * aspect, t);
        }

        // Viewport (0..1, z = distance in front of the camera) to world.
        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            var half = HalfExtents(position.z);
            var local = new Vector3((position.x * 2f - 1f) * half.x, (position.y * 2f - 1f) * half.y, position.z);
            return transform.position + transform.rotation * local;
        }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            var local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            var half = HalfExtents(local.z);
            float x = half.x != 0f ? local.x / half.x : 0f;
            float y = half.y != 0f ? local.y / half.y : 0f;
            return new Vector3((x + 1f) * 0.5f, (y + 1f) * 0.5f, local.z);
        }

        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            var r = pixelRect;
            return new Vector3(r.width != 0f ? (position.x - r.x) / r.width : 0f, r.height != 0f ? (position.y - r.y) / r.height : 0f, position.z);
        }

        public Vector3 ViewportToScreenPoint(Vector3 position)
        {
            var r = pixelRect;
            return new Vector3(r.x + position.x * r.width, r.y + position.y * r.height, position.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position) => ViewportToScreenPoint(WorldToViewportPoint(position));

        public Vector3 ScreenToWorldPoint(Vector3 position) => ViewportToWorldPoint(ScreenToViewportPoint(position));

        // From the near plane through the point: along the view direction when orthographic.
        public Ray ViewportPointToRay(Vector3 position)
        {
            var origin = ViewportToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
            if (orthographic)
                return new Ray(origin, transform.rotation * Vector3.forward);
            return new Ray(origin, (origin - transform.position).normalized);
        }

        public Ray ScreenPointToRay(Vector3 position) => ViewportPointToRay(ScreenToViewportPoint(position));

        /// <summary>
        /// This stub only records the shader and tag. In Unity, later renders of this camera draw
        /// objects with the replacement shader, but this stub draws nothing.
        /// </summary>
        public void SetReplacementShader(Shader shader, string replacementTag)
        {
            replacementShader = shader;
            this.replacementTag = replacementTag;
        }

        // Nothing is drawn.
        public void Render() { }
    }
}
