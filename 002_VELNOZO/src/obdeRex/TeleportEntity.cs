namespace obdeRex
{
    /***************** 其它单位 *****************/
    public class TeleportEntity : BaseEntity
    {

    }
}
