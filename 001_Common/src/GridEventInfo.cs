using UnityEngine;
using UnityEngine.UI;
using TriggerSystem;
using DG.Tweening;
/// <summary>
/// Shows the count of active grid events on a UI text every frame.
/// </summary>
public class GridEventInfo : MonoBehaviour
{
    public Text mText;
    // Use this for initialization
    void Start()
    {
        // Sets up DOTween once, logging only errors.
        DOTween.Init(true, false, LogBehaviour.ErrorsOnly);
    }

    // Update is called once per frame
    void Update()
    {
        mText.text = GridEventSystem.ActiveEvents.ToString();


    }


}
