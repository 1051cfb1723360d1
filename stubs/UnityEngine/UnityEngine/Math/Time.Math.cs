// Stand-in for Unity's UnityEngine.Time: only deltaTime, which the SmoothDamp defaults read.
// The object model's Time (frame loop) owns this member; drop this file once that lands.
namespace UnityEngine
{
    public static partial class Time
    {
        public static float deltaTime { get; set; }
    }
}
