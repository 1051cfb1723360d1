/*
 * Extension readers that decode config values from a RawFile in the order RawFileWritter writes
 * them. Each list starts with an int count followed by its items, vectors are consecutive floats,
 * rotations are three Euler angles and bools are single bytes. Nested list readers recurse down to
 * the scalar readers. Single ints and short float lists holding common values are served from
 * shared static instances, so callers must treat returned lists as read-only.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ConfigData
{
    public static class RawFileReaderUtils
    {
        /// <summary>
        /// Cache of one-element int lists keyed by the value they hold. It gains one entry per
        /// distinct value read, and no member here removes entries, so reading 7 twice returns the
        /// same List object.
        /// </summary>
        private static Dictionary<int, List<int>> s_IntList_CountOne_Cache = new Dictionary<int, List<int>>();
        /// <summary>
        /// Shared float lists returned for values approximately equal to 0 or 1. Every reader that
        /// hits these cases hands out the same instance.
        /// </summary>
        private static List<float> s_FloatList_Count_1_1 = new List<float>(new float[] { 1.0f });
        private static List<float> s_FloatList_Count_1_0 = new List<float>(new float[] { 0.0f });
        private static List<float> s_FloatList_Count_3_111 = new List<float>(new float[] { 1.0f, 1.0f, 1.0f });
        private static List<float> s_FloatList_Count_3_000 = new List<float>(new float[] { 0.0f, 0.0f, 0.0f });
        /// <summary>
        /// Reads one int and returns the cached single-element list for it, creating and caching
        /// that list the first time the value is seen.
        /// </summary>
        private static List<int> ReadIntListCount_1_FromPool(this RawFile file)
        {
            var value = intRead(file);
            List<int> ret;
            if (!s_IntList_CountOne_Cache.TryGetValue(value, out ret))
            {
                ret = new List<int>(1);
                ret.Add(value);
                s_IntList_CountOne_Cache.Add(value, ret);
            }
            return ret;
        }
        
        /// <summary>
        /// A value that Mathf.Approximately treats as 0 or 1 returns the shared list holding
        /// exactly 0 or 1. Any other value gets a fresh list, so 0.5 allocates while 1.0 does not.
        /// </summary>
        private static List<float> ReadFloatListCount_1_FromPool(this RawFile file)
        {
            var value = floatRead(file);
            if (Mathf.Approximately(value, 0.0f))
            {
                return s_FloatList_Count_1_0;
            }
            else if (Mathf.Approximately(value, 1.0f))
            {
                return s_FloatList_Count_1_1;
            }
            var ret = new List<float>(1);
            ret.Add(value);
            return ret;
        }

        /// <summary>
        /// All three floats are read before the check, so the stream advances by three floats on
        /// every path. Only all-zero or all-one triples use the shared lists; a mixed triple such
        /// as (1, 1, 0) allocates.
        /// </summary>
        private static List<float> ReadFloatListCount_3_FromPool(this RawFile file)
        {
            var value0 = floatRead(file);
            var value1 = floatRead(file);
            var value2 = floatRead(file);
            if (Mathf.Approximately(value0, 0.0f)
                && Mathf.Approximately(value1, 0.0f)
                && Mathf.Approximately(value2, 0.0f))
            {
                return s_FloatList_Count_3_000;
            }
            else if (Mathf.Approximately(value0, 1.0f)
                && Mathf.Approximately(value1, 1.0f)
                && Mathf.Approximately(value2, 1.0f))
            {
                return s_FloatList_Count_3_111;
            }
            var ret = new List<float>(3);
            ret.Add(value0);
            ret.Add(value1);
            ret.Add(value2);
            return ret;
        }

        /// <summary>
        /// Components are taken in stream order: the first float becomes x, the second y and the
        /// third z, matching RawFileWritter.Write(Vector3).
        /// </summary>
        public static Vector3 ReadVector3( this RawFile file )
        {
            float z = floatRead(file);
            float x = floatRead(file);
            float y = floatRead(file);
            return new Vector3(z, x, y);
        }

        /// <summary>
        /// Reads four floats in x, y, z, w order, matching RawFileWritter.Write(Vector4).
        /// </summary>
        public static Vector4 ReadVector4( this RawFile file )
        {
            float ix = floatRead(file);
            float iy = floatRead(file);
            float iz = floatRead(file);
            float iw = floatRead(file);
            return new Vector4(ix, iy, iz, iw);
        }

        /// <summary>
        /// Reads three Euler angles in degrees in stream order and rebuilds the rotation with
        /// Quaternion.Euler. The writer stores eulerAngles, so the numbers may differ from the ones
        /// originally set while describing the same rotation.
        /// </summary>
        public static Quaternion ReadQuaternion( this RawFile file )
        {
            float z = floatRead(file);
            float x = floatRead(file);
            float y = floatRead(file);
            return Quaternion.Euler(new Vector3(z, x, y));
        }

        /// <summary>
        /// The first float becomes x and the second y, matching RawFileWritter.Write(Vector2).
        /// </summary>
        public static Vector2 ReadVector2( this RawFile file)
        {
            float y = floatRead(file);
            float x = floatRead(file);
            return new Vector2(y, x);
        }

        /// <summary>
        /// Consumes position, rotation and scale in that order, the same sequence
        /// RawFileWritter.Write(Transform) produces, and applies all three as local values.
        /// </summary>
        public static void ReadTransform( this RawFile file, ref Transform trans )
        {
            trans.localPosition = ReadVector3(file);
            trans.localRotation = ReadQuaternion(file);
            trans.localScale = ReadVector3(file);
        }

        /// <summary>
        /// A count of 0 yields null rather than an empty list. The count also sizes the list, so a
        /// negative count makes the List constructor throw.
        /// </summary>
        public static List<Vector3> List_Vector3Read( this RawFile file )
        {
            int count = file.ReadInt();
            if( count == 0 )
            {
                return null;
            }
            List<Vector3> value = new List<Vector3>(count);
            for( int i = 0 ; i < count ; ++i )
            {
                var item = ReadVector3(file);
                value.Add(item);
            }
            return value;
        }
        /// <summary>
        /// Same count-prefixed layout as List_Vector3Read, with two floats per item; a count of 0
        /// also gives null.
        /// </summary>
        public static List<Vector2> List_Vector2Read( this RawFile file )
        {
            int count = file.ReadInt();
            if( count == 0 )
            {
                return null;
            }
            List<Vector2> value = new List<Vector2>(count);
            for( int i = 0 ; i < count ; ++i )
            {
                var item = ReadVector2(file);
                value.Add(item);
            }
            return value;
        }
        /// <summary>
        /// Same layout, with three Euler angles per item converted through ReadQuaternion.
        /// </summary>
        public static List<Quaternion> List_QuaternionRead( this RawFile file )
        {
            int count = file.ReadInt();
            if( count == 0 )
            {
                return null;
            }
            List<Quaternion> value = new List<Quaternion>(count);
            for( int i = 0 ; i < count ; ++i )
            {
                var item = ReadQuaternion(file);
                value.Add(item);
            }
            return value;
        }

        /// <summary>
        /// Each entry is a full two-level list. Entries that decode to null are dropped, so the
        /// result can be shorter than the count and later entries shift down.
        /// </summary>
        public static List<List<List<int>>> List_List_List_intRead( this RawFile file )
        {
            int count = file.ReadInt();
            if( count == 0 )
            {
                return null;
            }
            List<List<List<int>>> value = new List<List<List<int>>>(count);
            for( int i = 0 ; i < count ; ++i )
            {
                // Example: a count of 3 with inner counts 2, 0 and 1 yields two entries. The empty
                // entry comes back null and is skipped, but its zero count is still consumed from
                // the stream.
                var item = List_List_intRead(file);
                if( item != null )
                    value.Add(item);
            }
            return value;
        }
        public static List<List<int>> List_List_intRead( this RawFile file )
        {
            int count = file.ReadInt();
            if( count == 0 )
            {
                return null;
            }
            List<List<int>> value = new List<List<int>>(count);
            for( int i = 0 ; i < count ; ++i )
            {
                var item = List_intRead(file);
                if( item != null )
                    value.Add(item);
            }
            return value;
        }
        /// <summary>
        /// A count of 0 gives null, and a count of 1 goes through the shared cache. Any larger
        /// count reads that many ints into a new list.
        /// </summary>
        public static List<int> List_intRead( this RawFile file )
        {
            int count = file.ReadInt();
            if( count == 0 )
            {
                return null;
            }
            if (count == 1)
            {
                // This list is shared with every other single-element read of the same value, so
                // editing it changes those results too.
                return ReadIntListCount_1_FromPool(file);
            }
            List<int> value = new List<int>(count);
            for( int i = 0 ; i < count ; ++i )
            {
                var item = intRead(file);
                value.Add(item);
            }
            return value;
        }
        public static int intRead( this RawFile file )
        {
            return file.ReadInt();
        }


        /// <summary>
        /// Nested string lists follow the int pattern: a count of 0 gives null, and null children
        /// are dropped.
        /// </summary>
        public static List<List<List<string>>> List_List_List_stringRead( this RawFile file )
        {
            int count = file.ReadInt();
            if( count == 0 )
            {
                return null;
            }
            List<List<List<string>>> value = new List<List<List<string>>>(count);
            for( int i = 0 ; i < count ; ++i )
            {
                var item = List_List_stringRead(file);
                if( item != null )
                    value.Add(item);
            }
            return value;
        }
        public static List<List<string>> List_List_stringRead( this RawFile file )
        {
            int count = file.ReadInt();
            if( count == 0 )
            {
                return null;
            }
            List<List<string>> value = new List<List<string>>(count);
            for( int i = 0 ; i < count ; ++i )
            {
                var item = List_stringRead(file);
                if( item != null )
                    value.Add(item);
            }
            return value;
        }
        /// <summary>
        /// Unlike the int and float versions, string lists have no pooled path, so every non-zero
        /// count allocates.
        /// </summary>
        public static List<string> List_stringRead( this RawFile file )
        {
            int count = file.ReadInt();
            if( count == 0 )
            {
                return null;
            }
            List<string> value = new List<string>(count);
            for( int i = 0 ; i < count ; ++i )
            {
                var item = stringRead(file);
                // An item that stringRead returns as null is left out, so the list can hold fewer
                // strings than the count.
                if (item != null)
                    value.Add(item);
            }
            return value;
        }
        public static string stringRead( this RawFile file )
        {
            return file.ReadString();
        }

        public static List<List<List<float>>> List_List_List_floatRead( this RawFile file )
        {
            int count = file.ReadInt();
            if( count == 0 )
            {
                return null;
            }
            List<List<List<float>>> value = new List<List<List<float>>>(count);
            for( int i = 0 ; i < count ; ++i )
            {
                var item = List_List_floatRead(file);
                if( item != null )
                    value.Add(item);
            }
            return value;
        }
        public static List<List<float>> List_List_floatRead( this RawFile file )
        {
            int count = file.ReadInt();
            if( count == 0 )
            {
                return null;
            }
            List<List<float>> value = new List<List<float>>(count);
            for( int i = 0 ; i < count ; ++i )
            {
                var item = List_floatRead(file);
                if( item != null )
                    value.Add(item);
            }
            return value;
        }
        /// <summary>
        /// A count of 0 gives null, counts of 1 and 3 take the pooled paths, and other counts
        /// allocate. So two zeros allocate, while three zeros return the shared triple.
        /// </summary>
        public static List<float> List_floatRead( this RawFile file )
        {
            int count = file.ReadInt();
            if( count == 0)
            {
                return null;
            }
            if (count == 1)
            {
                return ReadFloatListCount_1_FromPool(file);
            }
            if (count == 3)
            {
                return ReadFloatListCount_3_FromPool(file);
            }
            List<float> value = new List<float>(count);
            for( int i = 0 ; i < count ; ++i )
            {
                var item = floatRead(file);
                value.Add(item);
            }
            return value;
        }
        public static float floatRead( this RawFile file )
        {
            return file.ReadFloat();
        }

        /// <summary>
        /// Bool lists use the same count-prefixed recursion, with no pooling at any level.
        /// </summary>
        public static List<List<List<bool>>> List_List_List_boolRead( this RawFile file )
        {
            int count = file.ReadInt();
            if( count == 0 )
            {
                return null;
            }
            List<List<List<bool>>> value = new List<List<List<bool>>>(count);
            for( int i = 0 ; i < count ; ++i )
            {
                var item = List_List_boolRead(file);
                if( item != null )
                    value.Add(item);
            }
            return value;
        }
        public static List<List<bool>> List_List_boolRead( this RawFile file )
        {
            int count = file.ReadInt();
            if( count == 0 )
            {
                return null;
            }
            List<List<bool>> value = new List<List<bool>>(count);
            for( int i = 0 ; i < count ; ++i )
            {
                var item = List_boolRead(file);
                if( item != null )
                    value.Add(item);
            }
            return value;
        }
        public static List<bool> List_boolRead( this RawFile file )
        {
            int count = file.ReadInt();
            if( count == 0 )
            {
                return null;
            }
            List<bool> value = new List<bool>(count);
            for( int i = 0 ; i < count ; ++i )
            {
                var item = boolRead(file);
                value.Add(item);
            }
            return value;
        }
        /// <summary>
        /// Each bool takes one byte. Any non-zero byte reads as true, while RawFileWritter only
        /// writes 1 or 0.
        /// </summary>
        public static bool boolRead( this RawFile file )
        {
            return file.ReadByte() != 0;
        }
}
}
