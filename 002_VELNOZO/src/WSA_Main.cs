/*
 * Bridges native messages into Unity. The first instance registers a receiver with InterOp, which
 * queues each message onto the main thread through ThreadDispatcherUtils and returns null at once.
 * The queued handler logs the message and builds a hash-based reply.
 */
using UnityEngine;

public class WSA_Main : MonoBehaviour
{
	public static WSA_Main Instance;

	void Start()
	{
		if (Instance == null)
		{
			Instance = this;
			InterOp.Init(new InterOp.MessageOpData(this.Fun_OnReceiveNativeMessage));
		}
		// Runs for every instance, including ones that did not register.
		DontDestroyOnLoad(this.gameObject);
	}

	private string Fun_OnReceiveNativeMessage(int messageID, string message)
	{
		ThreadDispatcherUtils.Instance().Enqueue(delegate ()
		{
			F_ReceiveFromNative(messageID, message);
		});
		// The reply from F_ReceiveFromNative is built later on the main thread and is discarded,
		// so native callers always get null.
		return null;
	}

	private string F_ReceiveFromNative(int messageID, string message)
	{
		string retstr = "U3D return:" + message.GetHashCode();
		Debug.Log("F_ReceiveFromNative1:" + message);
		ActionHelper.Instance.QueueOnU3DThread(obj =>
		{
			Debug.Log("F_ReceiveFromNative2:" + message);
		}, null);
		Debug.Log("F_ReceiveFromNative3:" + retstr);
		return retstr;
	}
}
