/*
 * Runs one battle for the level chosen in FinalFantasy and read from PlayerDataScript. Start looks
 * up the level's FuPassType and spawns the player, 40 loose knives and the level's enemies. The
 * knives and enemies go under two root objects. GameOver counts kills passed as true and ends the
 * battle when all enemies are dead or when it gets a loss. InitGame tears everything down, and
 * unless the battle was won it restores the collapsed FinalFantasy panel.
 */
using Common;
using Framework;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Numerics;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;
using Vector2 = UnityEngine.Vector2;
using Vector3 = UnityEngine.Vector3;

public class GameManager : MonoBehaviour
{
    public GameObject bubbleKnife;
    public GameObject[] enemyGBList;
    public GameObject RoleGb;
    GameObject closePage;

    int passNum = 1;
    /// <summary>
    /// This is the level table, indexed by passNum minus one, so PassNum must be from 1 to 11. Each
    /// enemyListStr needs at least enemyNum entries, because Start reads one id per enemy.
    /// </summary>
    public FuPassType[] passTypes = {
        new FuPassType() {passNum=1,name="凡尘试炼",enemyNum=3,startKnifeNum=3,enemyListStr=new List<string>(){ "1110701_1", "111001_1","1120101_1"} },
        new FuPassType() {name="妖兽森林",enemyNum=3,startKnifeNum=3,enemyListStr=new List<string>(){ "1110701_1", "111001_2","1120101_2"} },
        new FuPassType() {passNum=3,name="血煞洞窟",enemyNum=3,startKnifeNum=4,enemyListStr=new List<string>(){ "1110701_2", "111001_3","1120101_3"} },
        new FuPassType() {passNum=4,name="幽冥河畔",enemyNum=3,startKnifeNum=4,enemyListStr=new List<string>(){ "1120701_2", "111001_4","1120101_4"} },
        new FuPassType() {passNum=5,name="古剑冢",enemyNum=4,startKnifeNum=5,enemyListStr=new List<string>(){ "1110701_3", "1120701_3" , "111001_5" , "1120101_5"} },
        new FuPassType() {passNum=6,name="心魔幻境",enemyNum=4,startKnifeNum=5,enemyListStr=new List<string>(){ "1110701_1", "1120701_1" , "111001_6" , "1120101_6"} },
        new FuPassType() {passNum=7,name="九天雷域",enemyNum=4,startKnifeNum=6,enemyListStr=new List<string>(){ "1110701_2", "1120701_2" , "111001_1" , "1120101_1"} },
        new FuPassType() {passNum=8,name="焚天魔渊",enemyNum=4,startKnifeNum=6,enemyListStr=new List<string>(){ "1110701_3", "1120701_3" , "111001_2" , "1120101_2"} },
        new FuPassType() {passNum=9,name="虚空裂隙",enemyNum=5,startKnifeNum=7,enemyListStr=new List<string>(){"1110701_1", "1120701_2" ,"111001_3" , "1120101_4" , "1120101_5"} },
        new FuPassType() {passNum=10,name="仙魔台",enemyNum=5,startKnifeNum=7,enemyListStr=new List<string>(){ "1110701_3", "1120701_1" , "111001_4" , "111001_5" ,"1120101_6"} },
        new FuPassType() {passNum=11,name="仙魔台",enemyNum=5,startKnifeNum=7,enemyListStr=new List<string>(){ "1110701_3", "1120701_1" , "111001_4" , "111001_5" ,"1120101_6"} },
    };

    /// <summary>
    /// These are the enemy spawn coordinates. The values skip -3 to 3, so each axis is at least 4
    /// units from the origin. For example, indices 3 and 12 give (-8, 8).
    /// </summary>
    int[] Bound = new int[] { -11, -10, -9, -8, -7, -6, -5, -4, 4, 5, 6, 7, 8, 9, 10, 11 };
    JoystickController joystickController;
    Text taskText;
    GameObject finalFantasyGb;

    public Transform knifeListRoot;
    Transform enemyListRoot;
    GameObject roleGB;

    int deadEnemeyNum = 0;

    /// <summary>
    /// True while the battle is still running. It becomes false once the battle ends, so any
    /// further GameOver calls are ignored.
    /// </summary>
    bool isRunning = true;

    // Start is called before the first frame update
    void Start()
    {
        roleGB = Instantiate(RoleGb);

        passNum = PlayerDataScript.Instance.PassNum;

        transform.Find("main/passNum/num").GetComponent<Text>().text = "第" + passNum.ToString() + "关";
        taskText = transform.Find("main/task/text").GetComponent<Text>();
        taskText.text = "<color=#E0C952>【主】通关</color>\r\n 消灭所有敌人（0/" + passTypes[passNum - 1].enemyNum.ToString() + "）";

        closePage = transform.Find("closePage").gameObject;
        joystickController = FindObjectOfType<JoystickController>();
        finalFantasyGb = transform.parent.Find("FinalFantasy").gameObject;

        // The roots are created at scene level, so InitGame must destroy them explicitly. Knife
        // also parents bubble knives to knifeListRoot so that they are removed along with it.
        knifeListRoot = new GameObject().transform;
        knifeListRoot.name = "knifeListRoot";

        enemyListRoot = new GameObject().transform;
        enemyListRoot.name = "enemyListRoot";

        for (int i = 0; i < 40; i++)
        {
            GameObject knife = Instantiate(bubbleKnife, knifeListRoot);
            // Integer Random.Range excludes its maximum, so the knives land on whole coordinates
            // from -11 to 10.
            knife.transform.position = new Vector2(UnityEngine.Random.Range(-11, 11), UnityEngine.Random.Range(-11, 11));
        }

        for (int i = 0; i < passTypes[passNum - 1].enemyNum; i++)
        {

            // An id containing "7" selects prefab 0, and any other id selects prefab 1. For
            // example, "1120701_2" uses prefab 0 and "111001_4" uses prefab 1. The id also becomes
            // the object's name.
            if (passTypes[passNum - 1].enemyListStr[i].IndexOf("7") != -1)
            {
                GameObject enemy = Instantiate(enemyGBList[0], enemyListRoot);
                enemy.name = passTypes[passNum - 1].enemyListStr[i];

                enemy.GetComponent<Enemy>().CreateKnife(passTypes[passNum - 1].startKnifeNum);

                enemy.transform.position = new Vector2(Bound[UnityEngine.Random.Range(0, Bound.Length)], Bound[UnityEngine.Random.Range(0, Bound.Length)]);
            }
            else
            {
                GameObject enemy = Instantiate(enemyGBList[1], enemyListRoot);
                enemy.name = passTypes[passNum - 1].enemyListStr[i];

                enemy.GetComponent<Enemy>().CreateKnife(passTypes[passNum - 1].startKnifeNum);

                enemy.transform.position = new Vector2(Bound[UnityEngine.Random.Range(0, Bound.Length)], Bound[UnityEngine.Random.Range(0, Bound.Length)]);
            }
        }

        // Leaving mid-battle counts as not won, so InitGame restores the selection panel.
        transform.Find("main/closeBtn").GetComponent<Button>().onClick.AddListener(() =>
        {
            PlayerDataScript.Instance.isWin = false;
            InitGame();
        });

    }

    public void GameOver(bool isWin)
    {
        if (isRunning)         //防止短时间内触发多次
        {
            if (isWin)
            {
                // Each true call counts one kill. With enemyNum 3, the third call ends the battle.
                deadEnemeyNum++;

                taskText.text = "<color=#E0C952>【主】通关</color>\r\n 消灭所有敌人（" + deadEnemeyNum.ToString() + "/" + passTypes[passNum - 1].enemyNum.ToString() + "）";

                if (deadEnemeyNum >= passTypes[passNum - 1].enemyNum)
                {
                    isRunning = false;

                    //防止获胜后打开背包是enemy还会在动，所以先禁用摇杆
                    joystickController.enabled = false;
                    joystickController.handle.anchoredPosition = Vector2.zero;
                    // After a win, the battle objects stay until the close button is pressed. That
                    // button sets isWin to false before InitGame runs.
                    PlayerDataScript.Instance.isWin = true;

                    closePage.SetActive(true);
                    closePage.transform.Find("win").gameObject.SetActive(true);
                }
            }
            else
            {
                isRunning = false;
                //防止获胜后打开背包是enemy还会在动，所以先禁用摇杆
                joystickController.enabled = false;
                joystickController.handle.anchoredPosition = Vector2.zero;
                PlayerDataScript.Instance.isWin = false;
                closePage.SetActive(true);
                closePage.transform.Find("loss").gameObject.SetActive(true);
                // The loss panel stays visible for one second before ReturnMain tears the battle
                // down.
                StartCoroutine(ReturnMain());
            }
        }
    }

    IEnumerator ReturnMain()
    {
        yield return new WaitForSeconds(1f);

        InitGame();
    }

    public void InitGame()                          //数据清理
    {
        // InitGame reads the win flag, so callers must set isWin before calling it. Only a battle
        // that was not won scales the panel back to 1 and sends "1".
        if (PlayerDataScript.Instance.isWin == false)
        {
            finalFantasyGb.transform.localScale = new Vector3(1, 1, 1);

            GameInvokeInterface.Instance.OnMiniGanmeType("1");
        }
        Destroy(knifeListRoot.gameObject);
        Destroy(enemyListRoot.gameObject);
        Destroy(roleGB);

        Camera.main.transform.position = new Vector3(0, 0, -10);

        Destroy(gameObject);
    }
}

/// <summary>
/// This class holds one level's settings: display name, enemy count, knives each enemy starts with,
/// and the enemy ids to spawn in order.
/// </summary>
public class FuPassType
{
    public int passNum;
    public string name;
    public int enemyNum;
    public int startKnifeNum;
    public List<string> enemyListStr;

}
