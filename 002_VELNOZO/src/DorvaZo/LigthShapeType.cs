using UnityEngine;

namespace DorvaZo
{
    /// <summary>
    /// HodlerPlace is a placeholder and draws no shape.
    /// </summary>
    public enum LigthShapeType
    {
        DotCircle,//点状圆(内实外虚)
        SolidCircle,//实心圆
        SquareSoftEdge,//方形柔边
        HodlerPlace,//占位
    }
}
