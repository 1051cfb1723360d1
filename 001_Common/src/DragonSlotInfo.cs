/// <summary>
/// Plain record of six strings, each defaulting to empty, from abName through animArmatureName.
/// </summary>
public class DragonSlotInfo
{
    public string abName = "";

    public string dragonBonesName = "";

    public string armatureName = "";

    public string slotName = "";

    public string displayName = "";

    public string animArmatureName = "";
}
