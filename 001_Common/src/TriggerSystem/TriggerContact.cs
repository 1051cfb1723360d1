/*
 * A moving object checked against triggers. It carries its reach radius, the set of trigger ids it
 * is inside, and its current grid cell, where -1 means none.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TriggerSystem
{
    public class TriggerContact : MonoBehaviour, IGridContact, ITriggerContact
    {
        public HashSet<uint> mTouchingIDs = new HashSet<uint>();
        public float mContactRadius = 1f;
        public int mTouchingGrid = -1;

        public Transform ContactTransform => this.transform;

        public float ContactRadius => this.mContactRadius;

        public HashSet<uint> TouchingIDs => this.mTouchingIDs;

        public int TouchingGrid
        {
            get => this.mTouchingGrid;
            set => this.mTouchingGrid = value;
        }
    }
}
