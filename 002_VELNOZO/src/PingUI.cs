/*
 * Subscribes ChangeText to the network ping event through MsgDispatcher on Start, then calls it
 * once with null parameters.
 */
using MessageSystem;
using UnityEngine;
using UnityEngine.UI;
using Game;

/// <summary>
/// 网络状态
/// </summary>
public class PingUI : MonoBehaviour
{
	public UnityEngine.UI.Text ping;	
	
    private void ChangeText(object[] parms)
    {
        if (ping == null)
            return;
    }
    protected void Start()
    {
        MsgDispatcher.AddEventListener((GlobalEventType)GameEvent.NET_PING, ChangeText);
        ChangeText(null);
    }

    protected void Update()
    {
    }
}
