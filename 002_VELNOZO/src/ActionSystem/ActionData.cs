/*
 * Holds one node of a serialized action tree and the binary format it is read from. ReadAction
 * parses the node in a fixed order: its type id, its tagged parameter values, its shared-variable
 * ids, its keyed non-shared values and then its children, depth-first. ReadData sorts each
 * parameter into a per-type list. An action later calls BeginRead and pulls its parameters back
 * with the Read methods in the order they were stored, and each typed list keeps its own cursor.
 * WriteValue and ReadValue encode a single value as a type tag byte followed by its payload.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace ActionSystem
{
    class vitrual
    {

    }
    public class ActionData
    {

        /// <summary>
        /// ActionDataSource passes this to ActionPool.Alloc, which uses it to pick the concrete
        /// action class for the node.
        /// </summary>
        public ActionType typeid;
        /// <summary>
        /// Stays null for a leaf, because ReadAction only allocates it when the child count is
        /// above zero; ActionDataSource.CreateAction checks for null before walking it.
        /// </summary>
        public ActionData[] children;
        /// <summary>
        /// Ints and bools share this list and its cursor, so an action has to read them interleaved
        /// exactly as they appeared in the stream.
        /// </summary>
        public List<int> int32data;
        /// <summary>
        /// Vector3, Vector4 and Color reads take three or four consecutive entries from this list,
        /// sharing its cursor with plain floats.
        /// </summary>
        public List<float> floatdata;
        public List<string> stringdata;
        public List<long> longdata;
        public List<List<int>> intListdata; // int32List

        /// <summary>
        /// Each cursor is the next position to read in its own list; BeginRead sets all five back
        /// to zero.
        /// </summary>
        public byte int32data_index;
        public byte floatdata_index;
        public byte stringdata_index;
        public byte longdata_index;
        public byte intList_index;

        /// <summary>
        /// Filled by ReadAction with the ids listed for this node, in stream order, with any
        /// repeats kept.
        /// </summary>
        public List<int> sharedVariables = new List<int>();
        /// <summary>
        /// Keyed values decoded with ReadValue; Dictionary.Add throws if a key repeats in the
        /// stream.
        /// </summary>
        public Dictionary<int, object> nonSharedVariables = new Dictionary<int, object>();

        public void BeginWrite()
        {
            // Replaces all five lists with empty ones, dropping any values already read into them.
            int32data = new List<int>();
            floatdata = new List<float>();
            stringdata = new List<string>();
            longdata = new List<long>();
            intListdata = new List<List<int>>();
        }
        /// <summary>
        /// Resets the cursors before an action reads its parameters.
        /// </summary>
        public void BeginRead()
        {
            int32data_index = 0;
            floatdata_index = 0;
            stringdata_index = 0;
            longdata_index = 0;
            intList_index = 0;
        }
        public int ReadInt32() { return int32data[int32data_index++]; }
        /// <summary>
        /// Bools share the int list; ReadData stores true as 1 and false as 0.
        /// </summary>
        public bool ReadBool() { return int32data[int32data_index++] != 0; }
        public float ReadFloat() { return floatdata[floatdata_index++]; }
        public string ReadString() { return stringdata[stringdata_index++]; }
        /// <summary>
        /// C# evaluates arguments left to right, so the three post-increments take x, y and z from
        /// consecutive positions; with the cursor at 2, this reads entries 2, 3 and 4 and leaves
        /// the cursor at 5.
        /// </summary>
        public Vector3 ReadVector3() { return new Vector3(floatdata[floatdata_index++], floatdata[floatdata_index++], floatdata[floatdata_index++]); }
        public long ReadLong() { return longdata[longdata_index++]; }
        public Vector4 ReadVector4()
        {
            return new Vector4(floatdata[floatdata_index++], floatdata[floatdata_index++], floatdata[floatdata_index++], floatdata[floatdata_index++]);
        }
        public Color ReadColor()
        {
            // Uses the same four-float layout that ReadData stores for a Vector4, taken here as r,
            // g, b and a.
            return new Color(floatdata[floatdata_index++], floatdata[floatdata_index++], floatdata[floatdata_index++], floatdata[floatdata_index++]);

        }
        /// <summary>
        /// Returns the stored list object itself, so any change the caller makes to it shows up in
        /// this node's data.
        /// </summary>
        public List<int> ReadIntList() { return intListdata[intList_index++]; }

        /// <summary>
        /// Writes a type tag byte, then the payload in BinaryWriter's little-endian layout; a null
        /// writes only the null tag. Types are matched exactly with GetType, so a subclass of a
        /// handled type goes to the error branch and writes nothing. For example, a Vector4 takes 1
        /// + 4 × 4 = 17 bytes.
        /// </summary>
        public static void WriteValue(BinaryWriter bw, object val)
        {
            if (val == null)
            {
                bw.Write((byte)ActionDefine.TypeIndex.eTypeNull);
                return;
            }
            var t = val.GetType();
            if (t == ActionDefine.TypeInt32)
            {
                bw.Write((byte)ActionDefine.TypeIndex.eTypeInt32);
                bw.Write((int)val);
            }
            else if (t == ActionDefine.TypeBool)
            {
                bw.Write((byte)ActionDefine.TypeIndex.eTypeBool);
                bw.Write((bool)val);
            }
            else if (t == ActionDefine.TypeFloat)
            {
                bw.Write((byte)ActionDefine.TypeIndex.eTypeFloat);
                bw.Write((float)val);
            }
            else if (t == ActionDefine.TypeString)
            {
                bw.Write((byte)ActionDefine.TypeIndex.eTypeString);
                // BinaryWriter prefixes the string with its UTF-8 byte length as a 7-bit encoded
                // integer, which is the layout BinaryReader.ReadString expects.
                bw.Write(val as string);
            }
            else if (t == ActionDefine.TypeVector3)
            {
                bw.Write((byte)ActionDefine.TypeIndex.eTypeVector3);
                var vec = (Vector3)val;

                bw.Write(vec.x);
                bw.Write(vec.y);
                bw.Write(vec.z);
            }
            else if (t == ActionDefine.TypeLong)
            {
                bw.Write((byte)ActionDefine.TypeIndex.eTypeLong);
                bw.Write((long)val);
            }
            else if (t == ActionDefine.TypeInt32List)
            {
                bw.Write((byte)ActionDefine.TypeIndex.eTypeInt32List);
                var list = (List<int>)val;
                // The count comes first so the reader can size the list; a three-element list
                // takes 1 + 4 + 3 × 4 = 17 bytes.
                bw.Write(list.Count);
                for (int i = 0; i < list.Count; ++i)
                    bw.Write(list[i]);
            }
            else if (t == ActionDefine.TypeVector4)
            {
                bw.Write((byte)ActionDefine.TypeIndex.eTypeVector4);
                var vec = (Vector4)val;

                bw.Write(vec.x);
                bw.Write(vec.y);
                bw.Write(vec.z);
                bw.Write(vec.w);
            }
            else
            {
                Debug.LogErrorFormat("unknow data type {0}", t);
            }
        }
        /// <summary>
        /// Decodes one tagged value into the matching typed list. size is the node's total value
        /// count and is used only as the initial capacity of whichever list is created. Vector3 and
        /// Vector4 append three or four floats rather than one entry, and bools are stored as ints.
        /// </summary>
        public void ReadData(BinaryReader br, ushort size)
        {
            var dt = (ActionDefine.TypeIndex)br.ReadByte();

            switch (dt)
            {
                case ActionDefine.TypeIndex.eTypeInt32:
                    {
                        // Lists are created lazily, so a type the node never uses stays null
                        // unless BeginWrite ran first.
                        if (int32data == null)
                            int32data = new List<int>(size);
                        var v = br.ReadInt32();
                        int32data.Add(v);
                        break;
                    }
                case ActionDefine.TypeIndex.eTypeBool:
                    {
                        if (int32data == null)
                            int32data = new List<int>(size);
                        var v = br.ReadBoolean() ? 1 : 0;
                        int32data.Add(v);
                        break;
                    }
                case ActionDefine.TypeIndex.eTypeFloat:
                    {
                        if (floatdata == null)
                            floatdata = new List<float>(size);
                        var v = br.ReadSingle();
                        floatdata.Add(v);
                        break;
                    }
                case ActionDefine.TypeIndex.eTypeString:
                    {
                        if (stringdata == null)
                            stringdata = new List<string>(size);
                        var v = br.ReadString();
                        stringdata.Add(v);
                        break;
                    }
                case ActionDefine.TypeIndex.eTypeVector3:
                    {
                        if (floatdata == null)
                            floatdata = new List<float>(size);

                        floatdata.Add(br.ReadSingle());
                        floatdata.Add(br.ReadSingle());
                        floatdata.Add(br.ReadSingle());
                        break;
                    }
                case ActionDefine.TypeIndex.eTypeLong:
                    {
                        if (longdata == null)
                            longdata = new List<long>(size);
                        var v = br.ReadInt64();
                        longdata.Add(v);
                        break;
                    }
                case ActionDefine.TypeIndex.eTypeVector4:
                    {
                        if (floatdata == null)
                            floatdata = new List<float>(size);
                        floatdata.Add(br.ReadSingle());
                        floatdata.Add(br.ReadSingle());
                        floatdata.Add(br.ReadSingle());
                        floatdata.Add(br.ReadSingle());
                        break;
                    }
                case ActionDefine.TypeIndex.eTypeInt32List:
                    {
                        if (intListdata == null)
                            intListdata = new List<List<int>>(size);
                        // The element count is a signed int; a count of zero still adds one empty
                        // list, which occupies one slot in intListdata.
                        var count = br.ReadInt32();
                        var v = new List<int>(count);
                        for (int i = 0; i < count; ++i)
                            v.Add(br.ReadInt32());
                        intListdata.Add(v);
                        break;
                    }
                // An unhandled tag is logged and its payload is not consumed, so later reads in
                // the stream shift.
                default:
                    Debug.LogErrorFormat("unknow data type {0}", dt);
                    break;
            }
        }
        /// <summary>
        /// Decodes one tagged value; game objects and nulls decode to null, and an unknown tag logs
        /// and returns a boxed int 0.
        /// </summary>
        public static object ReadValue(BinaryReader br)
        {
            var dt = (ActionDefine.TypeIndex)br.ReadByte();
            switch (dt)
            {
                case ActionDefine.TypeIndex.eTypeInt32: { return br.ReadInt32(); }
                case ActionDefine.TypeIndex.eTypeBool: { return br.ReadBoolean(); }
                case ActionDefine.TypeIndex.eTypeFloat: { return br.ReadSingle(); }
                case ActionDefine.TypeIndex.eTypeString: { return br.ReadString(); }
                case ActionDefine.TypeIndex.eTypeVector3:
                    var x = br.ReadSingle();
                    var y = br.ReadSingle();
                    var z = br.ReadSingle();

                    return new Vector3(x, y, z);
                case ActionDefine.TypeIndex.eTypeLong: { return br.ReadInt64(); }
                case ActionDefine.TypeIndex.eTypeInt32List:
                    {
                        var count = br.ReadInt32();
                        // A zero count returns a fresh empty list, so this case never yields null.
                        if (count == 0) return new List<int>();
                        var intList = new List<int>(count);
                        for (int i = 0; i < count; ++i)
                        {
                            intList.Add(br.ReadInt32());
                        }
                        return intList;
                    }
                case ActionDefine.TypeIndex.eTypeVector4:
                    return new Vector4(br.ReadSingle(), br.ReadSingle(), br.ReadSingle(), br.ReadSingle());
                case ActionDefine.TypeIndex.eTypeNull:
                case ActionDefine.TypeIndex.eTypeGameObject:
                    return null;
                default:
                    Debug.LogErrorFormat("unknow data type {0}", dt);
                    break;
            }
            // Reached only from the default branch, which leaves the stream just after the tag
            // byte.
            return 0;
        }

        public void WriteAction(BinaryWriter bw)
        {

        }
        public void ReadAction(BinaryReader br)
        {
            // A node is a ushort type id followed by four byte-counted sections in fixed order:
            // parameter values, shared-variable ids, keyed non-shared values and children. Because
            // each count is one byte, a section holds at most 255 entries.
            typeid = (ActionType)br.ReadUInt16();

            // The value count also serves as the capacity hint passed to each ReadData call.
            var size = br.ReadByte();
            for (int i = 0; i < size; ++i)
                ReadData(br, size);
            size = br.ReadByte();
            for (int i = 0; i < size; ++i)
                sharedVariables.Add(br.ReadInt32());
            size = br.ReadByte();
            for (int i = 0; i < size; ++i)
            {
                var key = br.ReadInt32();
                var val = ReadValue(br);
                // The key is read before its value; the value's own tag decides how many bytes
                // follow.
                nonSharedVariables.Add(key, val);
            }
            size = br.ReadByte();
            if (size > 0)
            {
                children = new ActionData[size];
                // Children are read recursively in place, so each child's whole subtree must
                // appear in the stream before the next sibling's.
                for (int i = 0; i < size; ++i)
                {
                    var child = new ActionData();
                    child.ReadAction(br);
                    children[i] = child;
                }
            }
        }
    }
}
