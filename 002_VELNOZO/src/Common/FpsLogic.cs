/*
 * Measures frame rate over windows of at least half a second of unscaled real time, and each GUI
 * pass draws the latest whole-number value in a box at the top-left of the screen.
 */
using UnityEngine;

namespace Common
{
    public class FpsLogic:MonoBehaviour
    {
        private void Start()
        {
            _mAfterTime = Time.realtimeSinceStartup;
        }

        private float _mAfterTime; //与固定时间的差值

        private const float _mWaitTime = 0.5f; //检测的时间，用来计算平均FPS

        private int _mFps; //传入的FPS

        private int _FpsView; //显示的FPS

        void Update()
        {
            _mFps++;
            float t = Time.realtimeSinceStartup;
            if (t - _mAfterTime >= _mWaitTime)
            {
                float timeDiff = t - _mAfterTime;
                // For example, 31 frames in 0.52 s gives 59.6, which is truncated to 59.
                _FpsView = (int)(_mFps / timeDiff);
                _mFps = 0;
                _mAfterTime = t;
            }
        }

        void OnGUI()
        {
            string strFps = "FPS:" + _FpsView.ToString("f2");
            GUI.Box(new Rect(1,1,100,30),strFps);
        }
    }
}
