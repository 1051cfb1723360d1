/*
 * Gathers the enums, interfaces and small structs that the client's Unity-side code shares: entity
 * and behaviour type ids, entity state bits, action ids, HUD and PK modes, update and lifecycle
 * listeners, script-call interfaces, mesh and sprite combine data, terrain structs that hold raw
 * pointers, atlas sizes and log levels. Everything here is a declaration with no behaviour, spread
 * over the Common, ConfigData, CombineUtils and Chaos namespaces plus a few global types. The
 * numbers given to enum members are what other code stores and compares, so changing a value or
 * inserting a member changes the meaning of every stored value after it.
 */
using System;
using System.Text;
using UnityEngine;
using UnityEngine.U2D;

//
//Unity 与Client相关的Interface，Delegate等，统一归档在此文件内
//
#region IGeneralDefined
namespace Common
{
    //General Behaviour Type ID
    public enum GBehaviourTypeID
    {
        /// <summary>
        /// None is 0, so an unset id reads as None; the ten reserve slots take the contiguous range
        /// 11 to 20.
        /// </summary>
        None = 0,
        Creature = 1,
        NPC = 2,
        Monster = 3,
        OtherPlayer = 4,
        PlayerAvatar = 5,
        OtherPet = 6,
        SceneTrap = 7,
        Summon = 8,
        DropObject = 9,
        PlayerPet = 10,
        EntityReserve0 = 11,
        EntityReserve1 = 12,
        EntityReserve2 = 13,
        EntityReserve3 = 14,
        EntityReserve4 = 15,
        EntityReserve5 = 16,
        EntityReserve6 = 17,
        EntityReserve7 = 18,
        EntityReserve8 = 19,
        EntityReserve9 = 20,
    }
}

namespace ConfigData
{
    public enum eEntitySelectType
    {
        eNone = 0,
        eEnemy = 1,
        eFriendly = 2,
        eNeutral = 3,
    }

    public enum eCommandEvent
    {
        eNone = 0,
        eHitEvent = 1,
        eKickEvent = 2,
        eSkillMainEffect = 3,
        eFire = 4,
        eHitRecat = 5,
        eAnyEvent = 6,
    }
    public enum eConstEffectType
    {
        eDust = 0,
    }
    public enum eConstEffectID
    {
        eDust = 10,
    }
    /// <summary>
    /// Ids are grouped in separate numeric ranges: death and hit below 100, walking variants 100 to
    /// 105, 301, kick-out in the 1000s, idle in the 2000s and 3000s and capture in the 4000s, with
    /// gaps left between the groups.
    /// </summary>
    public enum eDefaultActionBehaviors
    {
        eDead = 1,
        eRelive = 2,
        eDeadFadeout = 3,
        eGetHit = 10,
        eDisappear = 20,

        eWalk = 100,
        eWalkClient = 101,
        eWalkEntityForServer = 102,
        eWalkNetSync = 103,
        eWalkTrap = 104,
        eWalkPlayer = 105,

        eChangePlayer = 301,

        eKickOutBegin = 1000,
        eKickOut = 1001,

        eServerNPCIdle = 2001,
        eServerNPCTurnaround = 2101,
        ePlayerPetIdle = 3000,
        ePlayerIdle = 3001,

        eCapture = 4000,
        eBeCapture = 4001,
    }
    public enum eActionLua
    {
        OnMoveStop = 0,
        OnMoveEnd = 1,
    }

    /// <summary>
    /// Each member is a single bit, so several states can be held in one int with bitwise OR, for
    /// example esStateMove | esStateBattle = 0x22 = 34. Without a [Flags] attribute, ToString on
    /// such a combination prints the number.
    /// </summary>
    public enum eEntityState
    {
        esStateYellowName = 0x01, // 是否黄名
        esStateMove = 0x02,  // 移动状态
        esStateRide = 0x04,  // 骑乘状态
        esGather = 0x08,  // 采集状态
        esStateSing = 0x10,  // 吟唱状态
        esStateBattle = 0x20,  // 战斗状态
        esStateDeath = 0X40,  //死亡状态
        esStateAutoBattle = 0X80,  //是否是自动战斗状态
        esStateReturnHome = 0x100, //回家状态
        esNoTitle = 0x200, //是否无抬头
        esJump = 0x400,  //  是否在跳跃过程中
        esProtection = 0x800, //玩家是否在绿名状态 
        esPkState = 0x1000,    //pk状态
        esDenyRefreshModel = 0x2000, // 禁止刷新模型
        esStateHide = 0x4000,   //隐藏状态
        esReLive = 0x8000,  //玩家死亡回城过程中
        esBeKickOut = 0x10000,  //被击飞状态
        esStateGoRide = 0x20000,  //上马状态
        esRapidMove = 0x40000,  //疾跑
        esBeYingzhi = 0x80000,  //被硬直
        esCanCollect = 0x100000,  //可被收集 产出的矿在地图上可收集 矿使用
    }

    /// <summary>
    /// TYPE_MAX is one past the last member (24), so an array of TYPE_MAX length covers indices 0
    /// to 24 but not TYPE_UIACTORPLAYER, which is -1.
    /// </summary>
    public enum eEntityType
    {
        TYPE_UIACTORPLAYER = -1,       //ui预览player
        TYPE_OTHER_PLAYER = 0,       //其他player
        TYPE_MONSTER = 1,       //普通怪
        TYPE_NPC = 2,       //NPC
        TYPE_MOVING_NPC = 3,       //移动NPC
        TYPE_PET = 4,       //Pet
        TYPE_OBJ = 5,       //普通OBJ
        TYPE_MINE = 6,       //矿
        TYPE_DEFENDER = 7,       //守卫怪
        TYPE_PLANT = 8,       //种子仙
        TYPE_TELEPORT = 9,       //传送门
        TYPE_BUILDING = 10,       //守卫塔
        TYPE_EFFECT = 11,       //新引擎的Effect
        TYPE_COLLECTABLE = 12,      //超级矿
        TYPE_DISPLAY_MONSTER = 13,      //用于显示的怪，无AI
        TYPE_HUMAN_MONSTER = 14,      //人形怪
        TYPE_CLONE_PET = 15,      //镜像宠物
        TYPE_CLIENT_CREATRUE = 16,      //临时的透镜
        TYPE_PlaceHolder1 = 17,      //预留类型1
        TYPE_PlaceHolder2 = 18,      //预留2
        TYPE_PlaceHolder3 = 19,      //预留3
        TYPE_MAIN_PLAYER = 20,      //主玩家
        TYPE_PLAYER_PET = 21,      //主玩家宠物
        TYPE_DROP_ITEM_CLIENT = 22,      //客户端专属怪物掉落物
        TYPE_CLIENTNPC = 23,      //客户端生成NPC
        TYPE_SUMMON = 24,      //召唤物怪物
        TYPE_MAX = 25,
    };
    public enum eGender
    {
        eMale = 0,
        eFemale = 1,
    }
    public enum eHUDStyle
    {
        eEnemy = 0,
        eFriendly = 1,
        eNeutral = 2,
        eAvatarLowPK = 3,
        eAvatarMidPK = 4,
        eAvatarHighPK = 5,
        ePet = 6,
        eAvatarBattleSceneFriendly = 7,
        eAvatarBattleSceneEnemy = 8,
        eReserved0 = 9,
        eReserved1 = 10,
        eReserved2 = 11,
        eReserved3 = 12,
        eReserved4 = 13,
        eReserved5 = 14,
        eReserved6 = 15,
        eReserved7 = 16,
        eReserved8 = 17,
    };

    /// <summary>
    /// fpCount equals the number of modes before it, 0 to 6.
    /// </summary>
    public enum ePKMode
    {
        fpPeaceful = 0,
        fpTeam = 1,
        fpGuild = 2,
        fpGoodEvil = 3,
        fpPK = 4,
        fpServer = 5,
        fpStandPoint = 6,
        fpCount = 7,
    }
    public enum eMonsterStandPoint
    {
        eEnemy = 0,
        eFriendly = 1,
        eNeutral = 2,
    }
    public enum eBehaviorTreeType
    {
        eMain = 0,
        eMove = 1,
        eMax = 2,
    };
    public enum eAIType
    {
        eAIState = 0,  // AIState
        eAIMax = 1,
    };


    /// <summary>
    /// The player default is -1 and the pet default is 0.
    /// </summary>
    public enum eAIIndex
    {
        DefaultPlayerAIConfigID = -1,
        DefaultPetAIConfigID = 0,
    }

    /// <summary>
    /// Takes its value from eBehaviorTreeType.eMax (2) through the cast, so it follows any change
    /// to that member.
    /// </summary>
    public enum eBehaviorTreeMAX
    {
        eValue = (int)eBehaviorTreeType.eMax,
    }
    public enum ePetAttackType
    {
        eAttack = 0,
        eDefence = 1,
        eAssist = 2,
        /// <summary>
        /// eMax counts the three kinds before it.
        /// </summary>
        eMax = 3,
    }

    public enum SceneTrapAIState
    {
        asNone = 0,
        asCreate = 1,
        asEnterAOI = 2,	//进入AOI
    };
}

#endregion

#region Unity Interface
namespace Common
{
    public interface ICachedTransform
    {
        Transform cachedTransform { get; }
    }
    /// <summary>
    /// EnterMode receives the mode being left, and LeaveMode receives the mode about to be entered.
    /// </summary>
    public interface IGameModeListener
    {
        void EnterMode(IGameMode OldMode);
        void LeaveMode(IGameMode NewMode);

        bool IsDataReady();
    }

    public interface IGameStateListener
    {
        void StartupApplication();
        void EnterGameState();
        void LeaveGameState();
        void QuitApplication();
    }

    public interface IGameApplicationEvent
    {
        void OnBeforeMainEntryInitialize();
        /// <summary>
        /// Passes two separate version numbers, one for the app and one for the writable path.
        /// </summary>
        void OnAppConfigLoaded(int AppVersion, int WritablePathVersion);
        void OnGamePathInitialized();
        void OnAfterMainEntryInitialize();
        void OnBeforePreload();
        void OnAfterPreload();
        void OnLowMemory();
        void OnApplicationQuit();
    }

    public interface IGameMode
    {
        string name { get; }
    }

    //UI Widget 以及 MonoBehaviour类应该实现此接口，以便更加使用自定义Update调度
    public interface IMonoBehaviourUpdate
    {
        void OnMonoBehaviourUpdate();
        void OnMonoBehaviourLateUpdate();
        /// <summary>
        /// GetInstanceID and enabled have the same signatures as the members Unity's Behaviour
        /// already provides, so a MonoBehaviour satisfies these two without writing them.
        /// </summary>
        int GetInstanceID();
        bool enabled { get; set; }
    }

    //从MonoSceneSystem里移出来
    public interface ILoopAble
    {
        void OnStart();
        void OnUpdate();
        void OnLateUpdate();
        void OnFixedUpdate();
        void OnDestroy();
    }


    //流程逻辑相关接口
    public interface IScriptIntKeyObject : IDisposable
    {
        /// <summary>
        /// Functions on this object are addressed by int index. SetMethod ties an index to a
        /// function name, and the Call and CallIntRet overloads differ only in return type and in
        /// how many arguments they take.
        /// </summary>
        void PushSelf();
        bool Call(int index);
        bool Call<T0>(int index, T0 arg0);
        bool Call<T0, T1>(int index, T0 arg0, T1 arg1);
        bool Call<T0, T1, T2>(int index, T0 arg0, T1 arg1, T2 arg2);

        bool Call<T0, T1, T2, T3>(int index, T0 arg0, T1 arg1, T2 arg2, T3 arg3);
        bool Call<T0, T1, T2, T3, T4>(int index, T0 arg0, T1 arg1, T2 arg2, T3 arg3, T4 arg4);
        void SetMethod(int index, string funcname);
        bool Callable(int index);
        int CallIntRet(int index);
        int CallIntRet<T0>(int index, T0 arg0);
        int CallIntRet<T0, T1>(int index, T0 arg0, T1 arg1);
        int CallIntRet<T0, T1, T2>(int index, T0 arg0, T1 arg1, T2 arg2);

        int CallIntRet<T0, T1, T2, T3>(int index, T0 arg0, T1 arg1, T2 arg2, T3 arg3);
        int CallIntRet<T0, T1, T2, T3, T4>(int index, T0 arg0, T1 arg1, T2 arg2, T3 arg3, T4 arg4);
        int CallIntRet<T0, T1, T2, T3, T4, T5>(int index, T0 arg0, T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5);
        int CallIntRet<T0, T1, T2, T3, T4, T5, T6>(int index, T0 arg0, T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6);
    }
    public interface IScriptStringKeyObject : IDisposable
    {
        /// <summary>
        /// The same idea as IScriptIntKeyObject, but functions are addressed by string name.
        /// </summary>
        void PushSelf();
        bool Call(string name);

        bool Call<T0>(string name, T0 arg0);
        bool Call<T0, T1>(string name, T0 arg0, T1 arg1);
        bool Call<T0, T1, T2>(string name, T0 arg0, T1 arg1, T2 arg2);
        bool Call<T0, T1, T2, T3>(string name, T0 arg0, T1 arg1, T2 arg2, T3 arg3);
        bool Call<T0, T1, T2, T3, T4>(string name, T0 arg0, T1 arg1, T2 arg2, T3 arg3, T4 arg4);
        bool Call<T0, T1, T2, T3, T4, T5>(string name, T0 arg0, T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5);
        bool Call<T0, T1, T2, T3, T4, T5, T6>(string name, T0 arg0, T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6);

        /// <summary>
        /// The returned function is IDisposable like the object it came from.
        /// </summary>
        IScriptFunction GetFunction(string key);
    }

    //native 里提供的一个function对象 支持Call 和 PCall,支持返回值
    public interface IScriptFunction : IDisposable
    {
        /// <summary>
        /// BeginPCall returns an int. The Push overloads cover the integer widths, double, string,
        /// bool, Unity objects and both script table interfaces.
        /// </summary>
        int BeginPCall();
        void Push(int n);
        void Push(uint n);
        void Push(double num);

        void Push(System.String str);
        void Push(ulong n);
        void Push(long n);
        void Push(bool o);

        void Push(UnityEngine.Object o);

        void Push(IScriptIntKeyObject table);

        void Push(IScriptStringKeyObject table);

        void PCall();
        void EndPCall();
        void Call();

        void Call<T1>(T1 arg1);
        void Call<T1, T2>(T1 arg1, T2 arg2);
        void Call<T1, T2, T3>(T1 arg1, T2 arg2, T3 arg3);
        void Call<T1, T2, T3, T4>(T1 arg1, T2 arg2, T3 arg3, T4 arg4);
    }
    public interface ISceneMapListener
    {
        void EnterSceneMap(bool param);
        void LeaveSceneMap(bool param);
        void OnSceneLoadStart();
        void OnSceneLoadFinish();
    }
    public interface ISoundDataModel
    {
        AssetData GetAssetData(int id);
    }

    public interface IValidateExternal
    {
        void OnValidateExternal(StringBuilder errorLog);
        void InitializeEditorOnly(bool flag);
    }

    public interface IWeakPtr
    {
        /// <summary>
        /// The property is spelled IsVaild, and implementers must match that spelling.
        /// </summary>
        bool IsVaild
        {
            get;
        }
        void Clean();
    }


    public interface IDObject
    {
        string id { get; }
    }
}

namespace CombineUtils
{
    public struct Node
    {
        public int x;

        public int y;
    }


    /// <summary>
    /// Bones and the root bone are given by name as strings, not as Transforms.
    /// </summary>
    public interface ISkinnedMeshRendererCombineInstance
    {
        string[] bones { get; }

        SkinnedMeshRenderer skinnedMeshRenderer { get; }

        Material sharedMaterial { get; }

        string rootBone { get; }

        Rect textureOffsetRect { get; }

        int bodyPartAnimatorType { get; }
    }
}

namespace Common
{
    //Hud
    public interface IHUDComponentTarget
    {
        Vector3 BillBoardPosition{get;}
    }

    //角色移动是否完成的接口
    public interface IActorOwner
    {
        bool StateIsMoving();

    }
}

/// <summary>
/// Declared in the global namespace, outside Common.
/// </summary>
public interface IMapCamera
{
    void Register(Camera mapCamera);
    void UnRegister();
}

namespace Common
{
    public interface IHardPointFinder
    {
        /// <summary>
        /// The found node comes back through the out parameter, and the bool result reports the
        /// lookup's outcome.
        /// </summary>
        bool GetHardPoint(string name, out Transform node, bool findAll, bool logError);
    }
}

namespace ConfigData
{
    public enum eAnimatorController
    {
        eNormal = 0,
        eBorn = 1
    }
}

namespace CombineUtils
{
    public struct ActorAnimatorLayerInfo
    {
        public int animatorID; //动画控制器的ID
        public int bodyID; //身体部分的ID
    };
}

namespace Common
{
    /// <summary>
    /// IAssetRef extends this interface, so asset handles carry these three calls.
    /// </summary>
    public interface IRef
    {
        void Retain();
        void Release();
        void AutoRelease();
    }

    /// <summary>
    /// None is 0, and the rest count up implicitly from Awake = 1 to Loaded = 4.
    /// </summary>
    public enum RuntimeComponentLoadFlag
    {
        None = 0,
        Awake,
        OnEnable,
        Start,
        Loaded
    };

    public interface IEffectModifier
    {
        int ModifierId { get; set; }
        void Stop();
        void Play(int flag);
    }
}
#endregion

#region Game
namespace Common
{
    //Common
    public interface SoundInterface
    {
        /// <summary>
        /// The optional arguments default to full volume weight, no loop, no loop interval,
        /// priority 0, no fade, no pitch sync and no pitch callback; Play returns an int.
        /// </summary>
        int Play(int soundId, float volumeWeight = 1.0f, bool loop = false, float loopInterval = 0.0f, int priority = 0, float fadeTime = 0.0f, bool isPitchSynchroTimeScale = false, Action<AudioSource, float> changePitchFun = null);
        void StopByUGUID(int handleId);
        void ReleaseAll();
    }
}

#endregion

#region Cs
namespace ConfigData
{
    //编辑器Cs
    public interface IRawDataCollection
    {
        bool ReadAll();
    }

    //代码调用
    public enum EnumSharedKey
    {
        /// <summary>
        /// None is the only member.
        /// </summary>
        None = 0
    };
}

#endregion

//TerrainEngine
namespace Chaos
{
    /// <summary>
    /// Every field is an unmanaged type, so the struct can be used through pointers and native
    /// memory, but it can be touched only in an unsafe context. Neighbors and Faces each sit beside
    /// a count field.
    /// </summary>
    public struct StructVertex
    {
        public Vector3 Position;	//Grid
        public Vector3 PositionWorld;	//World
        public int ID;
        public unsafe int* Neighbors;
        public int NeighborCount;
        public unsafe int* Faces;
        public int FaceCount;
        public int IsBorder;
    };

    public struct StructTriangle
    {
        /// <summary>
        /// Holds a pointer to indices with no count field of its own.
        /// </summary>
        public unsafe int* Indices;
        public Vector3 Normal;
        public int Index;
    };

    public struct StructRelevanceSphere
    {
        public Matrix4x4 Transformation;
        public float Relevance;
    };
}

namespace ConfigData
{
    /// <summary>
    /// The id type is generic, so items can be keyed by int, string or another type.
    /// </summary>
    public interface UnityJsonDictionaryItem<T>
    {
        T id { get; }
    }
}

namespace CombineUtils
{
    //计算Sprite是否可合图
    public enum SpriteCombineState
    {
        /// <summary>
        /// notSupport is 0, so a default state means no combining.
        /// </summary>
        notSupport = 0,   // 根本就不支持合图，或者没有合图的必要
        shouldCombine = 1, // 需要合图
        isCached = 2,  //已经合图
    };

    //ugui中sprite用到的精灵信息
    public struct SpriteCache
    {
        public Sprite sprite;
        public SpriteAtlas spriteAtlas;
    };

    //记录动态合图结果
    public struct TextureCombineAltasInfo
    {
        /// <summary>
        /// Both fields are plain ints, so the struct can be compared and copied by value.
        /// </summary>
        public int textureHashID;   //所有要合的的贴图的hash
        public int textureSize;   //合成图片的尺寸
    }
}

/// <summary>
/// 合图尺寸取值
/// </summary>
public enum DynamicAtlasGroup
{
    /// <summary>
    /// 可合图的最大单图的尺寸
    /// </summary>
    Size_256 = 256,
    /// <summary>
    /// Each value equals its size in pixels, so (int)Size_512 is 512.
    /// </summary>
    Size_512 = 512,
    Size_1024 = 1024,
    //大图尺寸 4个Size_2048/8个Size_1024, 估计显存4M
    Size_2048 = 2048,
}

/// <summary>
/// The setter lets a heap write back each node's current position.
/// </summary>
public interface IHeapNode
{
    int HeapIndex { get; set; }
}

/// <summary>
/// Levels rise in severity from 0 to 6, so a test such as level &gt;= LogWarning selects warnings,
/// asserts, errors and exceptions.
/// </summary>
public enum LogSeverity
{
    Log = 0,
    LogDebug = 1,
    LogInfo = 2,
    LogWarning = 3,
    LogAssert = 4,
    LogError = 5,
    LogException = 6,
}

public enum HMLandscapeType
{
    LandscapeRight = 1,
    LandscapeLeft = 3,
}

/// <summary>
/// Internal, unlike the public types around it, so it is visible only inside its own assembly.
/// </summary>
internal enum AvoidAreaType
{
    TYPE_SYSTEM = 0,
    TYPE_CUTOUT = 1,
    TYPE_SYSTEM_GESTURE = 2,
    TYPE_KEYBOARD = 3,
}
