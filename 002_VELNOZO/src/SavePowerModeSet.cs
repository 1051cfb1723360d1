/*
 * Sets up screen and power options. Start stores the screen size in static fields, keeps the
 * screen awake and hides the mask button, and CoolTimeStart counts down to switch into save mode.
 * Save-mode state lives in static fields shared by all instances.
 */
using UnityEngine;
using UnityEngine.UI;

public class SavePowerModeSet : MonoBehaviour
{
	private int coolTime = 60*60*12;
	private const int myTime = 60*60*12;
	private float recordBrightness = 0.6f;
	public float spBrightness = 0.1f;
	public static int mySetValue;
	public static int scWidth ;
	public static int scHeight ;
	public static bool isSaveMode;

	public Button maskImg;
	void Start()
	{
		scWidth = Screen.width;
		scHeight = Screen.height;
		InitSet();
	}
	void Update()
	{
	}
	public static void SetModeSetValue(int setValue)
	{
		mySetValue = setValue;
	}
	public void SetApplicationBrightnessTo(float Brightness)
	{
	}
	public static void SetApplicationResolution()
	{
	}
	public static void RestoreResolution()
	{
	}
	public void ControlFps(int needFps)
	{
		Application.targetFrameRate = needFps;
	}
	public void ClosScreenSleep()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	public void CoolTimeStart()
	{
		// Each call takes one from the starting count of 43200. On the call that reaches zero, it
		// sets isSaveMode, shows the mask and cancels every pending Invoke on this behaviour.
		coolTime--;
		if(coolTime <= 0)
		{
			SetApplicationBrightnessTo(0.1f);
			EnterSaveMode();
			isSaveMode = true;
			if(maskImg)
			{
				maskImg.gameObject.SetActive(true);
			}
			CancelInvoke();
		}
	}
	public void InitSet()
	{
		mySetValue = 1;
		if(maskImg)
		{
			maskImg.gameObject.SetActive(false);
		}
		ClosScreenSleep();
	}
	public void CanTouch()
	{
		// Hides the mask without clearing isSaveMode.
		if(maskImg)
		{
			maskImg.gameObject.SetActive(false);
		}
	}
	public void EnterSaveMode()
	{
	}
	public void ExitSaveMode()
	{
	}
	
	private void AppStateChangeAndRecover()
	{
		if (isSaveMode){
		}
	}
	void OnApplicationFocus(bool hasFocus)
	{
		if (hasFocus && isSaveMode)
		{
		}
	}
	void OnApplicationPause(bool pauseStatus)
	{
		if (pauseStatus)
		{
			AppStateChangeAndRecover();
		}
	}
	void OnApplicationQuit()
	{
		if(ApplicationSystem.ApplicationStateController.quitState != "quit")
		{
			return;
		}
		AppStateChangeAndRecover();
	}
}
