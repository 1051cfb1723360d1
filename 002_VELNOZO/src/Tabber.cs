/*
 * Keeps one button of a group current: AddBtn attaches a ShowData holding the button's number and
 * a TouchEvent whose clicks reach OnBtnCallBack. A click reports the button and its number through
 * SetBtnCall; after SetHightLight, the old button's sprite goes back to the default and the new
 * one gets the highlight.
 */
using System;
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// 标签控制器，管理一组按钮，一次只有一个选中
/// </summary>
public class Tabber : MonoBehaviour
{
    public Action<GameObject, int> SetBtnCall;

    public bool moreClick;
    GameObject curObj = null;

    Sprite defIamge;
    Sprite hightIamge;
    bool   setHight;

    private void CallBackHandle(GameObject obj)
    {
        if (setHight)
        {
            if (curObj != null && defIamge != null)
            {
                curObj.GetComponent<Image>().sprite = defIamge;
            }
        }

        ShowData showData = obj.GetComponent<ShowData>();

        SetBtnCall(obj, showData.data);

        curObj = obj;

        if (setHight)
        {
            if (defIamge != null)
            {
                obj.GetComponent<Image>().sprite = hightIamge;
            }
        }
    }

    private void OnBtnCallBack(GameObject obj)
    {
        // Unless moreClick is set, clicking the current button again does nothing; with no
        // SetBtnCall assigned, no click changes the current button.
        if (!moreClick)
        {
            if ((curObj != null) && (curObj == obj))
            {
                return;
            }
        }

        if (SetBtnCall != null)
        {
            CallBackHandle(obj);
        }
    }

    public void AddBtn(GameObject obj, int data)
    {
        // A button that already has a TouchEvent is left as it is, so it keeps the number it was
        // first given.
        if (obj.GetComponent<TouchEvent>() == null)
        {
            ShowData showData = obj.AddComponent<ShowData>();
            showData.data = data;

            TouchEvent mTouch = obj.gameObject.AddComponent<TouchEvent>();
            mTouch.OnClickListen = OnBtnCallBack;
        }
    }

    public void FocusOn(GameObject obj)
    {
        OnBtnCallBack(obj);
    }

    public void SetHightLight(Sprite def, Sprite hl)
    {
        setHight = true;
        defIamge = def;
        hightIamge = hl;
    }
}
