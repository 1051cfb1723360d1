/*
 * Calls the action event repeatedly between OnStart and OnStop while isOn is true. It starts at
 * one call every 1/StartVelocity seconds and shortens the wait as velocity grows.
 */
using UnityEngine;
using UnityEngine.Events;

public class Accelerator : MonoBehaviour
{
    public float StartVelocity = 1f;    //起始速度
    public float Acc = 0.1f;            //加速度
    public float Fastest = 0.1f;        //最快速度

    public UnityEvent action;

    //是否开启
    public bool isOn = true;

    float _passTime = 0;
    bool _start = false;
    float _curVelocity = 0;
    float _interval = 0;

    public void OnStart()
    {
        _passTime = 0;
        _curVelocity = StartVelocity;
        // StartVelocity 2 gives a first call after 0.5 seconds.
        _interval = 1 / StartVelocity;
        _start = true;
    }

    public void OnStop()
    {
        _start = false;
    }

    void Update()
    {
        if (!_start || !isOn)
        {
            return;
        }

        _passTime += Time.deltaTime;

        if (_passTime >= _interval)
        {
            action.Invoke();
		
		    // Growth uses only the frame time of the frame that fires: Acc 0.1 with a 0.02 s frame
		    // adds 0.002 per call.
		    _curVelocity += Acc * Time.deltaTime;
		
		    // Velocity is capped at 1/Fastest, so the interval never drops below Fastest seconds.
		    _curVelocity = Mathf.Min(_curVelocity, 1f / Fastest);
		
		    _interval = 1f / _curVelocity;
		
            _passTime = 0;
        
        }
    }


}
