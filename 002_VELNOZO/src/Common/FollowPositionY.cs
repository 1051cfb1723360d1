/**************************************************
 * 试图跟随一个参考物体位置的脚本
 **************************************************/
using UnityEngine;

namespace Common
{
    public class FollowPositionY : MonoBehaviour
    {
        //缓动距离
        public float offset = 0.0f;
        public float _threshold = 0.3f;
        public Transform followNode;
        /// <summary>
        /// Starting at float.MinValue makes the first frame's difference exceed any threshold, so
        /// the object snaps to the target at once.
        /// </summary>
        private float _preY = float.MinValue;

        private Transform _this_transform;

        void Awake()
        {
            _this_transform = transform;
        }

        void LateUpdate ()
        {
            Vector3 selfPos = _this_transform.position;
            float refNodeY = (followNode.position.y + offset);
            // Y moves only when the target leaves a band of _threshold around the last snap, and X
            // and Z are untouched: with 0.3 and a last snap of 1.0, 1.2 is ignored and 1.4 snaps.
            if(Mathf.Abs(_preY - refNodeY) > _threshold)
            {
                _preY = refNodeY;
                selfPos.y = refNodeY;
            }
            _this_transform.position = selfPos;
        }
    }
}
