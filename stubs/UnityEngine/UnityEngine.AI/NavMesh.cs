// Stand-in for UnityEngine.AI (NavMesh, NavMeshHit, NavMeshPath). No navigation mesh is baked into
// this build, so queries find none: a path cannot be calculated and a raycast reports no mesh.
namespace UnityEngine.AI
{
    public enum NavMeshPathStatus { PathInvalid = 2 }

    public struct NavMeshHit
    {
        public Vector3 position { get; set; }
        public float distance { get; set; }
        public int mask { get; set; }
        public bool hit { get; set; }
    }

    public sealed partial class NavMeshPath
    {
        public Vector3[] corners { get; internal set; } = new Vector3[0];
        public NavMeshPathStatus status { get; internal set; } = NavMeshPathStatus.PathInvalid;

        public void ClearCorners() => corners = new Vector3[0];
    }

    public static partial class NavMesh
    {
        public const int AllAreas = -1;

        public static bool CalculatePath(Vector3 sourcePosition, Vector3 targetPosition, int areaMask, NavMeshPath path)
        {
            path.ClearCorners();
            path.status = NavMeshPathStatus.PathInvalid;
            return false;
        }

        // With no mesh, the ray is said to stop where it starts, off any mesh (mask 0).
        public static bool Raycast(Vector3 sourcePosition, Vector3 targetPosition, out NavMeshHit hit, int areaMask)
        {
            hit = new NavMeshHit { position = sourcePosition, distance = 0f, mask = 0, hit = true };
            return true;
        }
    }
}
