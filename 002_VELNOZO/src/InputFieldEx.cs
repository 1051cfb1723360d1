/*
 * InputField subclass with no added members.
 */
using UnityEngine;
using UnityEngine.UI;

public class InputFieldEx : InputField
{
}
