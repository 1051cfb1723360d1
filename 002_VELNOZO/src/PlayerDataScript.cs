/*
 * A lazily created, lock-guarded singleton that holds session data. This includes login
 * identifiers, progress counters, award state, and a table that maps a play-method index to a
 * title string. InitShowFinalFantasy stores the given identifiers, picks a pkgid from isWX, and
 * passes the title and index to the callback.
 */
using System.Collections.Generic;

public class PlayerDataScript
{
    /// <summary>
    /// Created on the first read of Instance; the lock keeps two threads from each building an
    /// instance.
    /// </summary>
    private static PlayerDataScript instance = null;
    private static readonly object padlock = new object();

    public Dictionary<int, string>  Play_methodDic;
    public int PassMaxNum;
    public int PassNum;//当前进度

    public bool isWin;

    public List<AwardItem> awardItems;

    /// <summary>
    /// 上一个挑战日期
    /// </summary>
    public string LAST_CHALLENGE_DATE_KEY = "LastChallengeDate_11";

    public bool isAward = true;

    public string pkgid;

    public string UID;
    public string Token;
    public string RoleID;
    public string sid;
    
    public PlayerDataScript()
    {
        Play_methodDic = new Dictionary<int, string>();
        Play_methodDic.Add(0, "");
        Play_methodDic.Add(1, "御剑仙魔录");
    }

    public static PlayerDataScript Instance
    {
        get
        {
            lock (padlock)
            {
                if (instance == null)
                {
                    instance = new PlayerDataScript();
                }
                return instance;
            }
        }
    }

    public void InitShowFinalFantasy(System.Action<string, int> callBack, bool isWX, int play_method = 0, string uid = null, string roleid = null, string token = null, string server_id = null)
    {
        UID = uid;
        RoleID = roleid;
        Token = token;
        sid = server_id;
        
        if (isWX)
        {
            pkgid = "395";
        }
        else
        {
            pkgid = "418";
        }

        // The constructor adds only keys 0 and 1, so any other play_method makes the dictionary
        // indexer throw KeyNotFoundException before the callback runs.
        callBack.Invoke(Play_methodDic[play_method], play_method);
    }
}
