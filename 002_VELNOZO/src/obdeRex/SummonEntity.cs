namespace obdeRex
{
    /***************** 召唤物 *****************/
    public class SummonEntity : MoveableEntity
    {

    }
}
