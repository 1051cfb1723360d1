namespace obdeRex
{
    /***************** 宠物 *****************/
    public class PetEntity : MoveableEntity
    {

    }
}
