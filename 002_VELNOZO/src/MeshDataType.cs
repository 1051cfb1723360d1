/// <summary>
/// Single-bit flags that combine with bitwise OR: UV3 | Normals is 0x9.
/// </summary>
public enum MeshDataType
{
    UV3 = 0x1,
    UV4 = 0x2,
    VertexColor = 0x4,
    Normals = 0x8,
    Tangents = 0x10,
}
