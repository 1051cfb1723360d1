/*
 * Two template components, each holding a UI Text reference, one for accordion content items and
 * one for headers.
 */
using UnityEngine.UI;
using UnityEngine;
using DG.Tweening;
using UIMotion;

namespace VELNOZOTemplate
{
	public class UICSGUIAccordionContentItemTemplate : MonoBehaviour
{
	public Text Text;
}

public class UICSGUIAccordionHeaderTemplate : MonoBehaviour
{
	public Text Text;
}
}
