/*
 * Holds a Bounds value beside two callback slots other code may assign.
 */
namespace SylaRa.MeshToTerrain
{
    using System;
    using UnityEngine;

    public class MeshToTerrainBoundsHelper : MonoBehaviour
    {
        public Action OnBoundChanged;
        public Action OnDestroyed;

        public Bounds bounds;
    }
}
