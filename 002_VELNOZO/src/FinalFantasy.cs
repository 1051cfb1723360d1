/*
 * Runs the level-select panel of a mini game. It reads the highest unlocked level from PlayerPrefs
 * and lets the player step between level 1 and that level. For each level it parses a reward text
 * into two slots, each with an icon, a frame and a count. Starting a level stores the level in
 * PlayerDataScript, collapses this panel and spawns ManiMain beside it. GameManager later restores
 * the panel. Awake must run before Start or InitPage, because AnalysisRewards writes into the UI
 * references that InitPassNum looks up.
 */
using Common;
using Framework;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

public class FinalFantasy : MonoBehaviour
{
    Button confirmBtn;
    Text passText;

    /// <summary>
    /// passMaxNum is the highest unlocked level. passNum is the level on display, which the arrow
    /// buttons keep between 1 and passMaxNum.
    /// </summary>
    int passMaxNum;
    int passNum;

    //奖励画图

    [Header("紫色")]
    public Sprite boxImg1;
    [Header("青蓝色")]
    public Sprite boxImg2;
    [Header("橙色")]
    public Sprite boxImg3;
    [Header("二阶物资箱")]
    public Sprite awardImg1;
    [Header("加速仙符")]
    public Sprite awardImg2;
    [Header("招募令")]
    public Sprite awardImg3;
    [Header("灵玉")]
    public Sprite awardImg4;
    [Header("灵石")]
    public Sprite awardImg5;
    /// <summary>
    /// This is the reward table, indexed by level minus one. Each entry's reward text must split
    /// into at least two parts for AnalysisRewards.
    /// </summary>
    List<AwardItem> awardItems;
    Image awardItembox1;
    Image awardItemImg1;
    Text awardItemText1;
    Image awardItmeShade1;
    Image awardItembox2;
    Image awardItemImg2;
    Text awardItemText2;
    Image awardItmeShade2;

    int play_method = 0;
    string gameid = "6";
    string pkgid = "";
    string UID = "";
    public GameObject ManiMain;

    private void Awake()
    {
        InitPassNum();
    }

    void InitPassNum()
    {
        passText = transform.Find("passNum/num").GetComponent<Text>();
        passMaxNum = PlayerPrefs.GetInt("samllGame");
        // GetInt returns 0 when the key was never written, so on the first run level 1 is unlocked
        // and saved.
        if (passMaxNum == 0)
        {
            passMaxNum = 1;
            PlayerPrefs.SetInt("samllGame", 1);
        }
        passNum = passMaxNum;
        awardItembox1 = transform.Find("jiangli/item").GetComponent<Image>();
        awardItemImg1 = transform.Find("jiangli/item/img").GetComponent<Image>();
        awardItemText1 = transform.Find("jiangli/item/num").GetComponent<Text>();
        awardItmeShade1 = transform.Find("jiangli/item/shade").GetComponent<Image>();

        awardItemImg2 = transform.Find("jiangli/item1/img").GetComponent<Image>();
        awardItembox2 = transform.Find("jiangli/item1").GetComponent<Image>();
        awardItemText2 = transform.Find("jiangli/item1/num").GetComponent<Text>();
        awardItmeShade2 = transform.Find("jiangli/item1/shade").GetComponent<Image>();
    }

    // Start is called before the first frame update
    void Start()
    {
        confirmBtn = transform.Find("startGame").GetComponent<Button>();
        // The panel's x scale drops to 0 rather than the panel being deactivated, so it stays
        // alive. GameManager.InitGame brings it back by resetting the scale to 1.
        // GameManager.Start reads the level set here.
        confirmBtn.onClick.AddListener(() =>
        {
            GameInvokeInterface.Instance.OnMiniGanmeType("0");

            PlayerDataScript.Instance.PassNum = passNum;
            transform.localScale = new Vector3(0, 1, 1);
            Instantiate(ManiMain, transform.parent);
        });

        var closeBtn = transform.Find("closeBtn").GetComponent<Button>();
        // Passing false unloads every AssetBundle but keeps the objects already loaded from them.
        closeBtn.onClick.AddListener(() =>
        {
            awardItems = null;
            AssetBundle.UnloadAllAssetBundles(false);
            Destroy(gameObject);
        });

        var leftBtn = transform.Find("leftBtn").GetComponent<Button>();
        leftBtn.onClick.AddListener(() =>
        {
            if (passNum > 1)
            {
                passNum--;
                AnalysisRewards();
            }
        });

        var rightBtn = transform.Find("rightBtn").GetComponent<Button>();
        rightBtn.onClick.AddListener(() =>
        {
            if (passNum < passMaxNum)
            {
                passNum++;
                AnalysisRewards();
            }
        });

        AnalysisRewards();
    }

    //参数解释：isConinue，为true的话则直接进入游戏，为false显示页面
    public void InitPage(bool isConinue)
    {
        // The level and the maximum are reloaded here so that progress made during a battle shows
        // up. With isConinue true, ManiMain is launched at once, without the "0" notice or the
        // panel collapse.
        passNum = PlayerDataScript.Instance.PassNum;
        passMaxNum = passMaxNum = PlayerPrefs.GetInt("samllGame");
        AnalysisRewards();
        if (isConinue)
        {
            PlayerDataScript.Instance.PassNum = passNum;
            Instantiate(ManiMain, transform.parent);
        }
    }

    void AnalysisRewards()                              //根据关卡加载奖励
    {
        passText.text = "第" + passNum.ToString() + "关";
        // Level N reads awardItems[N-1]. Its text is split on the full-width comma "，", and only
        // the first two parts are used, with spaces removed.
        string[] arr = awardItems[passNum - 1].reward.Split("，");
        var firstReward = arr[0].Replace(" ", "");
        var secondReward = arr[1].Replace(" ", "");

        // Each part is split two ways. The name keeps only characters in U+4E00–U+9FA5, and the
        // number keeps only digits. A name that matches no case leaves the previous sprites in
        // place.
        var chinese = Regex.Replace(firstReward, @"[^\u4e00-\u9fa5]", "");
        var number = Regex.Replace(firstReward, @"[^\d]", "");
        switch (chinese)
        {
            case "二阶资源箱":
                awardItemImg1.sprite = awardImg1;
                awardItembox1.sprite = boxImg1;
                break;
            case "加速仙符":
                awardItemImg1.sprite = awardImg2;
                awardItembox1.sprite = boxImg1;

                break;
            case "招募令":
                awardItemImg1.sprite = awardImg3;
                awardItembox1.sprite = boxImg1;
                break;
            case "灵玉":
                awardItemImg1.sprite = awardImg4;
                awardItembox1.sprite = boxImg3;
                break;
            case "灵石":
                awardItemImg1.sprite = awardImg5;
                awardItembox1.sprite = boxImg2;
                break;
            default:
                break;
        }
        // A "W" appends four zeros. For example, "灵石5W" gives the name "灵石", the number "5" and
        // the label "50000", while "招募令2" shows "2".
        if (firstReward.Contains("W"))
        {
            awardItemText1.text = number + "0000";
        }
        else
        {
            awardItemText1.text = number;
        }


        chinese = Regex.Replace(secondReward, @"[^\u4e00-\u9fa5]", "");
        number = Regex.Replace(secondReward, @"[^\d]", "");
        switch (chinese)
        {
            case "二阶资源箱":
                awardItemImg2.sprite = awardImg1;
                awardItembox2.sprite = boxImg1;
                break;
            case "加速仙符":
                awardItemImg2.sprite = awardImg2;
                awardItembox2.sprite = boxImg1;

                break;
            case "招募令":
                awardItemImg2.sprite = awardImg3;
                awardItembox2.sprite = boxImg1;
                break;
            case "灵玉":
                awardItemImg2.sprite = awardImg4;
                awardItembox2.sprite = boxImg3;
                break;
            case "灵石":
                awardItemImg2.sprite = awardImg5;
                awardItembox2.sprite = boxImg2;
                break;
            default:
                break;
        }
        if (secondReward.Contains("W"))
        {
            awardItemText2.text = number + "0000";
        }
        else
        {
            awardItemText2.text = number;
        }

        // Levels below the unlocked maximum are shaded. At the maximum the shades are off, except
        // that level 11 is shaded once CanChallengeLevel reports it was played today; that case
        // also clears isAward.
        if (passNum < passMaxNum)
        {
            awardItmeShade1.enabled = true;
            awardItmeShade2.enabled = true;
        }
        else
        {
            awardItmeShade1.enabled = false;
            awardItmeShade2.enabled = false;
            if (passNum == 11 && CanChallengeLevel() == false)
            {
                awardItmeShade1.enabled = true;
                awardItmeShade2.enabled = true;
                PlayerDataScript.Instance.isAward = false;
            }
        }
    }


    IEnumerator RequestConfig(string url)
    {
        // This sends a GET with a 5-second timeout and the session token in a "Token" header. It
        // only logs the error or the status code and never reads the body.
        UnityWebRequest request = UnityWebRequest.Get(url);
        request.timeout = 5;

        var Token = PlayerDataScript.Instance.Token;
        request.SetRequestHeader("Token", Token);
        yield return request.SendWebRequest();
        if (request.result != UnityWebRequest.Result.Success)
        {
            Debug.LogError(request.error);
        }
        else
        {
            Debug.Log("Status Code:" + request.responseCode);
        }

    }

    /// <summary>
    /// 判断当前等级是否可以挑战
    /// </summary>
    /// <returns>返回true表示今天还没有挑战过</returns>
    public bool CanChallengeLevel()
    {
        // A missing or unparsable record yields DateTime.MinValue, which never matches today, so
        // the result is true.
        DateTime lastChallenge = GetLastChallengeDate();
        return !IsSameDay(lastChallenge, DateTime.Now);
    }

    /// <summary>
    /// 获取上次挑战的日期
    /// </summary>
    /// <returns>返回上次挑战日期，若无记录则返回DateTime.MinValue</returns>
    private DateTime GetLastChallengeDate()
    {
        string key = PlayerDataScript.Instance.LAST_CHALLENGE_DATE_KEY;
        if (!PlayerPrefs.HasKey(key))
        {
            return DateTime.MinValue;
        }

        DateTime parsedDate;
        if (DateTime.TryParse(PlayerPrefs.GetString(key), out parsedDate))
        {
            return parsedDate;
        }

        return DateTime.MinValue;
    }

    /// <summary>
    /// 判断两个日期是否为同一天
    /// </summary>
    /// <param name="date1">日期1</param>
    /// <param name="date2">日期2</param>
    /// <returns>是否为同一天</returns>
    private bool IsSameDay(DateTime date1, DateTime date2)
    {
        // Only calendar fields are compared, so 10:00 and 23:59 on the same date count as one day.
        return date1.Year == date2.Year &&
               date1.Month == date2.Month &&
               date1.Day == date2.Day;
    }
}

/// <summary>
/// This is one row of the reward table; reward holds the two-part text that AnalysisRewards parses.
/// </summary>
public class AwardItem
{
    public int id;
    public string name;
    public string reward;
}
