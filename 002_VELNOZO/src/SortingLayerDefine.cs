/// <summary>
/// Gathers sorting layer names as string constants so callers use a symbol instead of a literal.
/// Every value is spelled exactly like its constant's name, from Default through ITSky2. Because
/// they are const, the strings are copied into calling code at compile time, so changing one
/// requires recompiling its callers.
/// </summary>
public static class SortingLayerDefine
{
    public const string Default = "Default";
    public const string ITWater1 = "ITWater1";
    public const string ITWater2 = "ITWater2";
    public const string ITGround1 = "ITGround1";
    public const string ITGround2 = "ITGround2";
    public const string ITDecoration1 = "ITDecoration1";
    public const string ITDecoration2 = "ITDecoration2";
    public const string ITDecoration3 = "ITDecoration3";
    public const string ITDecoration4 = "ITDecoration4";
    public const string ITRoad1 = "ITRoad1";
    public const string ITRoad2 = "ITRoad2";
    public const string ITArea1 = "ITArea1";
    public const string ITArea2 = "ITArea2";
    public const string ITDraw1 = "ITDraw1";
    public const string ITDraw2 = "ITDraw2";
    public const string ITDraw3 = "ITDraw3";
    public const string ITDraw4 = "ITDraw4";
    public const string ITBuilding = "ITBuilding";
    public const string ITDrag = "ITDrag";
    public const string ITSky1 = "ITSky1";
    public const string ITSky2 = "ITSky2";
}
