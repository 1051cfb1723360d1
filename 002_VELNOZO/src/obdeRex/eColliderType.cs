namespace obdeRex
{
    /// <summary>
    /// Shape of an entity's collider, passed from scripts as a number: ColliderModule builds the
    /// 2D collider and ColliderModule3D the 3D one of that shape; an unknown number falls back to
    /// a box (2D) or a sphere (3D).
    /// </summary>
    public enum eColliderType
    {
        Box,
        Circle,
        Sector,
        Polygon,
        Capsule,
        LineSegment,
    }
}
