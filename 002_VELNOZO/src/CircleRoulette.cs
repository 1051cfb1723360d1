/*
 * Spins a UI roulette pointer and reports the landed slot to Lua. Start copies the children of the
 * roulette group into GoList, in sibling order. SetAwardIndex takes a 1-based slot, resets the
 * pointer and raises Trigger. Update then turns the pointer RollSpeed degrees per frame until
 * Rolltime full turns are covered, and RealRollSpeed degrees per frame until the slot's angle is
 * covered. It then clears its counters and calls the EndCallBack Lua function. RunCircle and its
 * helpers build or reuse RouletteGroup and PointerGroup under ParentRoot, and CircleObjectTool
 * lays the slots out.
 */
using VELNOZO;
using FileSystem;
using Lua;
using Sirenix.OdinInspector;
using System.Collections.Generic;
using UnityEngine;

public class CircleRoulette : VELNOZOWidgetBase
{
    public RoulletteType m_RouletteType = RoulletteType.PointerRouletteType;

    public enum RoulletteType
    {
        PointerRouletteType,
        AreaRouletteType
    }

    /// <summary>
    /// Odin inspector dropdown that pairs a display label with each RoulletteType value.
    /// </summary>
    private static System.Collections.IEnumerable RouletteTypeList = new ValueDropdownList<RoulletteType>()
    {
        { "指针式轮盘",RoulletteType.PointerRouletteType},
        { "背景亮起式轮盘",RoulletteType.AreaRouletteType}
    };

    public Transform ParentRoot;
    public GameObject ChildPrefab;
    public int GenChildCount;
    public bool IsClockWise;

    public GameObject m_RouleetGroup;
    public GameObject m_Pointer;

    public float Rolltime;
    /// <summary>
    /// Degrees covered in the full-turn phase; Update compares it with TargetAngleNum.
    /// </summary>
    private float AngleNum;

    /// <summary>
    /// Signed angle for the final phase; Update reads only its magnitude.
    /// </summary>
    private float RealTargetAngle;
    /// <summary>
    /// Degrees covered in the final phase, compared with the magnitude of RealTargetAngle.
    /// </summary>
    private float RealAngleNum;

    public float RollSpeed;
    public float RealRollSpeed;

    public int AwardIndex;

    private List<GameObject> GoList = new List<GameObject>();

    /// <summary>
    /// Sign of every rotation step: at -1 the pointer's Z angle decreases each frame, and
    /// ChangeTheDirection flips it.
    /// </summary>
    private int Direction = -1;
    private bool Trigger = false;

    /// <summary>
    /// Replaced in Start by Rolltime * 360, so the default of 360 holds only until then.
    /// </summary>
    private float TargetAngleNum = 360;

    public VELNOZOWindowLua winlua;

    /// <summary>
    /// Name of the Lua function run when the spin ends; an empty name skips the call.
    /// </summary>
    public string EndCallBack;

    /// <summary>
    /// Reuses an existing RouletteGroup by regenerating its slots. Otherwise it clears every child
    /// of ParentRoot, any PointerGroup included, and builds a new group, so the pointer lookup that
    /// follows then creates a fresh PointerGroup.
    /// </summary>
    private void RunCircle()
    {
        //先检查Root上是否有RouletteRoot
        if (ParentRoot.transform.Find("RouletteGroup"))
        {
            m_RouleetGroup = ParentRoot.transform.Find("RouletteGroup").gameObject;
            GenerateRouletteList(m_RouleetGroup.transform);
        }
        else
        {
            ClearRouletteList();
            GenerateRouletteGroup();
        }
        GeneratePointerGroup();
    }
    private void ClearRouletteList()
    {
        // Always takes child 0: DestroyImmediate detaches it at once, so childCount drops each
        // pass; a deferred Destroy would leave the count unchanged and never end the loop.
        while (ParentRoot.transform.childCount > 0)
        {
            GoList.Remove(ParentRoot.GetChild(0).gameObject);
            DestroyImmediate(ParentRoot.transform.GetChild(0).gameObject);
        }
    }

    //添加轮盘组
    private void GenerateRouletteGroup()
    {
        m_RouleetGroup = new GameObject("RouletteGroup");
        m_RouleetGroup.AddComponent<RectTransform>();
        m_RouleetGroup.AddComponent<CircleObjectTool>();
        m_RouleetGroup.GetComponent<CircleObjectTool>().ParentRoot = m_RouleetGroup;
        m_RouleetGroup.transform.SetParent(ParentRoot);
        m_RouleetGroup.transform.localPosition = Vector3.zero;
        GenerateRouletteList(m_RouleetGroup.transform);
    }

    /// <summary>
    /// Reads m_RouleetGroup rather than pRoot for the layout step, so m_RouleetGroup must already
    /// be set and carry a CircleObjectTool before this runs.
    /// </summary>
    private void GenerateRouletteList(Transform pRoot)
    {
        //是否有RouletteGroup
        if (pRoot.childCount > 0)
        {
            //清除所有轮盘
            while (pRoot.childCount > 0)
            {
                DestroyImmediate(pRoot.GetChild(0).gameObject);
            }
        }
        //根据数量建立物件
        for (int i = 0; i < GenChildCount; i++)
        {
            GameObject tGO = Instantiate(ChildPrefab, pRoot);
            // Names are 1-based (i = 0 gives "1"), matching the slot number SetAwardIndex takes.
            tGO.name = string.Format("{0}", i + 1);
            tGO.transform.localPosition = Vector3.zero;
            tGO.SetActive(true);
        }

        m_RouleetGroup.GetComponent<CircleObjectTool>().IsClockWise = IsClockWise;
        m_RouleetGroup.GetComponent<CircleObjectTool>().RunCircle();
    }



    //添加指针组
    private void GeneratePointerGroup()
    {
        if (ParentRoot.transform.Find("PointerGroup"))
        {
            m_Pointer = ParentRoot.transform.Find("PointerGroup").gameObject;
        }
        else
        {
            GeneratePointer();
        }
    }
    private void GeneratePointer()
    {
        m_Pointer = new GameObject("PointerGroup");
        m_Pointer.AddComponent<RectTransform>();
        // Bottom-centre pivot, so the pointer turns about its base.
        m_Pointer.GetComponent<RectTransform>().pivot = new Vector2(0.5f, 0f);
        m_Pointer.transform.SetParent(ParentRoot);
        m_Pointer.transform.localPosition = Vector3.zero;
    }
    private void StartTheRoulette()
    {
        //抓GoList的中獎物件
        GameObject AwardGo = GoList[AwardIndex].gameObject;

        //指針轉動
        m_Pointer.transform.localRotation = Quaternion.identity;
        Quaternion m_Quaternion = Quaternion.Euler(new Vector3(0, 0, AwardGo.transform.rotation.z));
        // Quaternion.Lerp clamps t, so once Time.time reaches 200 seconds (200 * 0.005 = 1) the
        // pointer takes the slot's world rotation outright.
        m_Pointer.transform.rotation = Quaternion.Lerp(Quaternion.identity, AwardGo.transform.rotation, Time.time * 0.005f);
    }

    private void ResetTurn()
    {
        Trigger = false;
        AngleNum = 0;
        RealAngleNum = 0;
    }

    private void StartTurn()
    {
        m_Pointer.transform.localRotation = Quaternion.identity;
        Trigger = true;
    }
    private void ChangeTheDirection()
    {
        Direction *= -1;
    }
    private void ChangeTotalAngle()
    {
        // Example: Rolltime 3 gives 1080 degrees of full turns before the final phase.
        TargetAngleNum = 360 * Rolltime;
    }
    private void GetRealTurnAngle(float targetPosZ)
    {
        // Example: a slot at Z 90 gives -270 clockwise and 270 otherwise; Update uses 270 in both
        // cases.
        RealTargetAngle = IsClockWise ? targetPosZ - 360 : 360 - targetPosZ;
    }

    /// <summary>
    /// Converts the 1-based slot to a GoList index. It does not clear AngleNum or RealAngleNum;
    /// ResetTurn does that when a spin ends. Example: AIndex 3 with slot GoList[2] at Z 120 and
    /// IsClockWise false gives RealTargetAngle 240.
    /// </summary>
    public void SetAwardIndex(int AIndex)
    {
        AIndex--;

        //轉之前先重置
        m_Pointer.transform.localRotation = Quaternion.identity;

        float targetAngle = 0;

        if (GoList[AwardIndex] != null)
        {
            targetAngle = GoList[AIndex].transform.localEulerAngles.z;
        }

        RealTargetAngle = IsClockWise ? targetAngle - 360 : 360 - targetAngle;
        AwardIndex = AIndex;
        Trigger = true;
    }

    /// <summary>
    /// Lua receives the 1-based index and a VELNOZOWindowLua when go has one, otherwise the raw
    /// GameObject.
    /// </summary>
    void CallLuaFunc(GameObject go, int index, string funcName)
    {
        if (winlua)
        {
            string func = funcName;
            if (string.IsNullOrEmpty(func))
            {
                return;
            }
            VELNOZOWindowLua subWin = go.GetComponent<VELNOZOWindowLua>();
            if (subWin)
            {
                winlua.Call(func, subWin, index + 1);
            }
            else
            {
                winlua.Call(func, go, index + 1);
            }
        }
    }

    /// <summary>
    /// GoList index i maps to the group's child i, so m_RouleetGroup must be assigned before Start,
    /// either serialized or by RunCircle.
    /// </summary>
    protected void Start()
    {
        if (m_RouleetGroup.transform.childCount > 0)
        {
            for (int i = 0; i < m_RouleetGroup.transform.childCount; i++)
            {
                GoList.Add(m_RouleetGroup.transform.GetChild(i).gameObject);
            }
        }

        TargetAngleNum = Rolltime * 360;
    }

    /// <summary>
    /// Steps are per frame, not scaled by Time.deltaTime. Example: Rolltime 2 and RollSpeed 10 take
    /// 72 frames (720 / 10). With a final angle of 240 and RealRollSpeed 5, the test passes for 0
    /// through 240, so the pointer turns 49 more steps (245 degrees) and the spin ends on the next
    /// frame.
    /// </summary>
    private void Update()
    {
        if (Trigger)
        {

            if (AngleNum >= TargetAngleNum)
            {
                // The target angle is reread every frame, so the slot's current rotation decides
                // where the pointer stops.
                float targetAngle = GoList[AwardIndex].transform.localEulerAngles.z;
                float currentAngle = m_Pointer.transform.localEulerAngles.z;
                GetRealTurnAngle(targetAngle);

                if (RealAngleNum <= Mathf.Abs(RealTargetAngle))
                {
                    RealAngleNum += 1f * RealRollSpeed;
                    m_Pointer.transform.localEulerAngles = new Vector3(0, 0, m_Pointer.transform.eulerAngles.z + 1f * RealRollSpeed * Direction);
                }
                else
                {
                    // Clears Trigger and both counters before the callback, so the callback runs
                    // once and the next spin starts from zero. winlua must be set here, because
                    // its gameObject is read before CallLuaFunc checks it. Lua gets AwardIndex +
                    // 1, the 1-based slot.
                    ResetTurn();
                    CallLuaFunc(winlua.gameObject, AwardIndex, EndCallBack);
                }
            }
            else
            {
                AngleNum += 1f * RollSpeed;
                m_Pointer.transform.localEulerAngles = new Vector3(0, 0, m_Pointer.transform.eulerAngles.z + 1f * RollSpeed * Direction);
            }
        }
    }
}
