/*
 * Runs one stage of a knife-orbit battle. Awake creates the hit-effect object, the knife list and
 * the player role under this object's great-grandparent. Start spawns the enemies of stage passNum
 * from passTypes. GameOver counts wins and shows the win or loss page, and Circulation destroys
 * and rebuilds the role, knife list and enemies for another try. While isRunning is true, Update
 * steers the player toward the first child of the knife list and mirrors that direction on the
 * joystick handle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Feel;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class GameManagerFeel : MonoBehaviour
{
    public AudioClip BGM, Animat;
    public GameObject bubbleKnife, daji;
    public GameObject[] enemyList;
    public Camera MainCamera;

    GameObject closePage;
    /// <summary>
    /// Stage numbers start at 1, so every lookup uses passTypes[passNum - 1].
    /// </summary>
    int passNum = 1;
    /// <summary>
    /// Each stage spawns enemyList[0] through enemyList[enemyNum - 1], so enemyList must hold at
    /// least enemyNum names. Every entry here has exactly that many.
    /// </summary>
    public PassType[] passTypes = new PassType[]
    {
        new PassType
        {
            passNum = 1,
            name = "凡尘试炼",
            enemyList = new List<string>{"1110701_1","111001_1",},
            enemyNum = 2,
            startKnifeNum = 3
        },
        new PassType
        {
            passNum = 2,
            name = "妖兽森林",
            enemyList = new List<string>{"1110701_1","111001_2","1120101_2"},
            enemyNum = 3,
            startKnifeNum = 3
        },
        new PassType
        {
            passNum = 3,
            name = "血煞洞窟",
            enemyList = new List<string>{"1110701_2","111001_3","1120101_3"},
            enemyNum = 3,
            startKnifeNum = 4
        },
        new PassType
        {
            passNum = 4,
            name = "幽冥河畔",
            enemyList = new List<string>{"1120701_2","111001_4","1120101_4"},
            enemyNum = 3,
            startKnifeNum = 4
        },
        new PassType
        {
            passNum = 5,
            name = "古剑冢",
            enemyList = new List<string>{"1110701_3","1120701_3","111001_5","1120101_5"},
            enemyNum = 4,
            startKnifeNum = 5
        },
        new PassType
        {
            passNum = 6,
            name = "心魔幻境",
            enemyList = new List<string>{"1110701_1","1120701_1","111001_6","1120101_6"},
            enemyNum = 4,
            startKnifeNum = 5
        },
        new PassType
        {
            passNum = 7,
            name = "九天雷域",
            enemyList = new List<string>{"1110701_2","1120701_2","111001_1","1120101_1"},
            enemyNum = 4,
            startKnifeNum = 6
        },
        new PassType
        {
            passNum = 8,
            name = "焚天魔渊",
            enemyList = new List<string>{"1110701_3","1120701_3","111001_2","1120101_2"},
            enemyNum = 4,
            startKnifeNum = 6
        },
        new PassType
        {
            passNum = 9,
            name = "虚空裂隙",
            enemyList = new List<string>{"1110701_1","1120701_2","111001_3","1120101_4","1120101_5"},
            enemyNum = 5,
            startKnifeNum = 7
        },
        new PassType
        {
            passNum = 10,
            name = "仙魔台",
            enemyList = new List<string>{"1110701_3","1120701_1","111001_4","111001_5","1120101_6"},
            enemyNum = 5,
            startKnifeNum = 7
        },
        new PassType
        {
            passNum = 11,
            name = "仙魔台",
            enemyList = new List<string>{"1110701_3","1120701_1","111001_4","111001_5","1120101_6"},
            enemyNum = 5,
            startKnifeNum = 7
        },
    };
    int[] Bound = new int[] { -11, -10, -9, -8, -7, -6, -5, -4, 4, 5, 6, 7, 8, 9, 10, 11 };
    //摇杆
    JoystickControllerFeel joystickController;
    // 角色控制器
    PlayerControllerFeel playerController;
    //任务
    Text taskText;

    Transform mianTf, knifeList;
    GameObject knifelistGB, mapGB, roleGB;
    /// <summary>
    /// Keeps the spawned enemies so Circulation can destroy them. Entries may already be destroyed
    /// by then.
    /// </summary>
    List<GameObject> enemies = new List<GameObject>();
    public GameObject knifeListPrefab, RolePrefab;
    private void Awake()
    {
        // The daji copy is created before the role. During Instantiate, the role's RoleFeel.Awake
        // looks up an object named DaJi(Clone) for its hit particles.
        GameObject tf = Instantiate(daji, transform.parent.parent.parent);
        knifelistGB = Instantiate(knifeListPrefab, transform.parent.parent.parent);
        mianTf = transform.Find("main");
        // Instantiate runs the role's Awake at once. MainTf is then assigned here, and
        // RoleFeel.Start later reassigns it from this manager's "main" child.
        roleGB= Instantiate(RolePrefab, transform.parent.parent.parent);
        roleGB.name = "role";
        roleGB.transform.Find("role").GetComponent<RoleFeel>().MainTf = mianTf;
      
        
    }
    void Start()
    {
        passNum = 1;
        closePage = transform.Find("closePage").gameObject;

        //找到摇杆与角色获取脚本
        joystickController = FindObjectOfType<JoystickControllerFeel>();
        playerController = FindObjectOfType<PlayerControllerFeel>();

        taskText = transform.Find("main/task/text").GetComponent<Text>();
      
        Debug.Log(passNum);
        // The counter starts at 0 of the stage's enemyNum. GameOver(true) raises the first number.
        taskText.text = "<color=#E0C952>【主】通关</color>\r\n 消灭所有敌人（0/" + passTypes[passNum - 1].enemyNum + "）";

        //加载刀盘
        knifeList = knifelistGB.transform;
        for (int i = 0; i < passTypes[passNum - 1].enemyNum; i++)
        {
            // An enemy name containing the digit 7 picks prefab enemyList[0] and the spawn point
            // (-4.6, -4.6). Any other name picks enemyList[1] at (8.6, -8.6). For example,
            // "1110701_1" takes the first branch and "111001_1" the second. Enemies of the same
            // branch all start on the same point.
            if (passTypes[passNum - 1].enemyList[i].IndexOf("7") !=-1)
            {
                GameObject enemy = Instantiate(enemyList[0], transform.parent.parent.parent);
                enemy.name = passTypes[passNum - 1].enemyList[i];
                // Each enemy starts with the stage's startKnifeNum knives, for example 3 in stage
                // 1.
                enemy.GetComponent<EnemyFeel>().CreateKnife(passTypes[passNum - 1].startKnifeNum);
                enemy.transform.position = new Vector2(-4.6f, -4.6f);
                enemies.Add(enemy);
            }
            else
            {
                GameObject enemy = Instantiate(enemyList[1], transform.parent.parent.parent);
                enemy.name = passTypes[passNum - 1].enemyList[i];
                enemy.GetComponent<EnemyFeel>().CreateKnife(passTypes[passNum - 1].startKnifeNum);
                enemy.transform.position = new Vector2(8.6f, -8.6f);
                enemies.Add(enemy);
            }


        }


    }
    /// <summary>
    /// 确认按钮重开关卡
    /// </summary>
    public void Circulation()
    {
        // Destroying the old role also destroys its knife-count label, through RoleFeel.OnDestroy.
        Destroy(knifelistGB);
        Destroy(roleGB);
        foreach (GameObject oldEnemy in enemies)
        {
            if (oldEnemy != null) Destroy(oldEnemy);
        }
        // Clearing keeps the list limited to the enemies spawned below.
        enemies.Clear();
        taskText.text = "<color=#E0C952>【主】通关</color>\r\n 消灭所有敌人（0/" + passTypes[passNum - 1].enemyNum + "）";
        knifelistGB = Instantiate(knifeListPrefab, transform.parent.parent.parent);
        knifeList = knifelistGB.transform;

        roleGB = Instantiate(RolePrefab, transform.parent.parent.parent);
        roleGB.name = "role";
        roleGB.transform.Find("role").GetComponent<RoleFeel>().MainTf = mianTf;
        // The old PlayerControllerFeel went with the destroyed role, so Update and GameOver need
        // this new reference.
        playerController = roleGB.GetComponent<PlayerControllerFeel>();
        // Points the camera at the new player root. RoleFeel.Start on the new role then retargets
        // it to the role child on its first frame.
        FindObjectOfType<CameraFollow2DFeel>().target = playerController.transform;
        for (int i = 0; i < passTypes[passNum - 1].enemyNum; i++)
        {
            if (passTypes[passNum - 1].enemyList[i].IndexOf("7") != -1)
            {
                GameObject enemy = Instantiate(enemyList[0], transform.parent.parent.parent);
                enemy.name = passTypes[passNum - 1].enemyList[i];
                enemy.GetComponent<EnemyFeel>().CreateKnife(passTypes[passNum - 1].startKnifeNum);
                enemy.transform.position = new Vector2(-4.6f, -4.6f);
                enemies.Add(enemy);
            }
            else
            {
                GameObject enemy = Instantiate(enemyList[1], transform.parent.parent.parent);
                enemy.name = passTypes[passNum - 1].enemyList[i];
                enemy.GetComponent<EnemyFeel>().CreateKnife(passTypes[passNum - 1].startKnifeNum);
                enemy.transform.position = new Vector2(8.6f, -8.6f);
                enemies.Add(enemy);
            }
        }

        // Resets the kill count so the win check compares against a fresh 0.
        deadEnemeyNum = 0;
        // Setting isRunning to true re-arms GameOver and the auto-steering in Update, as the round
        // is running again.
        isRunning = true;


    }
    // 结算方法
    int deadEnemeyNum;
    bool isRunning = true;
    /// <summary>
    /// Called with true for each enemy defeated and with false when the player dies.
    /// </summary>
    public void GameOver(bool isWin)
    {
       
        // isRunning goes false on the first final result, so later win or loss calls are ignored
        // until Circulation.
        if (isRunning)//判定游戏未结束并且防止结束弹出再此弹出
        {
            if (isWin)
            {
                deadEnemeyNum++;
                taskText.text = "<color=#E0C952>【主】通关</color>\r\n 消灭所有敌人（" + deadEnemeyNum + "/" + passTypes[passNum - 1].enemyNum + "）";
                // With >=, the round ends once the count reaches enemyNum. In stage 1 that is the
                // second call, giving 2/2.
                if (deadEnemeyNum >= passTypes[passNum - 1].enemyNum)
                {
                    isRunning = false;
                    joystickController.enabled = false;//禁用摇杆输入
                    // Update stops writing the handle once isRunning is false, so the handle is
                    // centred here and stays there.
                    joystickController.handle.anchoredPosition = Vector2.zero; // 摇杆回位
                    //回合结束
                    closePage.SetActive(true);
                    closePage.transform.Find("win").gameObject.SetActive(true);

                }
            }
            //失败结算
            else
            {
                isRunning = false;
                joystickController.enabled = false;
                joystickController.handle.anchoredPosition = Vector2.zero; // 摇杆回位
                //回合结束
                closePage.SetActive(true);
                closePage.transform.Find("loss").gameObject.SetActive(true);
                StartCoroutine(ReturnMain());
            }
        }
        
    }

    //结束后回到开始页面
    IEnumerator ReturnMain()
    {
        yield return new WaitForSeconds(1f);
      
    }
    void Update()
    {
        if (isRunning)
        {
            // Requires the knife list to have at least one child, because GetChild(0) fails on an
            // empty list. The direction is normalised, so the player runs at full speed toward
            // that child.
            playerController.OnJoystickInput(((knifeList.GetChild(0).position - playerController.transform.position)).normalized);
            // Places the handle 50 UI units from its centre in the steering direction.
            joystickController.handle.anchoredPosition = ((knifeList.GetChild(0).position - playerController.transform.position)).normalized * 50f;
        }
        else
        {
            // Zero input each frame keeps the player in the "stand" animation, unless
            // PlayerControllerFeel is already dead and ignores it.
            playerController.OnJoystickInput(Vector2.zero); // 停止后画点不旋转
        }

    }

}
