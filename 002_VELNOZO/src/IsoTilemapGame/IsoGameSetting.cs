/*
 * Holds map settings and, on Awake, registers itself with MapManager and builds two id-keyed
 * tables from MapManager's config data: path-search settings and placement condition checks. Other
 * map code reaches these through GetAStarConfig and GetConditionConfig and through helpers such as
 * CountSpeedScale, GetCurve and GetTilemapRenderer. As a game-state listener, it sets
 * MapManager.isInGameState on entering and leaving game state, and on destroy it calls
 * MapManager.OnDestroy.
 */
using System.Collections.Generic;
using Common;
using ConfigData;
using UnityEngine;
using UnityEngine.Tilemaps;
using cfg = ConfigData;
using config = ConfigData.conditionconfig;
using Newtonsoft.Json;

namespace IsoTilemapGame
{
    public class IsoGameSetting : SharedSingletonBehaviour<IsoGameSetting>, IGameStateListener
    {
        #region  Camera
        public Camera mapCamera;
        #endregion

        #region  Culling
        public float cullingDisatance = 10f;
        public float cullingDelay = 10f;
        public int cullingCache = 500;
        #endregion



        #region  Tilemap

        /// <summary>
        /// The default cell is half as tall as it is wide.
        /// </summary>
        public Vector3 cellSize = new Vector3(1, 0.5f, 1);

        public GridLayout.CellLayout cellLayout = GridLayout.CellLayout.Isometric;

        public TransparencySortMode mapCameraSortMode = TransparencySortMode.CustomAxis;
        public Vector3 mapCameraSortAxis = new Vector3(0, 1, -0.26f);

        #endregion

        #region  ConfigData
        public Sprite areaBlock1;
        public Sprite areaBlock2;
        public Sprite buffAreaBlock;
        public int areaBlockOrder;

        /// <summary>
        /// Filled once in Awake from MapManager.aStarConfig and keyed by each row's id.
        /// </summary>
        private readonly
            Dictionary<int, IsoAstarConfig> aStarConfigDict = new Dictionary<int, IsoAstarConfig>();

        /// <summary>
        /// Filled once in Awake; an entry's extendData is set only when its row has non-empty
        /// exData.
        /// </summary>
        private readonly
            Dictionary<int, IsoConditionConfig> conditionConfigDict = new Dictionary<int, IsoConditionConfig>();

        #endregion

        #region  Setting
        public int searchPlacePosExtent = 10;

        public float minSpeedScale = 0.5f;
        public float maxSpeedScale = 1.5f;

        public float minAnimationSpeed = 0.8f;
        public float maxAnimationSpeed = 1.2f;

        public float barrierToSpeedRatio = 0.1f;
        public float barrierToDistanceRatio = 0.1f;

        public Vector3 cellPosOffset;

        public float canNotPlaceAlpha = 0.3f;

        public List<TilemapRenderer> tilemapPrefabs = new List<TilemapRenderer>();

        public List<AnimationCurve> curvesList = new List<AnimationCurve>(); // 动态加载曲线

        public int placeCID = 0;
        #endregion

        #region  Fly
        public int flySpeed;

        public int flyCfg1 = 1;

        public int flyCfg2 = 7;
        #endregion

        #region Awake

        protected override void Awake()
        {
            base.Awake();
            // Called before the loops below, which read their tables through MapManager.
            MapManager.Init(this);
            
            foreach (var data in MapManager.aStarConfig.GetData().Values)
            {
                // Copies each row field by field and casts the numeric directionType to
                // DirectionType.
                var aStar = new IsoAstarConfig
                {
                    checkSelfBarrier = data.checkSelfBarrier,
                    defaultBarrier = data.defaultBarrier,
                    roadBarrier = data.roadBarrier,
                    buildBarrier = data.buildBarrier,
                    obstacleBarrier = data.obstacleBarrier,
                    wallBarrier = data.wallBarrier,
                    moveConfigId = data.moveConfigId,
                    directionType = (DirectionType) data.directionType
                };
                // Dictionary.Add throws ArgumentException if two rows share an id, which ends
                // Awake before the condition table is built.
                aStarConfigDict.Add(data.id, aStar);
            }

            foreach (ConfigData.conditionconfig data in MapManager.conditionConfig.GetData().Values)
            {
                var condition = new IsoConditionConfig
                {
                    checkLock = data.checkLock,
                    checkPass = data.checkPass,
                    checkPlace = data.checkPlace,
                    checkCover = data.checkCover,
                    checkAllowRoad = data.checkAllowRoad,
                    checkObstacle = data.checkObstacle,
                    checkRoad = data.checkRoad,
                    checkWall = data.checkWall,
                    checkAisle = data.checkAisle,
                    checkBDArea = data.checkBDArea,
                    func = data.func,
                    checkNotFunc = data.checkNotFunc,
                    checkFunc = data.checkFunc,
                    checkType = data.checkType,
                    checkSPA = data.checkSPA,
                    ignoreCover = data.ignoreCover
                };
                // Null or empty exData leaves extendData null, so readers must allow for that.
                // Otherwise Newtonsoft deserializes the JSON into CheckCFGExtendData, and any
                // fields missing from it stay at their defaults.
                if (!string.IsNullOrEmpty(data.exData))
                {
                    condition.extendData = JsonConvert.DeserializeObject<CheckCFGExtendData>(data.exData);
                }
                // Duplicate ids throw here as well.
                conditionConfigDict.Add(data.id, condition);
            }
        }
        protected override void OnDestroy()
        {
            base.OnDestroy();
            MapManager.OnDestroy();
        }
        #endregion

        public IsoAstarConfig GetAStarConfig(int id){
            // Throws KeyNotFoundException for an id absent from the config data;
            // IsometricAStar.FindPath calls this for any config id of 0 or above.
            return aStarConfigDict[id];
        }

        public IsoConditionConfig GetConditionConfig(int id){
            return conditionConfigDict[id];
        }

        /// <summary>
        /// 障碍物系数转为对应的速度系数
        /// </summary>
        public float CountSpeedScale(float barrier)
        {
            // A higher barrier gives a lower speed. With the default ratio 0.1 and limits 0.5 to
            // 1.5, barrier 3 gives 0.7, barrier 10 gives 0 and is raised to 0.5, and barrier -8
            // gives 1.8 and is cut to 1.5.
            var scale = 1 - barrier * barrierToSpeedRatio;
            if (scale < minSpeedScale)
            {
                scale = minSpeedScale;
            }
            else if (scale > maxSpeedScale)
            {
                scale = maxSpeedScale;
            }
            return scale;
        }
        
        public AnimationCurve GetCurve(int id)
        {
            // There is no clamping here, unlike GetTilemapRenderer: an id outside the list throws
            // ArgumentOutOfRangeException.
            return curvesList[id];
        }
        
        public TilemapRenderer GetTilemapRenderer(int tId)
        {
            // Out-of-range ids fall back to the nearest end: with three prefabs, 7 gives index 2
            // and -1 gives index 0. An empty list still throws, because the clamp can only yield 0
            // or -1.
            tId = Mathf.Clamp(tId, 0, tilemapPrefabs.Count - 1);
            return tilemapPrefabs[tId];
        }

        #region IGameStateListener
        public void StartupApplication()
        {
        }

        public void EnterGameState()
        {
            // Set true here and back to false in LeaveGameState.
            MapManager.isInGameState = true;
        }

        public void LeaveGameState()
        {
            MapManager.isInGameState = false;
        }

        public void QuitApplication()
        {
        }
        #endregion
    }

    #region  数据
    /// <summary>
    /// Shape of the JSON held in a condition row's exData; it is filled by JsonConvert in Awake.
    /// </summary>
    public class CheckCFGExtendData
    {
        public int placeExCV;
        public int moveExCV;
        public int drawExCV;
        public int checkLayer;
    }

    /// <summary>
    /// Path-search settings for one id; IsometricAStar.FindPath stores the selected one in
    /// currentAStarConfig and takes its directionType.
    /// </summary>
    [System.Serializable]
    public class IsoAstarConfig
    {
        public bool checkSelfBarrier;
        public float defaultBarrier;
        public float roadBarrier;
        public float buildBarrier;
        public float obstacleBarrier;
        public float wallBarrier;
        public int moveConfigId = -1;
        public DirectionType directionType;
    }

    /// <summary>
    /// Condition flags for one id, copied from a conditionconfig row in Awake.
    /// </summary>
    [System.Serializable]
    public class IsoConditionConfig
    {
        public bool checkLock;
        public bool checkPass;
        public bool checkPlace;
        public bool checkCover;
        public bool checkAllowRoad;
        public bool checkObstacle;
        public bool checkRoad;
        public bool checkWall;
        public bool checkAisle;
        public bool checkBDArea;
        public int func;
        public int checkNotFunc;
        public int checkFunc;
        public int checkType;
        public bool checkSPA;
        public List<int> ignoreCover;
        public CheckCFGExtendData extendData;
    }
    #endregion
}
