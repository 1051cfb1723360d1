// Stand-in for UnityEngine.Camera: the members the UI needs (projection between the screen and
// the world, perspective or orthographic, over the whole screen), until the rendering stand-in's
// Camera lands.
namespace UnityEngine
{
    public partial class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60f;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;

        // Half the view's width and height at distance 1 (perspective) or at any distance.
        Vector2 HalfView()
        {
            float aspect = Screen.height > 0 ? (float)Screen.width / Screen.height : 1f;
            float half = orthographic ? orthographicSize : Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            return new Vector2(half * aspect, half);
        }

        public Ray ScreenPointToRay(Vector3 pos)
        {
            Vector2 half = HalfView();
            float nx = Screen.width > 0 ? pos.x / Screen.width * 2f - 1f : 0f;
            float ny = Screen.height > 0 ? pos.y / Screen.height * 2f - 1f : 0f;
            Transform t = transform;
            if (orthographic)
                return new Ray(t.position + t.rotation * new Vector3(nx * half.x, ny * half.y, 0f), t.forward);
            return new Ray(t.position, t.rotation * new Vector3(nx * half.x, ny * half.y, 1f));
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Transform t = transform;
            Vector3 local = Quaternion.Inverse(t.rotation) * (position - t.position);
            Vector2 half = HalfView();
            float scale = orthographic ? 1f : local.z;
            float nx = scale != 0f ? local.x / (half.x * scale) : 0f;
            float ny = scale != 0f ? local.y / (half.y * scale) : 0f;
            return new Vector3((nx + 1f) * 0.5f * Screen.width, (ny + 1f) * 0.5f * Screen.height, local.z);
        }
    }
}
