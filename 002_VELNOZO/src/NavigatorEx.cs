/*
 * Wraps a set of child buttons in a Tabber so only one is current at a time, and reports the
 * choice as a 1-based index through setSelectCall. InitNavigator must run first: it adds the
 * Tabber, finds each button by name and registers it with its 0-based position. Clicks pass from
 * the Tabber into BtnCallBcak, which recolors the button texts once SetTextColor has been called
 * and then forwards the index.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// btn list menu
/// add touch call and tabber
/// </summary>
public class NavigatorEx : MonoBehaviour
{
    Tabber                   btnTabber;
    List<GameObject>         mBtnList = new List<GameObject>();
    List<Vector3>            btnPos   = new List<Vector3>();
    private string           btnName  = "Btn";
    Color                    defColor;
    Color                    hightColor;
    private bool             showCol = false;

    public int               layerId = -1;
    private GameObject       curObj  = null;
    public  Action<int>      setSelectCall;

    /// <summary>
    /// Acts only after SetTextColor; the old button's child Text goes back to the default color
    /// before the new one is highlighted, so curObj must still hold the old button here.
    /// </summary>
    void TextColor(GameObject obj)
    {
        if (showCol)
        {
            if (curObj != null)
            {
                curObj.transform.Find("Text").GetComponent<Text>().color = defColor;
            }

            obj.transform.Find("Text").GetComponent<Text>().color = hightColor;
        }
    }

    void BtnCallBcak(GameObject obj, int selIndex)
    {
        TextColor(obj);

        curObj = obj;

        if (setSelectCall != null)
        {
            setSelectCall(selIndex + 1);
        }
    }

    /// <summary>
    /// navigator init
    /// </summary>

    public void InitNavigator(GameObject btnList, int btnNum, string name = "")
    {
        // An empty name falls back to "Btn", so buttons are looked up as Btn1, Btn2 and so on.
        btnName = name == "" ? "Btn" : name;

        btnTabber = gameObject.AddComponent<Tabber>();
        btnTabber.SetBtnCall = BtnCallBcak;

        int viewFlag = 0;

        for (int i = 0; i < btnNum; ++i)
        {
            GameObject btnObj = btnList.transform.Find(btnName + (i + 1)).gameObject;

            mBtnList.Insert(i, btnObj);
            btnPos.Insert(i, btnObj.transform.localPosition);
            btnTabber.AddBtn(btnObj, i);

            //reset default pos
            if (viewFlag > 0)
            {
                btnObj.transform.localPosition = btnPos[i + 1 - viewFlag];
            }
        }
    }

    /// <summary>
    /// Takes the same 1-based index that setSelectCall reports, so FocusOn(1) selects mBtnList[0].
    /// </summary>
    public void FocusOn(int index)
    {
        btnTabber.FocusOn(mBtnList[index - 1]);
    }

    public void SetHightLight(Sprite def, Sprite hl)
    {
        btnTabber.SetHightLight(def, hl);
    }

    public void SetTextColor(Color def, Color hl)
    {
        showCol    = true;
        defColor   = def;
        hightColor = hl;
    }
}
