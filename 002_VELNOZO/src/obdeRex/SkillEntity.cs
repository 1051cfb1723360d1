namespace obdeRex
{
    /***************** 技能 *****************/
    public class SkillEntity : MoveableEntity
    {

    }
}
