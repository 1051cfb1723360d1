namespace FightStateReport
{
	/// <summary>
	/// Server actions run 1 to 19, client-only actions start at 1001 and NONE is 10000, so new
	/// server values must stay below 1001.
	/// </summary>
	public enum fightActionType
    {
        CAST_SKILL =1,     //释放技能
        ADD_BUFF=2,         //添加buff
        CHANGE_HP=3,         //改变血量
        DISPEL_BUFF=4,     //驱散BUFF
        SKILL_DODGE = 5,    //技能躲避
        BUFF_EFFECT=6,     //BUFF效果
        DEL_BUFF_EFFECT=7,     //删除BUFF的效果

        ACTION_START = 8, //行动开始
        ACTION_END = 9, // 行动结束

        DISPEL_BUFF_EFFECT = 10,	//驱散buff的特效
        DELETE_BUFF = 11,//删除buff

        REBOUND = 12,//反弹
        RESURRECTION = 13,//复活
        GM = 14,//GM操作
        NEW_MON = 15,//刷出单位
        CHANGE_PROP=16, //属性变化
        HALO_LIST = 17,//光环列表
        SKILL_SHOW = 18, //技能展示
        UNITE_ATTACK = 19, //合击
        /// <summary>
        /// Values from 1001 up mark actions produced on the client, not sent in a report.
        /// </summary>
        CLIENT_SKILL_ACTION = 1001, //客户端技能表现
        CLIENT_SKILL_ACTION_TARGET = 1002, //客户端技能作用在指定一个对象上
        NONE =10000,
    }
    public enum ResultType                           //战斗结果
    {
        Victory = 1,        //胜利
        Lose = 2,           //失败
        Tie = 3,            // 平局
    }
    public enum StagePosType
    {
        /// <summary>
        /// No explicit values: TwoThree is 0, and the order sets each layout's number.
        /// </summary>
        TwoThree,           //2 排 3 列  玩家 对战 NPC
        OneTwo,             //1 排 2 列  玩家 对战 NPC
        TwoOne,             //2 排 1 列  玩家 对战 NPC
        OnePos,             //1 单机           远古战场机位
        PVE,
        PVP1,
        PVP2,
    }
    public enum EntityPos                            //战斗实体站位
    {
        /// <summary>
        /// None is 0, so a unit with no position set defaults to None; left slots are 1 to 5 and
        /// right slots 6 to 10.
        /// </summary>
        None,               //无
        Left1_1,            //左边 第一排第一个位置
        Left2_2,            //左边 第二排第二个位置
        Left3_3,            //左边 第三排第三个位置
        Left4_4,            //左边 第四排第四个位置
        Left5_5,            //左边 第五排第五个位置
        Right1_6,           //右边 第一排第一个位置
        Right2_7,           //右边 第二排第二个位置
        Right3_8,           //右边 第三排第三个位置
        Right4_9,           //右边 第四排第四个位置
        Right5_10,          //右边 第五排第五个位置
    }
    public enum entityAttr
    {
        attack = 1,
        def = 2,
        max_hp = 3,
        speed = 4,
        jin_add = 101,
        jin_def = 102,
        mu_add = 103,
        mu_def = 104,
        shui_add = 105,
        shui_def = 106,
        huo_add = 107,
        huo_def = 108,
        tu_add = 109,
        tu_def = 110,
        feng_add = 111,
        feng_def = 112,
        lei_add = 113,
        lei_def = 114,
        du_add = 115,
        du_def = 116,
        hun_add = 117,
        hun_def = 118,
        xue_add = 119,
        xue_def = 120,
        critical_rate = 201,
        critical_mod = 202,
        critical_def = 203,
        critical_def_mod = 204,
        buff_hit = 205,
        buff_dodge = 206,
        hit = 207,
        dodge = 208,
        cure = 209,
        cured = 210,
        attack_up = 211,
        attack_def = 212,
        out_attack_up = 213, // 对外攻击增加
        out_attack_def = 214, // 对外受击增加
        in_attack_up = 215, //对内攻击增加
        in_attack_def = 216,//对内受击增加
        damage2hp = 217, //吸血
        normal_attack_up = 218, ///普攻增加
        gem_up = 219,//储蓄 蓝的概念
        gem_def = 220,//储蓄 蓝的概念
        rebound_damage_up = 221,//反弹伤害上升
        gem_power_up = 222, //储蓄上升
        buff_damage_up = 223,//buff伤害上升
        debuff_back_rate = 224, //debuff几率回响

        /// <summary>
        /// normal_end and mod_diff both equal 300; rates run 301 to 400, so a rate attribute is its
        /// base number plus 300, e.g. 301 for attack (1).
        /// </summary>
        normal_end = 300,
        mod_diff = 300,
        rate_start = 301,
        rate_end = 400,
        //特殊属性(在属性数组中不创建 但是需要发到客户端)
        id = 401,
        id_idx = 402,
        hp = 403,//当前血量
        fight_val = 404,//战力
        gem_power = 405,//当前元素能量
        max_gem_power = 406,//最大元素能量
        gem_skillid = 407,//充能技能id
        gem_skilllv = 408,//充能技能等级
        speed_fight=409,//攻速(服务器先不处理攻速，所以只做赋值，不做攻击间隔处理)
        entity_type = 410,//实体种类
        level = 411,//角色等级
    }
    public enum eSkillShowType {
        shanBi = 1,            //闪避
        xishou = 2,            //洗手
        debuffShanBi = 3,      //闪避Debuff造成的
        debuffRebound = 4,     //源力回响
        quChu = 5,             //驱除
        mianYi = 6,            //免疫
        geDang = 7,            //格挡
        hunluan = 8,           //混乱
        wudi = 9,              //无敌
        death = 10,            //死亡
        relive = 11,           //复活
        mianchu = 12,          //免除死亡
        /// <summary>
        /// Values from 100 are client-side fake displays, kept apart from the server codes 1 to 12.
        /// </summary>
        clientFanShe = 100,     //客户端假表现目标反射
        clientReLive = 101,     //客户端假表现复活
    }
}
