/*
 * Singleton, set in Awake and cleared in OnDestroy, that forwards loading-screen calls. It closes
 * the startup UI and wires a Lua window's children into the LoadingScript on
 * UpdateScript.Instance.
 */
using UnityEngine;
using VELNOZO;
using Lua;
using GameDLL;

public class UpdateScriptUtils : MonoBehaviour
{
	public static UpdateScriptUtils Instance;

	public void Awake()
	{		
		Instance = this;
	}

	protected void OnDestroy()
	{
		Instance = null;
	}

	public void CloseUILoading()
	{
		UIApplicationStartup.Instance.CloseUI();
	}

	public void BindUILoading(VELNOZOWindowLua window)
	{
		// Binding is skipped when UpdateScript.Instance is null.
		if(UpdateScript.Instance != null)
		{
			LoadingScript script = UpdateScript.Instance.GetComponent<LoadingScript>();

			// ChildTransformArray needs at least six entries: index 0 holds the text, 1 the
			// progress bar and 5 the progress value text.
			script.m_LoadingText = window.ChildTransformArray[0].GetComponent<UnityEngine.UI.Text>();
			script.m_LoadingProgress = window.ChildTransformArray[1].GetComponent<VELNOZOProgressBarAni>();
			script.m_ProgressValueText = window.ChildTransformArray[5].GetComponent<UnityEngine.UI.Text>();
		}
	}
}
