namespace FightUnit
{
    //士兵状态
    public enum SoldierState
    {
        /// <summary>
        /// None is 0, the default state before Enter.
        /// </summary>
        None,           //无状态
        Enter,          //进入
        Alert,          //警戒 待机 
        ToDead,         //死亡入口
        Death,          //死亡
    }
    public enum SoldierSpriteType
    {
        FrontBig = 0,
        Front,
        MiddleBig,
        Middle,
        Back,
        /// <summary>
        /// Max is the count of sprite types and must stay last.
        /// </summary>
        Max
    }
}
