/*
 * Component storing one free-text message, shown as a multi-line inspector field.
 */
namespace SylaRa.MeshToTerrain
{
    using UnityEngine;

    public class MeshToTerrainReadMe : MonoBehaviour
    {
        [Multiline]
        public string message;
    }
}
