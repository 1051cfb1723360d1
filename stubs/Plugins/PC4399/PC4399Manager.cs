// Stand-in for the 4399 PC SDK's PC4399Manager (sign-in, role reports, orders, content check):
// the platform is not available here, so the role reports do nothing and the sign-in, the text
// check and the order answer at once, in Helpers.PC4399Helper's callback format, with a failure:
// "onLogin" {"jsonStr":{"result":"false"}} (not signed in), the text check's callback
// {"jsonStr":{"output_words":""}} (no text passed), "onPay" {"jsonStr":{"result":"false"}} (not paid).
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

    const string Failed = "{\"jsonStr\":{\"result\":\"false\"}}";

    public void onLogin()
    {
        otherCallback?.Invoke("onLogin", Failed);
    }

    public void InputFieldEndEdit(string text, Action<string> callback)
    {
        callback?.Invoke("{\"jsonStr\":{\"output_words\":\"\"}}");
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
        otherCallback?.Invoke("onPay", Failed);
    }
}
