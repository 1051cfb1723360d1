/*
 * Shifts one child of a looping ground by a whole tile when it drifts past the tile edges plus its
 * own half size. Example: Left 0, Width 100 and blockHalfWidth 14 turn x -20 into 80 and x 120
 * into 20.
 */
using Common;

using UnityEngine;

using VELNOZO;

namespace VELNOZO
{
    public class VELNOZOLoop3DGroundItem : MonoBehaviour
    {
        public float blockHalfWidth = 14.0f;
        public float blockHalfHeight = 29.0f;
        public void UpdatePosition(float Left,float Width,float Bottom,float Height)
        {
            var tr = transform ;
            Vector3 curPos = tr.position;
            if(curPos.x < Left - blockHalfWidth)
            {
                curPos.x += Width;
            }
            else if(curPos.x > Left + Width + blockHalfWidth)
            {
                curPos.x -= Width;
            }
            if(curPos.z < Bottom - blockHalfHeight)
            {
                curPos.z += Height;
            }
            else if(curPos.z > Bottom + Height + blockHalfHeight)
            {
                curPos.z -= Height;
            }
            tr.position = curPos;
        }
    }
}
