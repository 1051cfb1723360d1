namespace Lua
{
    /// <summary>
    /// Widget keys are negative and item keys start at 1000, so the two ranges never overlap and a
    /// key's sign alone tells which group it belongs to.
    /// </summary>
    public enum DataPropKey
    {
        /// <summary>
        /// eWidgetStart and eWidgetEnd are sentinels, not real widgets. Widget values count
        /// downward from -1, so a real widget key k satisfies eWidgetEnd &lt; k &lt; eWidgetStart.
        /// </summary>
        eWidgetStart = -1,
        ///<summary>
        ///图标    GameObject    UI图标显示
        ///</summary>
        eWidgetIcon = -2,
        ///<summary>
        ///纯文本    UICommonText/ UIItemText/Text/Text_RichText    按常规文本设置
        ///</summary>
        eWidgetText = -3,
        ///<summary>
        ///隐藏节点    GameObject 
        ///</summary>
        eWidgetActive = -4,
        ///<summary>
        ///道具边框，品质框 Sprite Image 
        ///</summary>
        eWidgetQuality = -5,
        ///<summary>
        /// 点击事件 
        ///</summary>
        eWidgetClick = -6,

        ///<summary>
        ///图标，使用本地类型，暂时不用了 
        ///</summary>
        eWidgetIconNative = -7,

        ///<summary>
        ///道具框，职业光效 
        ///</summary>
        eWidgetQualityEffect = -8,

        ///<summary>
        ///灰显 GameObject 
        ///</summary>
        eWidgetGray = -9,

        ///<summary>
        ///道具边框，品质框 Image[] 
        ///</summary>

        eWidgetQualityEx = -10,

        /// <summary>
        /// This must stay one below the last widget value. A new widget key takes -11, and this
        /// sentinel then moves to -12.
        /// </summary>
        eWidgetEnd = -11,


        /// <summary>
        /// eItemStart and eItemEnd are exclusive bounds. A real item key k satisfies 1000 &lt; k
        /// &lt; 1057.
        /// </summary>
        eItemStart = 1000,
        ///<summary>
        ///道具类型id    int    配置决定
        /// </summary>
        eItemID = 1001,
        ///<summary>
        ///道具视图    GameObject    UI图标显示
        ///</summary>
        eItemIcon = 1002,
        //<para>道具文本  UICommonText/ UIItemText/Text/Text_RichText     包含十万变化；名字等级自定义（配表配置）；纯文本</para>
        eItemText = 1003,

        ///<summary>
        ///道具个数  int ＞0 正常显示；int ＜ =0；隐藏控件（叹号？）
        ///</summary>
        eItemCount = 1004,

        ///<summary>
        ///道具位置  int     不需要外部设置的参数
        ///</summary>
        eItemIndex = 1005,

        ///<summary>
        ///道具名称    string 暂无使用 
        ///</summary>
        eItemName = 1006,

        ///<summary>
        ///道具颜色边框 Sprite 包括绿白蓝紫橙红；
        ///</summary>
        eItemQuality = 1007,

        ///<summary>
        ///道具布尔值 bool 是否置灰
        ///</summary>
        eItemGray = 1008,

        ///<summary>
        ///系列  int  遗弃
        ///</summary>
        eItemSeries = 1009,

        ///<summary>
        ///状态布尔值
        ///</summary>
        eItemActive = 1010,

        ///<summary>
        ///绑定状态      显示绑定图标
        ///</summary>
        eItemBindFlag = 1011,

        ///<summary>
        ///上阵状态      暂无使用
        ///</summary>
        eItemUpFlag = 1012,

        ///<summary>
        ///不可装备      同category 图标8（配表）
        ///</summary>
        eItemUnableFlag = 1013,

        ///<summary>
        ///是否被选中    暂无使用
        ///</summary>
        eItemSelectFlag = 1014,

        ///<summary>
        ///道具数量      "T"+str1+str2+"__"   暂无使用
        ///</summary>
        eItemCountEX = 1015,

        ///<summary>
        ///背景图标      信物的放大镜；碎片类型
        ///</summary>
        eItemBackIcon = 1016,

        ///<summary>
        ///道具时间      UICommonText/ UIItemText/Text/Text_RichText/SPCustomImageText     包含外观计时；自定义字段
        ///</summary>
        eItemTime = 1017,

        ///<summary>
        ///ITEM属性      
        ///</summary>
        eItemDataPro = 1018,

        ///<summary>
        ///文本状态      暂无使用
        ///</summary>
        eItemTextActive = 1019,

        ///<summary>
        ///标签图标      技能配置；坐骑配置
        ///</summary>
        eItemPrefixIcon = 1020,

        /// <summary>
        /// This has no summary, unlike its widget counterpart eWidgetQualityEffect at -8.
        /// </summary>
        eItemQualityEffect = 1021,

        ///<summary>
        ///添加点击事件  事件点击分为 此节点 或 全部Item节点
        ///</summary>
        eItemClick = 1022,

        ///<summary>
        ///新图
        ///</summary>
        eItemNewFlag = 1023,

        ///<summary>
        ///已检
        ///</summary>

        eItemCheckFlag = 1024,

        ///<summary>
        ///红点标识
        ///</summary>
        eItemReddotFlag = 1025,

        ///<summary>
        ///遮罩层
        ///</summary>
        eItemTopMask = 1026,

        ///<summary>
        ///内特效
        ///</summary>
        eItemEffect = 1027,

        /// <summary>
        /// This has no summary. It sits between the item effect and mask keys.
        /// </summary>
        eItemExpire = 1028,

        ///<summary>
        ///遮蔽表
        ///</summary>
        eItemMask = 1029,

        /// <summary>
        /// The values from here to eItemEnd are consecutive. Inserting one in the middle shifts
        /// every later value and breaks any stored or scripted number.
        /// </summary>
        eItemCenterText = 1030,//格子框右下角文字
        eItemCenterFlag = 1031,//格子中间正中间图片
        eItemBottomLeftFlag = 1032,//格子框左下角图片
        eItemBottomRightFlag = 1033,//格子中间正右下角图片
        eItemTopLeftFlag = 1034,//格子正左上角图片
        eItemTopRightFlag = 1035,//格子正右上角图片
        eItemTopAnimation = 1036,//格子正右上角动画

        eItemLockFlag = 1037,//锁住的遮罩图片

        /// <summary>
        /// This has no eItem prefix, but it is still inside the item range.
        /// </summary>
        eBottomCenterText = 1038,//格子下方居中显示文字

        //整体icon上层的显示内容

        eItemOverLayerCenterFlag = 1039,//格子框中间图片UI
        /// <summary>
        /// The OverLayer keys mirror the corner flags at 1032 to 1036, but on a layer above the
        /// whole icon.
        /// </summary>
        eItemOverLayerBottomLeftFlag = 1040,//格子框左下角图片
        eItemOverLayerBottomRightFlag = 1041,//格子框右下角图片
        eItemOverLayerTopLeftFlag = 1042,//格子框左上角图片
        eItemOverLayerTopRightFlag = 1043,//格子框右上角图片
        eItemOverLayerTopAnimation = 1044,//格子框右上角动画
        eItemQualityEffectName = 1045,//放置控制Icon显示的资源名称
        eItemFirstStarFlag = 1046,//装备上面的星星
        eItemSecondStarFlag = 1047,//装备上面的星星
        eItemThirdStarFlag = 1048,//装备上面的星星
        eCoolDownFlag = 1049,//小图标的CD
        /// <summary>
        /// These four corner text keys have no comments and no eItem prefix.
        /// </summary>
        eTopLeftText = 1050,
        eTopRightText = 1051,
        eBottomLeftText = 1052,
        eBottomRightText = 1053,
        /// <summary>
        /// This is a command key rather than a display field, even though it shares the same range.
        /// </summary>
        eClearItem = 1054,//清空图标

        //打开Shader效果
        eEnableIconShaderEffect = 1055,
        /// <summary>
        /// This is the last real item key. New keys go here, and eItemEnd is bumped to match.
        /// </summary>
        eItemAttach = 1056,

        /// <summary>
        /// This must stay exactly one greater than the highest item key, or range checks will drop
        /// the newest key.
        /// </summary>
        eItemEnd = 1057,
    }
}
