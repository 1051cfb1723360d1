/*
 * Loads a binary protocol description into lookup tables, then uses it to decode incoming network
 * packets directly onto the Lua stack and to encode Lua call arguments into outgoing packets. Load
 * reads the file through NetWorkProtocolInfo's factory methods and copies its struct lookups into
 * this singleton's fields. Init binds the main Lua state and the OnRecvPacket function, and
 * registers Parse with the network manager; both must run before packets arrive. For incoming
 * packets, Parse finds the receive definition, ParseOnePass opens a protected Lua call, and
 * RecvOnePass walks the fields, recursing into structs and arrays. For outgoing packets,
 * CreateNetPacket and SendNetPacket check each Lua argument with Write. The instance fields
 * longCompareValue and _lastwritecount carry one field's value to later conditional or array
 * fields, so field order matters.
 */
using System;
using System.Collections.Generic;
using Common;
using UnityEngine;
using LuaInterface;
namespace NetWorkUnit {
    /// <summary>
    /// Singleton that owns the parsed protocol tables, the Lua state and callback, and the
    /// DataBlock pool. Its decode and encode methods share instance state, so calls are not
    /// reentrant across packets.
    /// </summary>
    public class NetWorkProtocolParser : Singleton<NetWorkProtocolParser> {
        /// <summary>
        /// Parsed protocol description. It holds the protocols keyed by system id and the shared
        /// struct table, and the load step builds name and id lookups for those structs.
        /// </summary>
        public class NetWorkProtocolInfo {
            /// <summary>
            /// Keyed by system id. Each Protocel's send and recv tables map a message id to its
            /// field list.
            /// </summary>
            public Dictionary<int, Protocel> protos;
            /// <summary>
            /// A pseudo-protocol whose send and recv tables hold the struct definitions that fields
            /// refer to through typename_id.
            /// </summary>
            public Protocel netstruct;
            public Protocel attrstruct;
            public Protocel gameattr;
            public Dictionary<string, Dictionary<int, int>> attrstruct_typelookup;
            /// <summary>
            /// Struct lookup by name. When a send struct has the same name as a recv struct, the
            /// send struct replaces it here and a warning is logged.
            /// </summary>
            public Dictionary<string, PFunction> structLookup;
            /// <summary>
            /// Struct lookup by id, filled with the indexer, so a send struct whose id matches a
            /// recv struct silently overwrites it. RecvOnePass and Write use this table for struct
            /// fields and for switch targets.
            /// </summary>
            public Dictionary<int, PFunction> int_structLookup;
            public Dictionary<string, PFunction> variableLookup;
            public Dictionary<int, PFunction> int_variableLookup;
            /// <summary>
            /// Reads a counted list of definitions. Each definition is an int id, an int argument
            /// count and a string name. Each argument follows as a byte type, a byte subtype, an
            /// int count, a string name, an int typename_id and an int condition. Only when the
            /// condition is nonzero does a skip block follow: an int index, an int count and that
            /// many ints. The info and parentKey parameters are not read. The result is keyed by
            /// id.
            /// </summary>
            public static Dictionary<int, PFunction> CreatePFunction(NetWorkProtocolInfo info, ConfigData.RawFile rawFile, int parentKey) {
                var functionCount = rawFile.ReadInt();
                // Preallocates the table from the file's count; a negative count makes the
                // Dictionary constructor throw ArgumentOutOfRangeException.
                var dictionary = new Dictionary<int, PFunction>(functionCount);
                for (var i = 0; i < functionCount; i++) {
                    var pfunction = new PFunction();
                    var id = rawFile.ReadInt();
                    var argCount = rawFile.ReadInt();
                    pfunction.id = id;
                    pfunction.name = rawFile.ReadString();
                    if (argCount > 0) {
                        var list = new List<ProtocelParams>(argCount);
                        for (var j = 0; j < argCount; j++) {
                            var protocelParams = new ProtocelParams();
                            protocelParams.type = rawFile.ReadByte();
                            protocelParams.subtype = rawFile.ReadByte();
                            var paramCount = rawFile.ReadInt();
                            // The count is stored as a short. Convert.ToInt16 throws
                            // OverflowException for values outside the short range, such as 40000,
                            // which aborts the whole load.
                            protocelParams.count = Convert.ToInt16(paramCount);
                            protocelParams.name = rawFile.ReadString();
                            protocelParams.typename_id = rawFile.ReadInt();
                            protocelParams.condition = rawFile.ReadInt();
                            // Condition 0 means the field is unconditional and carries no skip
                            // block in the file. Reading a block here anyway would shift every
                            // later read and corrupt the rest of the description.
                            if (protocelParams.condition != 0) {
                                protocelParams.condition_args = new ProtocelSkipParams();
                                protocelParams.condition_args.index = rawFile.ReadInt();
                                var conditionArgCount = rawFile.ReadInt();
                                // With a zero count, args stays null, so a condition that indexes
                                // args would fail at decode time.
                                if (conditionArgCount > 0) {
                                    var conditionArgs = new List<int>(conditionArgCount);
                                    for (var k = 0; k < conditionArgCount; k++) {
                                        conditionArgs.Add(rawFile.ReadInt());
                                    }
                                    protocelParams.condition_args.args = conditionArgs;
                                }
                            }
                            list.Add(protocelParams);
                        }
                        pfunction.args = list;
                    } else {
                        // An empty list rather than null lets callers test args.Count without a
                        // null check.
                        pfunction.args = new List<ProtocelParams>();
                    }
                    // Dictionary.Add throws ArgumentException on a duplicate id within the same
                    // table.
                    dictionary.Add(id, pfunction);
                }
                return dictionary;
            }
            /// <summary>
            /// Reads one protocol: its system id, then the send table, then the recv table. The
            /// file must store them in exactly this order, because both tables share the same
            /// layout and cannot be told apart.
            /// </summary>
            public static Protocel CreateProtocel(ConfigData.RawFile rawFile, NetWorkProtocolInfo info) {
                var id = rawFile.ReadInt();
                var protocel = new Protocel();
                protocel.id = id;
                protocel.send = CreatePFunction(info, rawFile, id);
                protocel.recv = CreatePFunction(info, rawFile, id);
                return protocel;
            }
            /// <summary>
            /// File layout: two strings that are skipped, the struct send table, the struct recv
            /// table, a skipped string, the protocol count, that many protocols, and a trailing
            /// string. Struct lookups are built from recv first and then send, so on a name clash
            /// the send entry wins. The id table takes the last entry written for each id.
            /// </summary>
            public static NetWorkProtocolInfo CreateNetWorkProtocolInfo(ConfigData.RawFile rawFile) {
                var netWorkProtocolInfo = new NetWorkProtocolInfo();
                // The two leading strings are read only to advance the stream to the struct
                // tables; their contents are not kept.
                rawFile.ReadString();
                rawFile.ReadString();
                netWorkProtocolInfo.netstruct = new Protocel();
                netWorkProtocolInfo.netstruct.send = CreatePFunction(netWorkProtocolInfo, rawFile, 0);
                netWorkProtocolInfo.netstruct.recv = CreatePFunction(netWorkProtocolInfo, rawFile, 0);
                netWorkProtocolInfo.structLookup = new Dictionary<string, PFunction>();
                netWorkProtocolInfo.int_structLookup = new Dictionary<int, PFunction>();
                if (netWorkProtocolInfo.netstruct.recv != null) {
                    foreach (var recvPair in netWorkProtocolInfo.netstruct.recv) {
                        var recvStruct = recvPair.Value;
                        if (netWorkProtocolInfo.structLookup.ContainsKey(recvStruct.name)) {
                            netWorkProtocolInfo.structLookup[recvStruct.name] = recvStruct;
                            Debug.LogWarningFormat("NetWorkProtocolParser recv struct dup name:{0} id:{1}", new object[] {
                                recvStruct.name,
                                recvStruct.id
                            });
                        } else {
                            netWorkProtocolInfo.structLookup.Add(recvStruct.name, recvStruct);
                        }
                        // The indexer is used here rather than Add, so a repeated id replaces the
                        // earlier struct instead of throwing.
                        netWorkProtocolInfo.int_structLookup[recvStruct.id] = recvStruct;
                    }
                }
                if (netWorkProtocolInfo.netstruct.send != null) {
                    foreach (var sendPair in netWorkProtocolInfo.netstruct.send) {
                        var sendStruct = sendPair.Value;
                        if (netWorkProtocolInfo.structLookup.ContainsKey(sendStruct.name)) {
                            netWorkProtocolInfo.structLookup[sendStruct.name] = sendStruct;
                            Debug.LogWarningFormat("NetWorkProtocolParser send struct dup name:{0} id:{1}", new object[] {
                                sendStruct.name,
                                sendStruct.id
                            });
                        } else {
                            netWorkProtocolInfo.structLookup.Add(sendStruct.name, sendStruct);
                        }
                        netWorkProtocolInfo.int_structLookup[sendStruct.id] = sendStruct;
                    }
                }
                // Skips the separator string that sits between the struct tables and the protocol
                // count.
                rawFile.ReadString();
                var protoCount = rawFile.ReadInt();
                netWorkProtocolInfo.protos = new Dictionary<int, Protocel>(protoCount);
                for (var i = 0; i < protoCount; i++) {
                    var protocel = CreateProtocel(rawFile, netWorkProtocolInfo);
                    // Add throws on a duplicate system id, which stops the load.
                    netWorkProtocolInfo.protos.Add(protocel.id, protocel);
                }
                rawFile.ReadString();
                return netWorkProtocolInfo;
            }
        }
        /// <summary>
        /// Pooled holder for one decoded value, which pushes itself onto Lua and then returns
        /// itself to the pool. The static pool is the parser instance's queue, assigned in the
        /// parser's constructor, so GetDataBlock and Recycle depend on that constructor having run.
        /// </summary>
        public class DataBlock {
            public DataBlock() {
            }
            /// <summary>
            /// Drops the payload and name references so a pooled block does not keep the previous
            /// value alive. The type is not reset here; GetDataBlock sets it on every reuse.
            /// </summary>
            public void cleanup() {
                data = null;
                name = null;
            }
            protected byte type;
            public string name;
            public object data;
            private const byte nil = 0;
            internal static Queue<DataBlock> _pool;
            /// <summary>
            /// Takes a block from the pool, or creates one when the pool is empty, and stamps it
            /// with the requested type. The caller fills name and data.
            /// </summary>
            public static DataBlock GetDataBlock(byte datatype) {
                DataBlock dataBlock = null;
                if (DataBlock._pool.Count == 0) {
                    dataBlock = new DataBlock();
                } else {
                    dataBlock = DataBlock._pool.Dequeue();
                    dataBlock.cleanup();
                }
                dataBlock.type = datatype;
                return dataBlock;
            }
            public static void Recycle(DataBlock block) {
                DataBlock._pool.Enqueue(block);
            }
            /// <summary>
            /// Adds the value as an argument of func. Scalar types go through func.Push. Arrays and
            /// structs are first built as a table on the Lua stack by Push(state), and PushOne then
            /// counts that table as one argument. Push(state) already recycles the block, so
            /// recycle is cleared to stop the block from being queued twice. Types with no case
            /// push nothing but are still recycled.
            /// </summary>
            public void Push(LuaFunction func, LuaState state) {
                var recycle = true;
                var eDataType = (eDataType)type;
                switch (eDataType) {
                    case eDataType.Char: {
                            // Unboxing needs the exact CLR type: data must hold a char, byte,
                            // short, ushort, int, uint, long, ulong, float or string to match its
                            // type, or the cast throws InvalidCastException.
                            var charValue = (int)((char)data);
                            func.Push(charValue);
                            break;
                        }
                    case eDataType.UChar: {
                            var ucharValue = (int)((byte)data);
                            func.Push(ucharValue);
                            break;
                        }
                    case eDataType.Short: {
                            var shortValue = (int)((short)data);
                            func.Push(shortValue);
                            break;
                        }
                    case eDataType.UShort: {
                            var ushortValue = (int)((ushort)data);
                            func.Push(ushortValue);
                            break;
                        }
                    case eDataType.Int:
                        var intValue = (int)data;
                        func.Push(intValue);
                        break;
                    case eDataType.UInt:
                        var uintValue = (uint)data;
                        func.Push(uintValue);
                        break;
                    case eDataType.Int64:
                        var longValue = (long)data;
                        func.Push(longValue);
                        break;
                    case eDataType.UInt64:
                        var ulongValue = (ulong)data;
                        func.Push(ulongValue);
                        break;
                    case eDataType.Float: {
                            // The float is widened to double before it is pushed.
                            var floatValue = (double)((float)data);
                            func.Push(floatValue);
                            break;
                        }
                    case eDataType.String: {
                            var result = data as string;
                            // A null or non-string payload is pushed as an empty string rather
                            // than nil.
                            if (result == null) {
                                result = "";
                            }
                            func.Push(result);
                            break;
                        }
                    case eDataType.Array: {
                            Push(state);
                            recycle = false;
                            func.PushOne();
                            break;
                        }
                    case eDataType.Struct: {
                            Push(state);
                            recycle = false;
                            func.PushOne();
                            break;
                        }
                }
                if (recycle) {
                    DataBlock.Recycle(this);
                }
            }
            /// <summary>
            /// Pushes the value onto the Lua stack. Arrays become tables with 1-based integer keys,
            /// and structs become tables keyed by each child's name. Children are pushed
            /// recursively, and each child recycles itself. A null list pushes the number 0 instead
            /// of a table. The block recycles itself at the end in every case.
            /// </summary>
            public void Push(LuaState state) {
                var eDataType = (eDataType)type;
                switch (eDataType) {
                    case eDataType.Char:
                        // Char is pushed as ushort and UChar as short, both wider types that keep
                        // the value; for example, byte 200 arrives as 200.
                        state.Push((ushort)((char)data));
                        break;
                    case eDataType.UChar:
                        state.Push((short)((byte)data));
                        break;
                    case eDataType.Short:
                        state.Push((short)data);
                        break;
                    case eDataType.UShort:
                        state.Push((ushort)data);
                        break;
                    case eDataType.Int:
                        state.Push((int)data);
                        break;
                    case eDataType.UInt:
                        state.Push((uint)data);
                        break;
                    case eDataType.Int64:
                        state.Push((long)data);
                        break;
                    case eDataType.UInt64:
                        state.Push((ulong)data);
                        break;
                    case eDataType.Float:
                        state.Push((double)((float)data));
                        break;
                    case eDataType.String: {
                            var result = data as string;
                            if (result == null) {
                                result = "";
                            }
                            state.Push(result);
                            break;
                        }
                    case eDataType.Array: {
                            var list = data as List<DataBlock>;
                            if (list == null) {
                                state.Push((short)0);
                            } else {
                                // The new table is on top of the stack. Each child value is pushed
                                // above it, so the table sits at -2 for LuaRawSetI. Keys are i+1,
                                // so a three-element list fills keys 1, 2 and 3.
                                state.LuaCreateTable(list.Count, 0);
                                for (var i = 0; i < list.Count; i++) {
                                    list[i].Push(state);
                                    state.LuaRawSetI(-2, i + 1);
                                }
                            }
                            break;
                        }
                    case eDataType.Struct: {
                            var fields = data as List<DataBlock>;
                            if (fields == null) {
                                state.Push((short)0);
                            } else {
                                state.LuaCreateTable(fields.Count, 0);
                                foreach (var dataBlock in fields) {
                                    // The key is pushed first and then the value, leaving the
                                    // table at -3 for LuaRawSet.
                                    state.Push(dataBlock.name);
                                    dataBlock.Push(state);
                                    state.LuaRawSet(-3);
                                }
                            }
                            break;
                        }
                }
                DataBlock.Recycle(this);
            }
        }
        /// <summary>
        /// Operands of a field's condition. For compare conditions, args[0] or the whole list is
        /// matched against the captured value. For the switch condition, args is a table of struct
        /// indexes selected by that value. The index is read from the file but not used by the
        /// decoder.
        /// </summary>
        public class ProtocelSkipParams {
            public ProtocelSkipParams() {
            }
            public int index;
            public List<int> args;
        }
        /// <summary>
        /// One field of a message or struct. type and subtype hold eDataType values, and condition
        /// holds an eSkipMethod value. typename_id names a struct in the id lookup.
        /// </summary>
        public class ProtocelParams {
            public ProtocelParams() {
            }
            public byte type;
            public string name = "";
            /// <summary>
            /// On an Array field, a positive count is a fixed length. On a Char, UChar, Short or
            /// UShort field, a positive count marks that field's value as the length of the next
            /// variable-length Array.
            /// </summary>
            public short count;
            public byte subtype;
            public int condition;
            public ProtocelSkipParams condition_args;
            public int typename_id;
        }
        /// <summary>
        /// One protocol: its system id plus send and recv tables keyed by message id.
        /// </summary>
        public class Protocel {
            public Protocel() {
            }
            public int id;
            public Dictionary<int, PFunction> recv;
            public Dictionary<int, PFunction> send;
        }
        /// <summary>
        /// A message or struct definition: its ordered fields, its id and its name.
        /// </summary>
        public class PFunction {
            public PFunction() {
            }
            public List<ProtocelParams> args;
            public Dictionary<int, int> typelookup;
            public int id;
            public string name = "";
        }
        private delegate void LogFormatDelegate(string format, params object[] args);
        /// <summary>
        /// Condition codes that RecvOnePass and Write match as raw ints. eCompareValue marks the
        /// field whose value is captured. The others decide, before a field is read, whether
        /// decoding continues: contain, not contain, less, greater and equal test the captured
        /// value, and switch struct uses it to pick another definition.
        /// </summary>
        public enum eSkipMethod {
            eNone = 0x0,
            eLess = -1,
            eGreater = 1,
            eContain = 2,
            eNot_Contain = -2,
            eCompareValue = -255,
            eSwitchStruct = 100,
            eEqual = 255
        }
        /// <summary>
        /// Wire type codes, stored as bytes in ProtocelParams.type and subtype. EndOfAttr has no
        /// case in the decode or encode switches.
        /// </summary>
        public enum eDataType {
            None = 0x0,
            Char = 0x1,
            UChar = 0x2,
            Short = 0x3,
            UShort = 0x4,
            Int = 0x5,
            UInt = 0x6,
            Int64 = 0x7,
            UInt64 = 0x8,
            Float = 0x9,
            String = 0xa,
            Struct = 0xb,
            Array = 0xc,
            EndOfAttr = 255
        }
        /// <summary>
        /// Shared with the static DataBlock pool through the constructor.
        /// </summary>
        public Queue<DataBlock> _pool = new Queue<DataBlock>();
        private Dictionary<string, PFunction> _structLookup = new Dictionary<string, PFunction>();
        private Dictionary<int, PFunction> _int_structLookup = new Dictionary<int, PFunction>();
        private Dictionary<string, PFunction> _attrLookup = new Dictionary<string, PFunction>();
        private Dictionary<string, PFunction> _variableLookup = new Dictionary<string, PFunction>();
        private Dictionary<int, PFunction> _int_variableLookup = new Dictionary<int, PFunction>();
        private Dictionary<string, int> _struct_name_hash = new Dictionary<string, int>();
        /// <summary>
        /// The value of the most recent UChar or UShort written. It tells the next Array field
        /// without a fixed count how many elements are expected, and a value of zero makes that
        /// array write nothing.
        /// </summary>
        private int _lastwritecount;
        /// <summary>
        /// Added to a switch table entry to form the struct id looked up in _int_structLookup; for
        /// example, entry 5 becomes struct 10005.
        /// </summary>
        public const int STRUCT_RECV_PREFIX = 10000;
        public const int STRUCT_SEND_PREFIX = 11000;
        public const int GAMEATTR_PREFIX = 3000;
        public const int CHATTR_RECV_MONSTER = 20003;
        public const int CHATTR_RECV_ACTOR = 20004;
        /// <summary>
        /// Points the static DataBlock pool at this instance's queue. A second instance would
        /// redirect every DataBlock to its own queue.
        /// </summary>
        public NetWorkProtocolParser() {
            NetWorkProtocolParser.DataBlock._pool = _pool;
        }
        public NetWorkProtocolInfo netWorkProtocolInfo {
            get {
                return _info;
            }
        }
        /// <summary>
        /// Decodes one packet into a protected call of OnRecvPacket. Messages with no fields use a
        /// plain Call with sid and pid. For messages with fields, the call gets sid and pid and
        /// then the values. With more than 5 fields, the values go into one table keyed 1..n;
        /// otherwise each value is a separate argument. An exception logs, ends the call without
        /// running Lua and returns false. The method returns true only for the no-field case, and
        /// Parse discards the result.
        /// </summary>
        public bool ParseOnePass(int sid, int pid, NetPacket packet) {
            // The captured compare value and the write count are instance-wide, so they are
            // cleared here to keep values from the previous packet from steering this packet's
            // conditions.
            longCompareValue = 0L;
            bCompareValueSet = false;
            _lastwritecount = 0;
            Protocel protocel = null;
            if (_info.protos.TryGetValue(sid, out protocel)) {
                PFunction pfunction = null;
                if (protocel.recv.TryGetValue(pid, out pfunction)) {
                    if (pfunction.args.Count == 0) {
                        Do_SendToLua(sid, pid, _OnRecvPacket);
                        return true;
                    }
                    var top = _state.LuaGetTop();
                    var luaFunction = _OnRecvPacket;
                    luaFunction.BeginPCall();
                    luaFunction.Push(sid);
                    luaFunction.Push(pid);
                    var argIndex = 0;
                    try {
                        // Example: a 7-field message calls Lua with sid, pid and a table holding
                        // keys 1 to 7. A 3-field message calls Lua with sid, pid, a, b and c.
                        if (pfunction.args.Count > 5) {
                            // The table is created and counted as the third argument before
                            // decoding. RecvOnePass is then given no function and naming off, so
                            // every value goes into this table by index.
                            _state.LuaCreateTable(pfunction.args.Count, 0);
                            luaFunction.PushOne();
                            RecvOnePass(sid, pid, packet, pfunction, false, null, out argIndex, true);
                        } else {
                            RecvOnePass(sid, pid, packet, pfunction, false, _OnRecvPacket, out argIndex, true);
                        }
                    } catch (Exception e) {
                        Debug.LogException(e);
                        // EndPCall without PCall abandons the pushed arguments, so a packet that
                        // fails to decode never reaches Lua.
                        luaFunction.EndPCall();
                        return false;
                    }
                    luaFunction.PCall();
                    luaFunction.EndPCall();
                    var endTop = _state.LuaGetTop();
                    // The stack is expected to be empty after the call. Any leftover slot is
                    // logged together with the starting height for comparison.
                    if (endTop != 0) {
                        Debug.LogErrorFormat("{0} {1} Lua Stack Error beginTop = {2} endTop = {3}", new object[] {
                            sid,
                            pid,
                            top,
                            endTop
                        });
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Stores the value on top of the stack into the table below it. In named mode the key was
        /// pushed before the value, so the table is at -3. Otherwise the table is at -2 and the key
        /// is i+1.
        /// </summary>
        private void LuaState_SetTable(bool naming, int i) {
            if (naming) {
                _state.LuaRawSet(-3);
            } else {
                _state.LuaRawSetI(-2, i + 1);
            }
        }
        /// <summary>
        /// Logs an error with the system and message ids, the package length and the amount read
        /// when the packet has not been consumed exactly.
        /// </summary>
        protected void CheckPackIsReadAll(NetPacket packet) {
            if (!packet.ReadAll()) {
                Debug.LogError(string.Format("【{0}_{1}】数据读取长度和包体长度不一致【包长：{2} 读取数据长度：{3}】", new object[] {
                    packet.SysId,
                    packet.MsgId,
                    packet.PackageLength,
                    packet.TellSize
                }));
            }
        }
        /// <summary>
        /// Reads f's fields in order. Each value either becomes an argument of func or goes into
        /// the table on top of the Lua stack, keyed by name when naming is set and by 1-based index
        /// otherwise. Before a field is read, its condition is checked against longCompareValue.
        /// When the check fails, decoding of this definition stops, argIndex becomes that field's
        /// index, and the method still returns true. Structs recurse in named mode. An unknown
        /// struct, condition or None type throws.
        /// </summary>
        internal bool RecvOnePass(int sid, int pid, NetPacket packet, PFunction f, bool naming, LuaFunction func, out int argIndex, bool checkPacket = false) {
            var args = f.args;
            var success = true;
            // Length carried from the last Char, UChar, Short or UShort field that has a positive
            // count. The next Array without a fixed count consumes it, and it is then reset to 0.
            var arrayCount = 0;
            var error = "";
            for (var i = 0; i < args.Count; i++) {
                var protocelParams = args[i];
                var count = protocelParams.count;
                var type = protocelParams.type;
                var condition = protocelParams.condition;
                switch (condition) {
                    case 0:
                    // Code -255 does not gate the field; it only marks the field whose value is
                    // captured below.
                    case -255:
                        break;
                    // Contain: decoding continues only if the captured value is in args. For
                    // example, with args {1, 3}, a value of 3 continues and a value of 2 stops.
                    // Convert.ToInt32 throws OverflowException if the captured long does not fit
                    // in an int.
                    case 2:
                        bCompareValueSet = false;
                        if (!protocelParams.condition_args.args.Contains(Convert.ToInt32(longCompareValue))) {
                            argIndex = i;
                            return true;
                        }
                        break;
                    // Switch struct: the captured value indexes the switch table. A negative entry
                    // stops decoding. Otherwise entry plus 10000 names a struct whose field list
                    // replaces the current one, and i-- followed by continue resumes at the same
                    // position i in the new list. For example, value 1 with args {-1, 4} selects
                    // struct 10004 and resumes reading its fields from index i onward.
                    case 100: {
                            bCompareValueSet = false;
                            var skipParams = protocelParams.condition_args;
                            var switchIndex = Convert.ToInt32(longCompareValue);
                            // An out-of-range index logs an error and falls back to entry 0. A
                            // negative index is not caught here and makes the list indexer throw,
                            // as does an empty table even after the fallback.
                            if (switchIndex >= skipParams.args.Count) {
                                Debug.LogErrorFormat("unable to find eSwitchStruct index {0} {1} {2} {3}", new object[] { sid, pid, switchIndex, skipParams.args.Count});
                                switchIndex = 0;
                            }
                            var nextStructId = skipParams.args[switchIndex];
                            if (nextStructId < 0) {
                                argIndex = i;
                                return true;
                            }
                            nextStructId += STRUCT_RECV_PREFIX;
                            // f is a by-value parameter, so replacing it changes only this call's
                            // walk and leaves the caller's definition unchanged.
                            if (!_int_structLookup.TryGetValue(nextStructId, out f)) {
                                argIndex = i;
                                Debug.LogError("unable to find nextstructindex " + nextStructId);
                                return true;
                            }
                            args = f.args;
                            i--;
                            continue;
                        }
                    // Equal: decoding continues only when the captured value equals args[0].
                    case 255: {
                            bCompareValueSet = false;
                            var skipParams = protocelParams.condition_args;
                            if (longCompareValue != skipParams.args[0]) {
                                argIndex = i;
                                return true;
                            }
                            break;
                        }
                    default:
                        // Greater: decoding continues only when the captured value is strictly
                        // above args[0]. For example, with args[0] = 10, a value of 11 continues
                        // and a value of 10 stops.
                        if (condition == 1) {
                            bCompareValueSet = false;
                            var skipParams = protocelParams.condition_args;
                            if (longCompareValue > skipParams.args[0]) {
                                break;
                            }
                            argIndex = i;
                            return true;
                        } else if (condition == -2) {
                            bCompareValueSet = false;
                            var skipParams = protocelParams.condition_args;
                            if (!skipParams.args.Contains(Convert.ToInt32(longCompareValue))) {
                                break;
                            }
                            argIndex = i;
                            return true;
                        } else if (condition == -1) {
                            bCompareValueSet = false;
                            var skipParams = protocelParams.condition_args;
                            if (longCompareValue < skipParams.args[0]) {
                                break;
                            }
                            argIndex = i;
                            return true;
                        } else {
                            // Any other code throws, and ParseOnePass catches the exception and
                            // abandons the whole packet.
                            throw new Exception(string.Format("condition error {0} {1}", sid, pid));
                        }
                }
                // The key is pushed before the value so that LuaState_SetTable finds the table at
                // -3. An empty name is replaced with the field index as text, such as "2", and
                // this change is written back into the shared definition.
                if (naming) {
                    if (string.IsNullOrEmpty(protocelParams.name)) {
                        protocelParams.name = i.ToString();
                    }
                    _state.Push(protocelParams.name);
                }
                var eDataType = (eDataType)type;
                switch (eDataType) {
                    case eDataType.Char: {
                            // Read as a signed byte, pushed to a table as short and as an int when
                            // it is a function argument. A negative value used as an array length
                            // makes the next array push nil.
                            var charValue = packet.ReadSByte();
                            // For example, a field with count 1 and value 3 makes the next Array
                            // without a fixed count read 3 elements.
                            arrayCount = ((count > 0) ? charValue : arrayCount);
                            // Captures the value for the following conditional fields. Only
                            // integer types can be captured; Float and String cannot.
                            if (protocelParams.condition == -255) {
                                longCompareValue = charValue;
                                bCompareValueSet = true;
                            }
                            if (func != null) {
                                func.Push((int)charValue);
                            } else {
                                _state.Push((short)charValue);
                                LuaState_SetTable(naming, i);
                            }
                            break;
                        }
                    case eDataType.UChar: {
                            var ucharValue = packet.ReadByte();
                            arrayCount = ((count > 0) ? ucharValue : arrayCount);
                            if (protocelParams.condition == -255) {
                                longCompareValue = ucharValue;
                                bCompareValueSet = true;
                            }
                            if (func != null) {
                                func.Push((int)ucharValue);
                            } else {
                                _state.Push((short)ucharValue);
                                LuaState_SetTable(naming, i);
                            }
                            break;
                        }
                    case eDataType.Short: {
                            var shortValue = packet.ReadShort();
                            arrayCount = ((count > 0) ? shortValue : arrayCount);
                            if (protocelParams.condition == -255) {
                                longCompareValue = shortValue;
                                bCompareValueSet = true;
                            }
                            if (func != null) {
                                func.Push((int)shortValue);
                            } else {
                                _state.Push(shortValue);
                                LuaState_SetTable(naming, i);
                            }
                            break;
                        }
                    case eDataType.UShort: {
                            var ushortValue = packet.ReadUShort();
                            arrayCount = ((count > 0) ? ushortValue : arrayCount);
                            if (protocelParams.condition == -255) {
                                longCompareValue = ushortValue;
                                bCompareValueSet = true;
                            }
                            if (func != null) {
                                func.Push((int)ushortValue);
                            } else {
                                _state.Push(ushortValue);
                                LuaState_SetTable(naming, i);
                            }
                            break;
                        }
                    // Int and wider types can be compared against but never supply an array
                    // length.
                    case eDataType.Int: {
                            var intValue = packet.ReadInt();
                            if (protocelParams.condition == -255) {
                                longCompareValue = intValue;
                                bCompareValueSet = true;
                            }
                            if (func != null) {
                                func.Push(intValue);
                            } else {
                                _state.Push(intValue);
                                LuaState_SetTable(naming, i);
                            }
                            break;
                        }
                    case eDataType.UInt: {
                            var uintValue = packet.ReadUInt();
                            if (protocelParams.condition == -255) {
                                longCompareValue = uintValue;
                                bCompareValueSet = true;
                            }
                            if (func != null) {
                                func.Push(uintValue);
                            } else {
                                _state.Push(uintValue);
                                LuaState_SetTable(naming, i);
                            }
                            break;
                        }
                    case eDataType.Int64: {
                            var longValue = packet.ReadInt64();
                            if (protocelParams.condition == -255) {
                                longCompareValue = longValue;
                                bCompareValueSet = true;
                            }
                            if (func != null) {
                                func.Push(longValue);
                            } else {
                                _state.Push(longValue);
                                LuaState_SetTable(naming, i);
                            }
                            break;
                        }
                    case eDataType.UInt64: {
                            var ulongValue = packet.ReadUInt64();
                            if (protocelParams.condition == -255) {
                                // A value above long.MaxValue wraps to a negative number when
                                // captured.
                                longCompareValue = (long)ulongValue;
                                bCompareValueSet = true;
                            }
                            if (func != null) {
                                func.Push(ulongValue);
                            } else {
                                _state.Push(ulongValue);
                                LuaState_SetTable(naming, i);
                            }
                            break;
                        }
                    case eDataType.Float:
                        if (func != null) {
                            func.Push((double)packet.ReadFloat());
                        } else {
                            _state.Push((double)packet.ReadFloat());
                            LuaState_SetTable(naming, i);
                        }
                        break;
                    // Struct: a table sized for named fields is created, the nested RecvOnePass
                    // fills it by field name, and the table then becomes an argument or is stored
                    // in the parent. A nested early stop still returns true, so the table holds
                    // only the fields read before the stop.
                    case eDataType.Struct: {
                            PFunction pfunction = null;
                            if (_int_structLookup.TryGetValue(protocelParams.typename_id, out pfunction)) {
                                _state.LuaCreateTable(0, pfunction.args.Count);
                                var structArgIndex = -1;
                                if (RecvOnePass(sid, pid, packet, pfunction, true, null, out structArgIndex)) {
                                    if (func != null) {
                                        func.PushOne();
                                    } else {
                                        LuaState_SetTable(naming, i);
                                    }
                                } else {
                                    success = false;
                                }
                            } else {
                                // An unknown typename_id throws, with the id as text in the
                                // message.
                                throw new Exception(string.Format("unable to find struct {0}", GetStructName(protocelParams.typename_id)));
                            }
                            break;
                        }
                    case eDataType.String:
                        if (func != null) {
                            func.Push(packet.ReadString());
                        } else {
                            _state.Push(packet.ReadString());
                            LuaState_SetTable(naming, i);
                        }
                        break;
                    // A fixed count takes priority over the carried length. For example, a
                    // preceding UShort count field with value 4 and no fixed count here gives 4
                    // elements. A zero or negative length pushes nil in place of a table.
                    case eDataType.Array:
                        if (protocelParams.count > 0) {
                            arrayCount = protocelParams.count;
                        }
                        if (arrayCount > 0) {
                            _state.LuaCreateTable(arrayCount, 0);
                            success = ParseReadArrayOnePass(sid, pid, packet, arrayCount, protocelParams);
                            // Reset so the same length cannot feed a later array.
                            arrayCount = 0;
                        } else {
                            _state.LuaPushNil();
                        }
                        if (func != null) {
                            func.PushOne();
                        } else {
                            LuaState_SetTable(naming, i);
                        }
                        break;
                    // None records an error message, and the check below then throws.
                    case eDataType.None:
                        success = false;
                        error = string.Format("error data type index = {0} type = {1}", i, type);
                        break;
                }
                if (!success) {
                    throw new Exception(string.Format("unable to parse netpacket {0} {1} error {2}", sid, pid, error));
                }
            }
            // -1 signals that every field was read without a condition stopping the walk.
            argIndex = -1;
            return true;
        }
        /// <summary>
        /// Reads one attribute pair into the table on top of the Lua stack. A byte selects a field
        /// of _var_struct and becomes the key, and that field's type sets the value width: UInt is
        /// read as uint, Float as float, and every other type as int. For example, byte 2 whose
        /// field is Float gives key 2 with a double value. A repeated key overwrites the earlier
        /// pair.
        /// </summary>
        internal void ParseVariableAttr(int sid, int pid, NetPacket packet, int lastarraycount, PFunction _var_struct) {
            var attrType = packet.ReadByte();
            // Bounds check so the selector byte cannot index past the field list.
            if (attrType >= _var_struct.args.Count) {
                throw new Exception("struct GAMEATTRSHORT utype overflows args.Count");
            }
            _state.Push((short)attrType);
            var eDataType = (eDataType)_var_struct.args[(int)attrType].type;
            switch (eDataType) {
                case eDataType.UInt: {
                        var uintValue = packet.ReadUInt();
                        _state.Push(uintValue);
                        break;
                    }
                case eDataType.Float: {
                        var floatValue = packet.ReadFloat();
                        _state.Push((double)floatValue);
                        break;
                    }
                default: {
                        var intValue = packet.ReadInt();
                        _state.Push(intValue);
                        break;
                    }
            }
            _state.LuaRawSet(-3);
        }
        /// <summary>
        /// Fills the table already on top of the Lua stack with lastarraycount elements of
        /// arg.subtype at keys 1..n. Any other subtype is treated as a struct: first as a
        /// named-field struct, one table per element, and then as a variable attribute struct,
        /// whose pairs all go into the same array table keyed by selector. If neither lookup
        /// matches, it throws. It returns true whenever it does not throw.
        /// </summary>
        internal bool ParseReadArrayOnePass(int sid, int pid, NetPacket packet, int lastarraycount, ProtocelParams arg) {
            PFunction pfunction = null;
            var eDataType = (eDataType)arg.subtype;
            switch (eDataType) {
                case eDataType.Char:
                    for (var i = 0; i < lastarraycount; i++) {
                        // Narrow element types are pushed as short to keep the signed or unsigned
                        // value.
                        _state.Push((short)packet.ReadSByte());
                        _state.LuaRawSetI(-2, i + 1);
                    }
                    break;
                case eDataType.UChar:
                    for (var i = 0; i < lastarraycount; i++) {
                        _state.Push((short)packet.ReadByte());
                        _state.LuaRawSetI(-2, i + 1);
                    }
                    break;
                case eDataType.Short:
                    for (var i = 0; i < lastarraycount; i++) {
                        _state.Push(packet.ReadShort());
                        _state.LuaRawSetI(-2, i + 1);
                    }
                    break;
                case eDataType.UShort:
                    for (var i = 0; i < lastarraycount; i++) {
                        _state.Push(packet.ReadUShort());
                        _state.LuaRawSetI(-2, i + 1);
                    }
                    break;
                case eDataType.Int:
                    for (var i = 0; i < lastarraycount; i++) {
                        _state.Push(packet.ReadInt());
                        _state.LuaRawSetI(-2, i + 1);
                    }
                    break;
                case eDataType.UInt:
                    for (var i = 0; i < lastarraycount; i++) {
                        _state.Push(packet.ReadUInt());
                        _state.LuaRawSetI(-2, i + 1);
                    }
                    break;
                case eDataType.Int64:
                    for (var i = 0; i < lastarraycount; i++) {
                        _state.Push(packet.ReadInt64());
                        _state.LuaRawSetI(-2, i + 1);
                    }
                    break;
                case eDataType.UInt64:
                    for (var i = 0; i < lastarraycount; i++) {
                        _state.Push(packet.ReadUInt64());
                        _state.LuaRawSetI(-2, i + 1);
                    }
                    break;
                case eDataType.Float:
                    for (var i = 0; i < lastarraycount; i++) {
                        _state.Push((double)packet.ReadFloat());
                        _state.LuaRawSetI(-2, i + 1);
                    }
                    break;
                case eDataType.String:
                    for (var i = 0; i < lastarraycount; i++) {
                        _state.Push(packet.ReadString());
                        _state.LuaRawSetI(-2, i + 1);
                    }
                    break;
                default:
                    if (_int_structLookup.TryGetValue(arg.typename_id, out pfunction)) {
                        var argIndex = 0;
                        for (var j = 0; j < lastarraycount; j++) {
                            _state.LuaCreateTable(0, pfunction.args.Count);
                            // Each element's table is filled in named mode and then stored at
                            // index j+1. An element whose conditions stop early keeps only the
                            // fields read so far.
                            RecvOnePass(sid, pid, packet, pfunction, true, null, out argIndex);
                            _state.LuaRawSetI(-2, j + 1);
                        }
                    } else if (_int_variableLookup.TryGetValue(arg.typename_id, out pfunction)) {
                        for (var i = 0; i < lastarraycount; i++) {
                            // Each pass reads one selector and value pair, so n passes add up to n
                            // keys rather than n indexed elements.
                            ParseVariableAttr(sid, pid, packet, lastarraycount, pfunction);
                        }
                    } else {
                        throw new Exception(string.Format("{0} {1} unable to find struct {2}", sid, pid, GetStructName(arg.typename_id)));
                    }
                    break;
            }
            return true;
        }
        /// <summary>
        /// Set by Load. Parse and the packet builders dereference it, so Load must succeed first.
        /// </summary>
        private NetWorkProtocolInfo _info;
        /// <summary>
        /// The value of the last field with condition -255. Because it is an instance field, a
        /// value captured in an outer message is also seen by conditions inside nested structs.
        /// </summary>
        private long longCompareValue;
        private bool bCompareValueSet;
        /// <summary>
        /// The Lua global OnRecvPacket, which receives sid, pid and the decoded values.
        /// </summary>
        private LuaFunction _OnRecvPacket;
        private LuaFunction _OnPrintPacket;
        private LuaState _state;
        private const int readunpackcount = 5;
        public static bool DebugLog;
        /// <summary>
        /// Binds the main Lua state and the receive and print functions, and then registers Parse
        /// as the socket receive delegate, so decoded packets can reach Lua from this point on.
        /// </summary>
        public void Init() {
            _state = LuaClient.GetMainState();
            _OnRecvPacket = _state.GetFunction("OnRecvPacket", true);
            _OnPrintPacket = _state.GetFunction("OnPrintPacket", true);
            NetworkManager.Instance.SetOnSocketReceviePacketDelegate(new NetworkManagerBase.OnSocketReceviePacketDelegate(Parse));
        }
        /// <summary>
        /// Releases the Lua function references and drops the state. Init must run again before
        /// packets can be delivered to Lua.
        /// </summary>
        public void OnLuaQuit() {
            _state = null;
            if (_OnRecvPacket != null) {
                _OnRecvPacket.Dispose();
                _OnRecvPacket = null;
            }
            if (_OnPrintPacket != null) {
                _OnPrintPacket.Dispose();
                _OnPrintPacket = null;
            }
        }
        /// <summary>
        /// Delivers a message that has no fields, passing only its system and message ids.
        /// </summary>
        private void Do_SendToLua(int sid, int pid, LuaFunction func) {
            func.Call(sid, pid);
        }
        private const int VARIABLE_GAMEATTR = 3000;
        /// <summary>
        /// Entry point for received packets. It returns true when the message id is defined in the
        /// recv table, whether or not decoding then succeeds. It returns false for an unknown
        /// system id, a missing recv table or an unknown message id. Unknown system ids are logged
        /// only when the network manager does not handle them in C#. IsExpensivePacket is not
        /// changed.
        /// </summary>
        internal bool Parse(int sid, int pid, NetPacket packet, ref bool IsExpensivePacket) {
            Protocel protocel = null;
            if (_info.protos.TryGetValue(sid, out protocel)) {
                PFunction pfunction = null;
                if (protocel.recv == null) {
                    Debug.LogErrorFormat("undefined protocel {0} {1}", new object[] {
                        sid,
                        pid
                    });
                    return false;
                }
                if (protocel.recv.TryGetValue(pid, out pfunction)) {
                    // A null field list is treated the same as an empty one.
                    if (pfunction.args == null || 0 == pfunction.args.Count) {
                        Do_SendToLua(sid, pid, _OnRecvPacket);
                        return true;
                    } else {
                        ParseOnePass(sid, pid, packet);
                        return true;
                    }
                }
            } else {
                if (!NetworkManager.Instance.ShouldProtocolHandleByCSharp(sid, pid)) {
                    Debug.LogErrorFormat("undefined protocel {0} {1}", new object[] {
                        sid,
                        pid
                    });
                }
                return false;
            }
            return false;
        }
        private const string cDataPath = "config/protocol/protocols.bytes";
        /// <summary>
        /// Formats a struct id for error messages, as its decimal text.
        /// </summary>
        public string GetStructName(int typeid) {
            return typeid.ToString();
        }
        /// <summary>
        /// Loads a protocol file and installs its struct lookups. A missing file returns without
        /// changing anything, so any earlier tables stay active. After loading, decoding and
        /// encoding resolve structs and switch targets through the new tables.
        /// </summary>
        public void Load(string fileName) {
            var rawFile = ConfigData.RawFile.CreateFromFileSystem(fileName, false);
            if (rawFile == null) {
                return;
            }
            _info = NetWorkProtocolInfo.CreateNetWorkProtocolInfo(rawFile);
            if (_info.netstruct == null) {
                return;
            }
            _structLookup = _info.structLookup;
            _int_structLookup = _info.int_structLookup;
            _variableLookup = _info.variableLookup;
            _int_variableLookup = _info.int_variableLookup;
            Debug.Log("Proto read Done");
        }
        /// <summary>
        /// Logs every Lua stack slot from top to bottom with its type. Strings, booleans and
        /// numbers also show their value. The default logger is Debug.LogErrorFormat.
        /// </summary>
        private static void stackDump(IntPtr L, LogFormatDelegate logDelegate = null) {
            logDelegate = (logDelegate != null) ? logDelegate : Debug.LogErrorFormat;
            var stackIndex = LuaDLL.lua_gettop(L);
            logDelegate(" ----------------  Stack Dump ----------------", new object[] {});
            logDelegate("stack count : {0}", new object[] {
                stackIndex
            });
            while (stackIndex > 0) {
                var luaTypes = LuaDLL.lua_type(L, stackIndex);
                switch (luaTypes) {
                    case LuaTypes.LUA_TSTRING:
                        logDelegate("\tstack {0}: \"{1}\" as {2}", new object[] {
                            stackIndex,
                            LuaDLL.lua_tostring(L, stackIndex),
                            luaTypes.ToString()
                        });
                        break;
                    case LuaTypes.LUA_TBOOLEAN:
                        logDelegate("\tstack {0}: {1} as {2}", new object[] {
                            stackIndex,
                            LuaDLL.lua_toboolean(L, stackIndex) ? "true" : "false",
                            luaTypes.ToString()
                        });
                        break;
                    case LuaTypes.LUA_TNUMBER:
                        logDelegate("\tstack {0}: {1} as {2}", new object[] {
                            stackIndex,
                            LuaDLL.lua_tonumber(L, stackIndex),
                            luaTypes.ToString()
                        });
                        break;
                    default:
                        logDelegate("\tstack {0}: {1}", new object[] {
                            stackIndex,
                            luaTypes.ToString()
                        });
                        break;
                }
                stackIndex--;
            }
            logDelegate("--------------- Stack Dump Finished ---------------", new object[] {});
        }
        private void LogErrWrite(LuaTypes luatype, NetPacket pack, int param_index, ProtocelParams param, eDataType expected) {
            Debug.LogErrorFormat("[NetPacket.Write] sysid={0} msgid={1} param.index={2} param.name={3} expected type {4} got {5}", new object[] {
                pack.SysId,
                pack.MsgId,
                param_index,
                param.name,
                expected,
                luatype
            });
        }
        /// <summary>
        /// Writes the Lua value at param_index into pack according to param.type. The Lua type must
        /// match: a number for the numeric types, a tolua int64 or uint64 userdata for the 64-bit
        /// types, a string, or a table for Struct and Array. A mismatch logs and returns false.
        /// Negative indexes are used when writing table elements that have been pushed to the top
        /// of the stack.
        /// </summary>
        private bool Write(IntPtr L, NetPacket pack, int param_index, ProtocelParams param) {
            var type = param.type;
            var luaTypes = LuaDLL.lua_type(L, param_index);
            switch (type) {
                case (byte)eDataType.Char:
                    if (luaTypes == LuaTypes.LUA_TNUMBER) {
                        // Casting from the Lua double drops any fractional part; for example, 3.7
                        // is written as 3.
                        pack.WriteSByte((sbyte)LuaDLL.lua_tonumber(L, param_index));
                        return true;
                    }
                    LogErrWrite(luaTypes, pack, param_index, param, (eDataType)type);
                    return false;
                case (byte)eDataType.UChar:
                    if (luaTypes == LuaTypes.LUA_TNUMBER) {
                        // UChar and UShort remember their value so that a following Array without
                        // a fixed count knows how many elements to write. For example, UChar 0
                        // followed by an Array writes nothing for that array.
                        _lastwritecount = (ushort)LuaDLL.lua_tonumber(L, param_index);
                        pack.WriteByte((byte)_lastwritecount);
                        return true;
                    }
                    LogErrWrite(luaTypes, pack, param_index, param, (eDataType)type);
                    return false;
                case (byte)eDataType.Short:
                    if (luaTypes == LuaTypes.LUA_TNUMBER) {
                        pack.WriteShort((short)LuaDLL.lua_tonumber(L, param_index));
                        return true;
                    }
                    LogErrWrite(luaTypes, pack, param_index, param, (eDataType)type);
                    return false;
                case (byte)eDataType.UShort:
                    if (luaTypes == LuaTypes.LUA_TNUMBER) {
                        _lastwritecount = (ushort)LuaDLL.lua_tonumber(L, param_index);
                        pack.WriteUShort((ushort)_lastwritecount);
                        return true;
                    }
                    LogErrWrite(luaTypes, pack, param_index, param, (eDataType)type);
                    return false;
                case (byte)eDataType.Int:
                    if (luaTypes == LuaTypes.LUA_TNUMBER) {
                        pack.WriteInt((int)LuaDLL.lua_tonumber(L, param_index));
                        return true;
                    }
                    LogErrWrite(luaTypes, pack, param_index, param, (eDataType)type);
                    return false;
                case (byte)eDataType.UInt:
                    if (luaTypes == LuaTypes.LUA_TNUMBER) {
                        pack.WriteUInt((uint)LuaDLL.lua_tonumber(L, param_index));
                        return true;
                    }
                    LogErrWrite(luaTypes, pack, param_index, param, (eDataType)type);
                    return false;
                case (byte)eDataType.Int64:
                    // Plain Lua numbers are rejected for 64-bit fields; the value must be tolua
                    // int64 userdata, and uint64 userdata for UInt64.
                    if (luaTypes == LuaTypes.LUA_TUSERDATA && LuaDLL.tolua_isint64(L, param_index)) {
                        pack.WriteInt64(LuaDLL.tolua_toint64(L, param_index));
                        return true;
                    }
                    LogErrWrite(luaTypes, pack, param_index, param, (eDataType)type);
                    return false;
                case (byte)eDataType.UInt64:
                    if (luaTypes == LuaTypes.LUA_TUSERDATA && LuaDLL.tolua_isuint64(L, param_index)) {
                        pack.WriteUInt64(LuaDLL.tolua_touint64(L, param_index));
                        return true;
                    }
                    LogErrWrite(luaTypes, pack, param_index, param, (eDataType)type);
                    return false;
                case (byte)eDataType.Float:
                    if (luaTypes == LuaTypes.LUA_TNUMBER) {
                        pack.WriteFloat((float)LuaDLL.lua_tonumber(L, param_index));
                        return true;
                    }
                    LogErrWrite(luaTypes, pack, param_index, param, (eDataType)type);
                    return false;
                case (byte)eDataType.String:
                    if (luaTypes == LuaTypes.LUA_TSTRING) {
                        pack.WriteString(LuaDLL.lua_tostring(L, param_index));
                        return true;
                    }
                    LogErrWrite(luaTypes, pack, param_index, param, (eDataType)type);
                    return false;
                // Struct: table elements are taken by position 1..n in field order, and table keys
                // that are names are ignored. The table's length must equal the struct's field
                // count.
                case (byte)eDataType.Struct:
                    if (luaTypes == LuaTypes.LUA_TTABLE) {
                        PFunction pfunction = null;
                        if (_int_structLookup.TryGetValue(param.typename_id, out pfunction)) {
                            var fieldCount = LuaDLL.tolua_objlen(L, param_index);
                            var args = pfunction.args;
                            // Mirrors the decoder's switch. When the first field is a compare
                            // field and the second is a switch, table element 1 picks the entry.
                            // An entry above 0, plus 10000, replaces the definition, and the
                            // length check and the writes then use the switched struct's fields.
                            // For example, element 1 = 2 with args {7, 9, 11} selects struct
                            // 10011. An out-of-range index or an entry of 0 or below keeps the
                            // original struct.
                            if (args.Count >= 2 && args[0].condition == -255) {
                                var protocelParams = args[1];
                                if (protocelParams.condition == 100) {
                                    LuaDLL.lua_gettop(L);
                                    LuaDLL.lua_rawgeti(L, param_index, 1);
                                    var switchIndex = (int)LuaDLL.lua_tonumber(L, -1);
                                    // Pops the selector that was pushed for inspection, restoring
                                    // the stack height.
                                    LuaDLL.lua_pop(L, 1);
                                    var nextStructId = -1;
                                    if (switchIndex >= 0 && switchIndex < protocelParams.condition_args.args.Count) {
                                        nextStructId = protocelParams.condition_args.args[switchIndex];
                                    }
                                    if (nextStructId > 0) {
                                        nextStructId += STRUCT_RECV_PREFIX;
                                        PFunction switchStruct = null;
                                        if (_int_structLookup.TryGetValue(nextStructId, out switchStruct)) {
                                            pfunction = switchStruct;
                                            args = pfunction.args;
                                        }
                                    }
                                }
                            }
                            if (fieldCount != args.Count) {
                                Debug.LogWarningFormat("not match struct {0}", new object[] {
                                    pfunction.name
                                });
                                return false;
                            }
                            LuaDLL.lua_gettop(L);
                            for (var i = 0; i < fieldCount; i++) {
                                // Each element is pushed, written from index -1 and then popped,
                                // so the table stays at param_index throughout the loop.
                                LuaDLL.lua_rawgeti(L, param_index, i + 1);
                                if (!Write(L, pack, -1, args[i])) {
                                    Debug.LogErrorFormat("write {0} {1} struct error", new object[] {
                                        param_index,
                                        i
                                    });
                                    return false;
                                }
                                LuaDLL.lua_pop(L, 1);
                            }
                            return true;
                        }
                        Debug.LogErrorFormat("write {0} struct not found", new object[] {
                            param.name,
                            GetStructName(param.typename_id)
                        });
                        return false;
                    }
                    LogErrWrite(luaTypes, pack, param_index, param, (eDataType)type);
                    return false;
                // Array: no length prefix is written here. A fixed count takes priority, and the
                // table length must then match it. Otherwise the count comes from the preceding
                // UChar or UShort through _lastwritecount, and every table element is written
                // without a length check. A count of zero writes nothing and returns true.
                case (byte)eDataType.Array:
                    if (luaTypes == LuaTypes.LUA_TTABLE) {
                        var isLastWriteCountAvailable = false;
                        if (param.count != 0) {
                            _lastwritecount = (int)param.count;
                            isLastWriteCountAvailable = true;
                        }
                        if (0 == _lastwritecount) {
                            return true;
                        }
                        var tableLength = LuaDLL.tolua_objlen(L, param_index);
                        if (isLastWriteCountAvailable && tableLength != _lastwritecount) {
                            Debug.LogErrorFormat("write {0} lastwritecount error", new object[] {
                                param.name
                            });
                            return false;
                        }
                        // Cleared so a later array does not reuse this count.
                        _lastwritecount = 0;
                        var i = 1;
                        // Subtype None means the elements are structs of typename_id, so each
                        // element is written through a synthetic Struct parameter.
                        if (param.subtype == (byte)eDataType.None) {
                            var protocelParams = new ProtocelParams();
                            var paramType = (byte)eDataType.Struct;
                            protocelParams.type = paramType;
                            protocelParams.typename_id = param.typename_id;
                            while (i <= tableLength) {
                                LuaDLL.lua_rawgeti(L, param_index, i++);
                                if (!Write(L, pack, -1, protocelParams)) {
                                    return false;
                                }
                                LuaDLL.lua_pop(L, 1);
                            }
                        } else {
                            // Scalar elements use a synthetic parameter that carries only the
                            // type. UChar or UShort elements therefore also update _lastwritecount
                            // as they are written.
                            var elementParams = new ProtocelParams();
                            var subType = param.subtype;
                            elementParams.type = subType;
                            while (i <= tableLength) {
                                LuaDLL.lua_rawgeti(L, param_index, i++);
                                if (!Write(L, pack, -1, elementParams)) {
                                    return false;
                                }
                                LuaDLL.lua_pop(L, 1);
                            }
                        }
                        return true;
                    }
                    LogErrWrite(luaTypes, pack, param_index, param, (eDataType)type);
                    return false;
                default:
                    Debug.LogWarningFormat("unsupported type", new object[] {});
                    return false;
            }
        }
        /// <summary>
        /// Builds a packet from Lua arguments 1 to 3: the system id and message id, each cast to
        /// byte, and the length. The send definition must exist and have no fields, or a
        /// LuaException is thrown. The packet is created before these checks run.
        /// </summary>
        private NetPacket _CreateNetPacketNoParams(IntPtr L) {
            var sysId = (byte)LuaDLL.lua_tonumber(L, 1);
            var msgId = (byte)LuaDLL.lua_tonumber(L, 2);
            var packageLen = (int)LuaDLL.lua_tonumber(L, 3);
            var netPacket = NetworkManager.Instance.CreatePacket(sysId, msgId, packageLen);
            Protocel protocel = null;
            PFunction pfunction = null;
            if (_info.protos.TryGetValue(sysId, out protocel)) {
                protocel.send.TryGetValue(msgId, out pfunction);
            }
            if (pfunction == null) {
                throw new LuaException(string.Format("{0} {1} has no event found", sysId, msgId), null, 1);
            }
            if (pfunction.args != null && 0 != pfunction.args.Count) {
                throw new LuaException(string.Format("{0} {1} {2} should have args {3}", new object[] {
                    sysId,
                    msgId,
                    "_CreateNetPacketNoParams",
                    pfunction.args.Count
                }), null, 1);
            }
            return netPacket;
        }
        /// <summary>
        /// Same as the no-parameter builder, except that a missing send definition is allowed and
        /// only a definition that has fields throws.
        /// </summary>
        private NetPacket _CreateNetPacketNumber(IntPtr L) {
            var sysId = (byte)LuaDLL.lua_tonumber(L, 1);
            var msgId = (byte)LuaDLL.lua_tonumber(L, 2);
            var packageLen = (int)LuaDLL.lua_tonumber(L, 3);
            var netPacket = NetworkManager.Instance.CreatePacket(sysId, msgId, packageLen);
            Protocel protocel = null;
            PFunction pfunction = null;
            if (_info.protos.TryGetValue(sysId, out protocel)) {
                protocel.send.TryGetValue(msgId, out pfunction);
            }
            if (pfunction != null && 0 != pfunction.args.Count) {
                throw new LuaException(string.Format("{0} {1} should have args", "_CreateNetPacketNoParams", pfunction.args.Count), null, 1);
            }
            return netPacket;
        }
        /// <summary>
        /// Lua arguments: system id, message id, length, and then one value per send field in field
        /// order. For example, a definition with 2 fields needs 5 arguments. With exactly 3
        /// arguments, the no-parameter path is used. Otherwise each value at stack slot 4+i is
        /// written by Write. Errors are raised as Lua errors, and any exception is logged with a
        /// stack dump and converted to a Lua error.
        /// </summary>
        private NetPacket _CreateNetPacket(IntPtr L) {
            NetPacket result;
            try {
                var argCount = LuaDLL.lua_gettop(L);
                if (argCount < 3) {
                    throw new LuaException(string.Format("no overload for method '{0}' takes '{1}' arguments", "_CreateNetPacket", argCount), null, 1);
                }
                if (argCount == 3) {
                    result = _CreateNetPacketNoParams(L);
                } else {
                    var sysId = (byte)LuaDLL.lua_tonumber(L, 1);
                    var msgId = (byte)LuaDLL.lua_tonumber(L, 2);
                    var packageLen = (int)LuaDLL.lua_tonumber(L, 3);
                    Protocel protocel = null;
                    PFunction pfunction = null;
                    // Cleared so a count from an earlier packet cannot drive this packet's first
                    // array.
                    _lastwritecount = 0;
                    if (_info.protos.TryGetValue(sysId, out protocel)) {
                        protocel.send.TryGetValue(msgId, out pfunction);
                    }
                    if (pfunction == null) {
                        LuaDLL.luaL_throw(L, string.Format("{0} {1} no Protocel found", sysId, msgId));
                        result = null;
                    } else {
                        var netPacket = NetworkManager.Instance.CreatePacket(sysId, msgId, packageLen);
                        var top = LuaDLL.lua_gettop(L);
                        var paramCount = top - 3;
                        if (paramCount == pfunction.args.Count) {
                            var args = pfunction.args;
                            var failed = false;
                            for (var i = 0; i < paramCount; i++) {
                                if (!Write(L, netPacket, 4 + i, args[i])) {
                                    failed = true;
                                    break;
                                }
                            }
                            if (failed) {
                                LuaDLL.luaL_throw(L, string.Format("Protocel {0} {1} arg not match", sysId, msgId));
                                result = null;
                            } else {
                                // Restores the stack height recorded before the writes, leaving
                                // the caller's arguments in place.
                                LuaDLL.lua_settop(L, top);
                                result = netPacket;
                            }
                        } else {
                            LuaDLL.luaL_throw(L, string.Format("Protocel {0} {1} args expected {2} get {3}", new object[] {
                                sysId,
                                msgId,
                                pfunction.args.Count,
                                paramCount
                            }));
                            result = null;
                        }
                    }
                }
            } catch (Exception e) {
                // Dumps the Lua stack before converting the exception, to show which arguments
                // were passed.
                stackDump(L);
                LuaDLL.toluaL_exception(L, e);
                result = null;
            }
            return result;
        }
        /// <summary>
        /// Lua-callable entry point that builds a packet and returns it as one result, or returns
        /// no results when building failed. The attribute lets the static method serve as a native
        /// Lua callback.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        internal static int CreateNetPacket(IntPtr L) {
            var netPacket = Singleton<NetWorkProtocolParser>.s_Instance._CreateNetPacket(L);
            if (netPacket != null) {
                ToLua.PushObject(L, netPacket);
                return 1;
            }
            return 0;
        }
        /// <summary>
        /// Lua-callable entry point that builds the packet the same way and hands it straight to
        /// the network manager. It returns no values to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        internal static int SendNetPacket(IntPtr L) {
            var netPacket = Singleton<NetWorkProtocolParser>.s_Instance._CreateNetPacket(L);
            if (netPacket != null) {
                NetworkManager.Instance.SendPacket(netPacket, 0);
            }
            return 0;
        }
    }
}
