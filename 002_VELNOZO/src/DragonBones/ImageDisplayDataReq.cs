/*
 * Carries one custom image request for a slot: the slot name, the asset bundle name, the sprite
 * name and the resulting display data. Create fills in the names with index 0, and SetSlot
 * attaches the slot and callback. Finish invokes the callback only while it is still set, so
 * calling Cancel first makes a later Finish do nothing.
 */
namespace DragonBones
{
    public class ImageDisplayDataReq
    {
        public Slot slot;
        public int index;
        public string slotName;
        public string assetBundleName;
        public string spriteName;
        public ImageDisplayData displayData;

        public LoadCustomImageCallback callBack;

        public void Cancel()
        {
            callBack = null;
        }

        public void Finish(bool ret)
        {
            if (callBack != null)
            {
                callBack(ret, this);
            }
        }

        public void SetSlot(Slot slot, LoadCustomImageCallback callBack)
        {
            this.slot = slot;
            this.callBack = callBack;
        }

        public static ImageDisplayDataReq Create(string slotName, string abName, string spName)
        {
            return new ImageDisplayDataReq()
            {
                slotName = slotName,
                assetBundleName = abName,
                spriteName = spName,
                index = 0
            };
        }
    }
}
