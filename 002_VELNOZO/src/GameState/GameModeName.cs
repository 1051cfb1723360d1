/*
 * Lists gameplay modes with explicit values; none is zero, the default.
 */
namespace GameState
{
    /// <summary>
    /// 玩法类型
    /// </summary>
    public enum GameModeName
    {
        none = 0,
        arpg = 1,
        home = 2,
        explore = 3,
    }
}
