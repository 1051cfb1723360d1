/*
 * Builds a month-grid calendar from a fixed child hierarchy. OpenCalendar, run from Awake, looks
 * up the header texts and navigation buttons and flattens six rows of date buttons into one
 * 42-slot array. AddMonths moves the shared cursor date and redraws that grid, hiding slots
 * outside the shown month and collecting the shown month's buttons in curMonthList in day order.
 * The sign-in methods index that list by day number, so they depend on AddMonths having drawn the
 * intended month first. PrintValue keeps a single highlighted button by remembering its earlier
 * colour.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace VELNOZO
{
    public class MyCalender : MonoBehaviour
    {
        Text YearMonthDay;//年月日
        Text Year;//年
        Text Month;//月
        Button Month_Reduce;//月份向左
        Button Month_Add;//月份向右
        Button Year_Reduce;//年份向左
        Button Year_Add;//年份向右
        Button[] List_1;//星期
        Button[] List_2; Button[] List_3; Button[] List_4; Button[] List_5; Button[] List_6; Button[] List_7;//日期
        Button[] list;//日期集合
        GameObject List2_Obj;//物体
        /// <summary>
        /// Slot in list whose text equals today's day number, written by AddMonths during each
        /// redraw.
        /// </summary>
        int TodayBtnindex;//日期下标
        /// <summary>
        /// Cursor for the month on screen; AddMonths shifts it in place, so each navigation click
        /// builds on the previous one.
        /// </summary>
        private System.DateTime now;//当前日期
        public int todayDate;

        //选中对象本来的颜色
        private Color lastColor;
        /// <summary>
        /// Button currently painted with selectColor; lastColor holds its colour from before
        /// painting so PrintValue can restore it.
        /// </summary>
        private Button lastButton;
        public Color selectColor = Color.red;
        private InputField input;
        private GameObject panel;

        //储存本月日期的容器
        public List<Button> curMonthList = new List<Button>();

        void Awake()
        {
            // Running here fills list before Start iterates it.
            OpenCalendar();
        }

        void Start()
        {

            foreach (Button bu in list)
            {
            }
        }

        /// <summary>
        /// 打开日历
        /// </summary>
        public void OpenCalendar()
        {
            // now starts at the current local time, while todayDate keeps that day number even
            // after navigation moves now.
            now = System.DateTime.Now;
            todayDate = now.Day;
            string MyCalendar = "Calender/Panel/";
            // Every lookup below assumes these exact child paths exist; Find returns null for a
            // missing one and the chained call then throws.
            panel = transform.Find("Calender/Panel").gameObject;
            YearMonthDay = transform.Find(MyCalendar + "YearMonthDay").GetComponent<Text>();
            Month = transform.Find(MyCalendar + "Month").GetComponent<Text>();
            Year = transform.Find(MyCalendar + "Year").GetComponent<Text>();
            Month_Reduce = transform.Find(MyCalendar + "Month_Reduce").GetComponent<Button>();
            // Each lambda passes (months, years) to AddMonths, so a click shifts the cursor by one
            // month or one year and redraws.
            Month_Reduce.onClick.AddListener(() => { AddMonths(-1, 0); });//减少月份
            Month_Add = transform.Find(MyCalendar + "Month_Add").GetComponent<Button>();
            Month_Add.onClick.AddListener(() => { AddMonths(1, 0); });//增加月份
            Year_Reduce = transform.Find(MyCalendar + "Year_Reduce").GetComponent<Button>();
            Year_Reduce.onClick.AddListener(() => { AddMonths(0, -1); });//减少年份
            Year_Add = transform.Find(MyCalendar + "Year_Add").GetComponent<Button>();
            Year_Add.onClick.AddListener(() => { AddMonths(0, +1); });//增加年份
            List2_Obj = transform.Find(MyCalendar + "List/List_2").gameObject;
            List_1 = transform.Find(MyCalendar + "List/List_1").GetComponentsInChildren<Button>();
            List_2 = transform.Find(MyCalendar + "List/List_2").GetComponentsInChildren<Button>();
            List_3 = transform.Find(MyCalendar + "List/List_3").GetComponentsInChildren<Button>();
            List_4 = transform.Find(MyCalendar + "List/List_4").GetComponentsInChildren<Button>();
            List_5 = transform.Find(MyCalendar + "List/List_5").GetComponentsInChildren<Button>();
            List_6 = transform.Find(MyCalendar + "List/List_6").GetComponentsInChildren<Button>();
            List_7 = transform.Find(MyCalendar + "List/List_7").GetComponentsInChildren<Button>();
            // List_1 is the weekday header row: its labels come from the string table and its
            // buttons are made non-interactive.
            List_1[0].GetComponentInChildren<Text>().text = CSTRING.GET_CN(125);
            List_1[1].GetComponentInChildren<Text>().text = CSTRING.GET_CN(126);
            List_1[2].GetComponentInChildren<Text>().text = CSTRING.GET_CN(127);
            List_1[3].GetComponentInChildren<Text>().text = CSTRING.GET_CN(128);
            List_1[4].GetComponentInChildren<Text>().text = CSTRING.GET_CN(129);
            List_1[5].GetComponentInChildren<Text>().text = CSTRING.GET_CN(130);
            List_1[6].GetComponentInChildren<Text>().text = CSTRING.GET_CN(131);
            List_1[0].GetComponentInChildren<Button>().interactable = false;
            List_1[1].GetComponentInChildren<Button>().interactable = false;
            List_1[2].GetComponentInChildren<Button>().interactable = false;
            List_1[3].GetComponentInChildren<Button>().interactable = false;
            List_1[4].GetComponentInChildren<Button>().interactable = false;
            List_1[5].GetComponentInChildren<Button>().interactable = false;
            List_1[6].GetComponentInChildren<Button>().interactable = false;
            // Six rows of seven slots: index 7*r + c is column c of date row r, with List_2 as row
            // 0.
            list = new Button[42];//初始化数组
            List<Button[]> calendarList = new List<Button[]>();//创建一个容器
            calendarList.Add(List_2);
            calendarList.Add(List_3);
            calendarList.Add(List_4);
            calendarList.Add(List_5);
            calendarList.Add(List_6);
            calendarList.Add(List_7);

            int a = 0;
            // Steps by seven and copies one row's buttons at each offset, so every row is expected
            // to hold seven buttons.
            for (int i = 0; i < list.Length; i += 7)
            {
                calendarList[a].CopyTo(list, i);
                a++;
            }
            // Built from now before any navigation, so this line shows the real current date.
            YearMonthDay.text = "今天是" + now.Year.ToString() + "年" + now.Month.ToString() + "月" + now.Day.ToString() + CSTRING.GET_CN(135);
            AddMonths();
            // Passing false sets the panel active, so the calendar is left visible after opening.
            CloseCalendar(false);

        }

        /// <summary>
        /// 添加月份和年份
        /// </summary>
        /// <param name="shiftDate">月份</param>
        /// <param name="shiftYear">年份</param>
        public void AddMonths(int shiftDate = 0, int shiftYear = 0)
        {
            // Years shift before months; DateTime.AddMonths keeps the day inside the target month,
            // so 31 January plus one month gives the last day of February.
            now = now.AddYears(shiftYear);//添加年份
            now = now.AddMonths(shiftDate);//添加月份
            Month.text = now.Month.ToString() + CSTRING.GET_CN(134);//将int类型转为string类型
            Year.text = now.Year.ToString() + CSTRING.GET_CN(133);

            //设置日期
            System.DateTime firstDate = new System.DateTime(now.Year, now.Month, 1);
            System.DateTime re = firstDate;//备份第一个值
            // WeekByDay maps Monday..Sunday to 1..7 and day 1 lands in slot week, so columns run
            // Sunday to Saturday; a month starting on Sunday gets week 7 and begins on the second
            // date row.
            int week = WeekByDay(firstDate.DayOfWeek);//计算这个月第一天之前是星期几
            // Example: a 30-day month starting on Wednesday has week 3, so days 1..30 fill slots
            // 3..32 and lastDayIndex is 32.
            int lastDayIndex = System.DateTime.DaysInMonth(now.Year, now.Month) + week - 1;//返回天数-1
            int nextMonthDay = 1;//后一个月日期
            int monthDay = 1;//本月日期
            int reduce = -1;//减少天数
            System.DateTime calendar = System.DateTime.Now;//获取当天月份
            // Read from the real clock, not from now, so the match below compares only the day
            // number, whichever month is shown.
            string date_txt = (calendar.Day).ToString();//输出字符天数
            int prevMonthCount = 0;//之前的月份是否显示计数器
            curMonthList.Clear();

            for (int i = 0; i < list.Length; i++)
            {
                if (i < week)
                //前一个月的显示
                {
                    // Fills leading slots backwards: i = 0 writes the previous month's last day
                    // into slot week-1, i = 1 the day before into slot week-2; these slots are
                    // disabled and hidden.
                    list[week - 1 - i].GetComponentInChildren<Text>().text = (firstDate.AddMonths(0).AddDays(-i + reduce)).Day.ToString();
                    list[week - 1 - i].interactable = false;
                    list[week - 1 - i].gameObject.SetActive(false);
                    prevMonthCount++;

                }
                else if (i <= lastDayIndex)
                //显示月份日
                {
                    // re is the first of the month, so monthDay 1 gives day 1; appending each
                    // shown button makes curMonthList[d-1] the button for day d.
                    list[i].GetComponentInChildren<Text>().text = re.AddDays(monthDay - 1).Day.ToString();
                    list[i].interactable = true;
                    list[i].gameObject.SetActive(true);
                    // curMonthList is cleared before each render and refilled here.
                    curMonthList.Add(list[i]);
                    if (date_txt == list[i].GetComponentInChildren<Text>().text)
                    {
                        TodayBtnindex = i;
                    }
                    monthDay++;
                }
                else
                //后一个月显示
                {
                    // Trailing slots are numbered from 1 for the next month and are also hidden.
                    list[i].GetComponentInChildren<Text>().text = nextMonthDay.ToString();
                    list[i].interactable = false;
                    list[i].gameObject.SetActive(false);
                    nextMonthDay += 1;
                }
            }

            // prevMonthCount reaches 7 only when the month starts on Sunday; then the whole first
            // date row (List_2) is blank and its object is switched off.
            if (prevMonthCount >= 7)
            {
                //第二行所有格子都没显示，可以关掉了
                List2_Obj.SetActive(false);
            }
            else
            {
                List2_Obj.SetActive(true);
            }
        }

        //获取本月第一天是星期几，
        private int WeekByDay(System.DayOfWeek day)
        {
            switch (day)
            {
                case System.DayOfWeek.Sunday:
                    return 7;
                case System.DayOfWeek.Monday:
                    return 1;
                case System.DayOfWeek.Tuesday:
                    return 2;
                case System.DayOfWeek.Wednesday:
                    return 3;
                case System.DayOfWeek.Thursday:
                    return 4;
                case System.DayOfWeek.Friday:
                    return 5;
                case System.DayOfWeek.Saturday:
                    return 6;
                default:
                    // A value outside the seven defined days throws instead of returning a slot
                    // offset.
                    throw new System.Exception("Unexpected DayOfWeek: " + day);
            }
        }

        /// <summary>
        /// 打印按钮
        /// </summary>
        /// <param name="b">按钮</param>
        public void PrintValue(Button b)
        {
            //点击之前先恢复回去
            if (lastButton)
            {
                // Restores the previous selection before recording the new one; reading lastColor
                // before painting means clicking the same button twice still stores its unselected
                // colour.
                lastButton.GetComponent<Image>().color = lastColor;
            }
            //赋值最新按下的值
            lastButton = b;
            lastColor = b.GetComponent<Image>().color;
            //保存当前点击的颜色按钮
            b.GetComponent<Image>().color = selectColor;
            Debug.Log(CSTRING.GET_CN(136));
        }

        /// <summary>
        /// 关闭日历
        /// </summary>
        public void CloseCalendar(bool isClose)
        {
            // true hides the panel, false shows it.
            panel.SetActive(!isClose);
        }

        /// <summary>
        /// 签到成功，将显示该日期已签到
        /// </summary>
        public void ShowSignDayIcon(int[] days)
        {
            for (int i = 0; i < days.Length; i++)
            {
                // days holds 1-based day numbers of the month last drawn by AddMonths; a value
                // below 1 or past that month's length is out of range for curMonthList, and each
                // button needs a child named SignIn.
                curMonthList[days[i]-1].transform.Find("SignIn").gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// 补签，显示补签的日期已签到
        /// </summary>
        public void ShowFillSignDayIcon(int[] days)
        {
            for (int i = 0; i < days.Length; i++)
            {
                // Same lookup as ShowSignDayIcon; both only switch SignIn icons on.
                curMonthList[days[i]-1].transform.Find("SignIn").gameObject.SetActive(true);
            }
        }
    }
}
