/*
 * Holds input option fields with defaults and has no behavior of its own.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


// 输入扩展脚本
public class UIInputEx : MonoBehaviour
{
	public bool multiple;
	public bool confirmHold;
	public bool showHtmlElement;
	public bool enableTabText;
	
	public string confirmType = "done";

	public int maxInputLength = 1000;
}
