/*
 * Serializable pair of an int key and an int value.
 */
using System;

namespace ListDictionary
{
	[Serializable]
    public class IntKeyIntValue
    {
        public int key;
        public int value;
    }
}
