/*
 * Declares an empty ScriptableObject type that carries no fields or behaviour.
 */
namespace SylaRa.MeshToTerrain
{
    using UnityEngine;

    public class MeshToTerrainDocumentation : ScriptableObject { }
}
