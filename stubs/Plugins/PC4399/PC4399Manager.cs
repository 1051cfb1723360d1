// Stand-in for the 4399 PC SDK's PC4399Manager (sign-in, role reports, orders, content check):
// the platform is not available here, so every call does nothing and no callback is raised
// (no sign-in, no order paid).
using System;

public partial class PC4399Manager
{
    static PC4399Manager instance;

    public static Action<string, string> otherCallback;

    public static PC4399Manager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new PC4399Manager();
            }
            return instance;
        }
    }

    public void onLogin()
    {
    }

    public void InputFieldEndEdit(string text, Action<string> callback)
    {
    }

    public void CreateCharacter(string roleId, string roleName, string serverId, string serverName, string level, string versionCode)
    {
    }

    public void EnterGame(string roleId, string roleName, string serverId, string serverName, string time, string level, string versionCode)
    {
    }

    public void RoleUpLv(string roleId, string roleName, string serverId, string serverName, string level, string promotionId, string versionCode)
    {
    }

    public void CreateOrder(string shopId, string data, string roleId, string test, string serverId, string url, string shopName, string attach, string level, string lang, string vipLevel, string shopDesc, string roleName, string productType, string rmb, string serverName)
    {
    }
}
