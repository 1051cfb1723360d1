/*
 * Deactivates its own GameObject at Start when the app config reads false for key.
 */
using UnityEngine;

public class ActiveIfAppConfig : MonoBehaviour
{
	public string key;
	public bool defaultValue;

	void Start()
	{
		if(!AppDataModel.AppConfig_GetBool(key, defaultValue))
		{
			gameObject.SetActive(false);
		}
	}		
}
