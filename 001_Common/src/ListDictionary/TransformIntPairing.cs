/*
 * Serializable pairing of an int key with a Transform reference.
 */
using System;
using UnityEngine;

namespace ListDictionary
{
    [Serializable]
    public class TransformIntPairing
    { 
        public int key;
        public Transform go;
    }
}
