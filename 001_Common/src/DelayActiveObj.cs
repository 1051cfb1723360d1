/*
 * At Awake, sets its GameObject to IsInitActive and then schedules the opposite state. If it
 * starts hidden, it is shown after ActiveTime seconds; if it starts shown, it is hidden after
 * UnActiveTime seconds. A time of 0 or less schedules nothing, and any pending invokes are
 * cancelled on destroy.
 */
using UnityEngine;

public class DelayActiveObj : MonoBehaviour 
{
    public bool IsInitActive = false;

    public float ActiveTime = 0f;
    public float UnActiveTime = 0f;

    void Awake()
    {
        Init();
    }

	void Start () 
    {
	
    }

    void OnDestroy()
    {
        // These names must match the private Show and Hide methods for the cancel to take effect.
        CancelInvoke("Show");
        CancelInvoke("Hide");
    }
	
    void Init()
    {
        Change();
    }

    void Change()
    {
        SetActive(IsInitActive);
        if (0f < ActiveTime && !IsInitActive)
        {
            Invoke("Show", ActiveTime);
        }

        if (0f < UnActiveTime && IsInitActive)
        {
            Invoke("Hide", UnActiveTime);
        }
    }

    private void Show()
    {
        SetActive(true);
    }

    private void Hide()
    {
        SetActive(false);
    }

    private void SetActive(bool isActive)
    {
        this.transform.gameObject.SetActive(isActive);
    }
}
