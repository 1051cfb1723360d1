/// <summary>
/// Plain record pairing a DragonSlotInfo, null by default, with the slotKey, targetSlot,
/// customTargetSlot and subSlot strings.
/// </summary>
public class SlotLoadInfo
{
    public DragonSlotInfo slotInfo = null;

    public string slotKey;

    public string targetSlot;

    public string customTargetSlot;

    public string subSlot;
}
