using System.ComponentModel;

namespace FightState

{
    /// <summary>
    /// 节点类型定义
    /// </summary>
    public enum FightNodeTypo
    {
        None = 0,
        Entry = 1,                  //默认节点
        Wait = 2,                   //等待节点
        Sequence = 3,               //顺序节点
        Parallel = 4,               //并行节点
        RunAnimator = 5,            //播放动画
        MoveTo = 6,                 //位移到目标
        PlayEffect = 7,             //播放特效
        SkillSubAction = 8,         //使用技能逻辑块
        MoveEffect = 9,             //位移特效
        CameraShake = 10,           //相机震动
        CameraFocus = 11,           //相机聚焦动作
        AddDotLight = 12,           //增加辉光
        ResetDotLight = 13,         //恢复所有辉光影响
        Bubble = 14,                //播放喊话
        PlayEffectOnScene = 15,     //播放场景内特效
        SetEntityColor = 16,        //设置显示颜色
        GenerateImpulse = 17,       //屏幕扰动
        EntityTwinkle = 18,         //实体闪烁
        EntityMoveTo = 19,          //实体移动
        SetStageState = 20,         //设置战场状态(切换战场你状态报告文字信息)
        RunBehaviorTree = 21,       //运行行为树 
        CreateEntity = 22,          //创建特殊实体
        EffectMove3DPath = 23,      //特效移动 3D空间 路径
        PlayCommonEffect = 24,      //播放通用特效
        ChangeBody = 25,            //换体
        RotationTo = 26,            //旋转
        PlaySound = 27,             //播放音效
        ShowWindow = 28,            //隐藏/打开界面
        Mount = 29,                 //挂载
        WorldCameraMove = 30,       //摄像机移动      
        Create3DEntity = 31,        //创建3D实体
        MysteryCameraMove = 32,     //秘境节点石类型移动相机
        ShowPlotBoard = 33,         //字幕
        ChangeStage =34,            //切换地图
        SetFightMainUI = 35,        //显示/隐藏主界面
        PlayCommonMoveEffect = 36,  //播放通用移动特效
        EntityShadow = 37,          //实体阴影
        WorldCameraMovePath = 38,   //3D空间 摄像机移动路径
        SetStageColor = 39,          //地图颜色
        SetEntityColorEx = 40,       //实体颜色模式2
        SetStageMove = 41,           //直接移动地图
        SetAnimatorSpeed = 42,       //设置动画播放速度
        EntityMovePath = 43,         //实体移动路径
        SkillPrepare = 44,           //技能准备动作
        EntityHited = 45,            //任意实体受击
        WorldCameraZoom = 46,        //摄像机缩放视野 3D
        WorldCameraLookAt = 47,      //摄像机移动看向指定位置
        MysteryEntityRemove = 48,    //移除秘境中实体
        WorldCameraRotate = 49,      //摄像机旋转 3D
        EntityDoPath = 50,           //DoPath
        SetEntityFace = 51,          //朝向
        BindWorldEntity = 52,        // 绑定到世界
        UIEffect = 53,               // UI特效
        MysteryEntitySetPos = 54,   //设置秘境中实体位置
        MysteryEntityShowHUD = 55,  //显示秘境中实体HUD
        MysteryEntityPlayEffect = 56,   //秘境中实体播放特效
        EntityScaleTo = 57,        // 对实体缩放
        TargetToEffect = 58,          //特效作用在目标身上
        EntityFilpX = 59,          //实体X轴反转
        MoveToByTime = 60,  //指定时间移动
        ShowShadow = 61,    //显示特效遮罩
        ShowFightEffect = 62,   //战斗特效
        EntityFloat = 63,    //实体浮动
        ShowScreenEffect = 64, //屏幕特效 
        RestoreStage = 65, //恢复战场
        FightTeamPosOffset=66, //队伍偏移
        ShowScreenNegative = 67, //打开返黑屏效
        FightEntityFilpX = 68, // 战斗实体镜像
        FightPlaySceneEffectObjAnim = 69, //战斗播放场景特效中的物件动画
        /// <summary>
        /// MaxTypo takes the next value after the last kind, so it serves as the count for
        /// iterating kinds; new kinds must go above it.
        /// </summary>
        MaxTypo  //迭代器 
    }
    /// <summary>
    /// 节点执行状态
    /// </summary>
    public enum NodeState
    {
        /// <summary>
        /// inactive is 0, so a default-initialised state reads as not yet run rather than as a
        /// result.
        /// </summary>
        inactive = 0,
        failure = 1,             //失败返回false
        success = 2,             //成功返回true 
        running = 3,             //运行中返回Running状态
    };
    /// <summary>
    /// 参考对象
    /// </summary>
    public enum PosTypo
    {
        Self = 1,                   //从自己
        TargetCenter = 2,           //目标中央
        TargetRow = 3,              //目标列
        SelfRow = 4,                //自己列
        Hited = 5,                  //受击者
        TargetTeam = 6,             //目标阵营
        Center = 7,                 //地图中心
        TargetTeamUnit = 8,         //目标阵营行或列
    }
    /// <summary>
    /// 地图位移动画方式
    /// </summary>
    public enum MoveToType
    {
        To = 1,     //移动到
        Return = 2, //返回
        Center = 3, //回到地图中央
        Pos = 4,    //移动到指定位置
        Set = 5,    //直接设置(cx,cy,cz)
    }
    /// <summary>
    /// 机位
    /// </summary>
    public enum PlaceTypo  //机位
    {
        Left1_1 = 1,
        Left1_2 = 2,
        Left2_1 = 3,
        Left2_2 = 4,
        Left2_3 = 5,
        /// <summary>
        /// LeftCenter and RightCenter sit at 100 and 101, outside the 1 to 10 run, so a loop over
        /// 1..10 skips them.
        /// </summary>
        LeftCenter = 100,
        RightCenter = 101,
        Right1_1 = 6,
        Right1_2 = 7,
        Right2_1 = 8,
        Right2_2 = 9,
        Right2_3 = 10,
    }
    /// <summary>
    /// 目标类型
    /// </summary>
    public enum TargetTypo
    {
        Self = 0,                   //节点所属者自身
        ExSelf = 1,                 //战斗技能释放者
        Target = 2,                 //战斗技能目标
        ExSelfFriend = 3,           //战斗技能释放者所有友方单位
        ExTargetFriend = 4,         //战斗技能目标所有友方单位
    }
    /// <summary>
    /// 屏幕特效类型
    /// </summary>
    public enum ScreenEffectTypo
    {
        /// <summary>
        /// No explicit values: Wiggle is 0 and Nagetive is 1, so reordering changes any stored
        /// number.
        /// </summary>
        Wiggle,         //摇动界面
        Nagetive,       //负片
    }
    /// <summary>
    /// 设置界面类型显示
    /// </summary>
    public enum OpWindowType
    {
        /// <summary>
        /// Starts at 1, so hide is 2 and close is 3; a zero value matches no member.
        /// </summary>
        open = 1,
        hide,
        close //目前没有close的需求
    }

    /// <summary>
    /// 设置阴影类型显示
    /// </summary>
    public enum OpShadowType
    {
        /// <summary>
        /// show is 1 and hide is 2; zero matches no member.
        /// </summary>
        show = 1,
        hide
    }
    /// <summary>
    /// 设置战斗特效类型显示
    /// </summary>
    public enum OpFightEffectType
    {
        show = 1,
        hide
    }
    /// <summary>
    /// 位置类型
    /// </summary>
    public enum PosType
    {
        Src = 1, //来源方战斗实例
        Target = 2, //目标方战斗实例
    }

    /// <summary>
    /// FocusType
    /// </summary>
    public enum FocusType
    {
        Src = 1, //来源方战斗实例
        Target = 2, //目标方战斗实例
        Org = 3, //默认机位点
        Pos = 4,
    }
    /// <summary>
    /// 信号类型
    /// </summary>
    public enum  eSignalTypo
    {
        DirShake,//方向性抖动
        SixShake,//六方向抖动
        UnitDirImpulse,//方向性冲击
    }


    /// <summary>
    /// Description attributes carry display text; Null is 0 and is the default value.
    /// </summary>
    public enum WorldUnitType
    {
        [Description("空值")]
        Null,
        /// <summary>
        /// 历练弟子
        /// </summary>
        [Description("历练弟子")]
        LiLianDiZi,
        /// <summary>
        /// 历练点
        /// </summary>
        [Description("历练点")]
        LiLianDian,
    }

    /// <summary>
    /// 战斗状态树类型
    /// </summary>
    public enum TreeType
    {
        /// <summary>
        /// Values are powers of two (1, 2, 4), so they can be combined as bit flags; a new type
        /// should take 8 to keep that.
        /// </summary>
        Fight = 1,
        BigWorld = 2,
        MiJing = 4,
    }
}
