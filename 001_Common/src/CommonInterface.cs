using UnityEngine;
using System;

#region CallBack
public delegate void OnCallBack();

public delegate void OnCallBackObject(UnityEngine.Object a);

public delegate void OnCallBackString(string a);

public delegate void OnCallBackStringStringInt(string a, string b, int c);

public delegate void OnCallBackInt(int a);

public delegate void OnCallBackObjectS(UnityEngine.Object a, string b);

public delegate void OnCallBackStringStringIntLong(string a, string b, int c, long d);

public delegate void OnCallBackSS(string a, string b);

public delegate void OnCallBackSObject(string a, UnityEngine.Object b);

public delegate void OnCallBackGameObject(GameObject a);

public delegate void OnCallBackGameObjectInt(GameObject a, int b);

public delegate void OnCallBackFF(float a, float b);

public delegate void OnCallBackBool(bool a);

public delegate void OnCallBackDouble(double a);

public delegate void OnCallBackTransform(Transform a);

public delegate void OnCallBackFloat(float a);

public delegate void OnCallBackII(int a, int b);

/// <summary>
/// The string passed after the rect is a path.
/// </summary>
public delegate void OnCallBackTexRect(Texture tex, Rect b, string path);

public delegate void OnCallBackMetRect(Material a, Rect b, string path);

public delegate void OnCallBackCharInt(char c, int i);

public delegate void OnCallBackType(Type a);

public delegate void OnCallBackStringIntInt(string s, int i0, int i1);

public delegate void OnCallBackWWW(WWW a);

/// <summary>
/// PointerEventData is written with its full namespace because UnityEngine.EventSystems is not
/// imported here.
/// </summary>
public delegate void OnCallBackGameObjectPointerEventData(GameObject a, UnityEngine.EventSystems.PointerEventData c);
public delegate void OnCallBackGameObjectIntPointerEventData(GameObject a, int b, UnityEngine.EventSystems.PointerEventData c);
public delegate void OnCallBackStringStringIntPED(string a, string b, int c, UnityEngine.EventSystems.PointerEventData d);

public delegate void OnCallBackAudioClip(AudioClip a);
#endregion
