using UnityEngine;

namespace obdeRex
{
    /***************** 非玩家角色角色 *****************/
    public class NPCEntity : MoveableEntity
    {

    }
}
