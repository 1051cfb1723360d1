namespace obdeRex
{
    /***************** 武器 *****************/
    public class WeaponEntity : MoveableEntity
    {

    }
}
