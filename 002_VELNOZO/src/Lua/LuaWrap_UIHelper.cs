/*
 * Gives Lua scripts static helpers for finding and changing Unity UI components, plus three raw
 * Lua C functions that bind a Lua table to a window, widget or function component. Most Find
 * methods look up a child by path under a root's transform and return its component of the
 * requested type or null, usually through FindComponent. The Get methods read the component on the
 * root itself. Other helpers set text, colors and alpha, play animations, destroy children or
 * components, and turn "#RRGGBB" strings into colors through HTMLRGBTOColor.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using LuaInterface;
using VELNOZO;
using DG.Tweening;
using TMPro;
using System.Diagnostics;
using UIMotion;
using Debug = UnityEngine.Debug;
using Vector2 = UnityEngine.Vector2;

namespace Lua
{
    public static class UIHelper
    {
		/// <summary>
		/// Looks up name as a path relative to root via Transform.Find, so "Panel/Button" reaches a
		/// grandchild. It returns null when the child is missing or has no T. Returning null
		/// explicitly instead of result hands Lua a true null rather than a Unity object that only
		/// compares equal to null.
		/// </summary>
		public static T FindComponent<T>(GameObject root, string name) where T:UnityEngine.Component
		{
			Transform t = root.transform.Find(name);

			if (t == null)
			{
				return null;
			}
			
			T result = t.GetComponent<T>();

			if (result == null)
			{
				return null;
			}
			return result;
		}

		/// <summary>
		/// Same lookup and null handling as FindComponent, written out for RectTransform.
		/// </summary>
		public static RectTransform FindRectTransform(GameObject root, string name)
		{
			Transform t = root.transform.Find(name);

			if (t == null)
			{
				return null;
			}

			RectTransform result = t.GetComponent<RectTransform>();

			if (result == null)
			{
				return null;
			}

			return result;
		}

		public static RectTransform GetRectTransform(GameObject root)
		{
			return root.GetComponent<RectTransform>();
		}

		/// <summary>
		/// Returns the raw Transform.Find result, which is null when no child matches the path.
		/// </summary>
		public static Transform FindTransform(GameObject root, string name)
		{
			return root.transform.Find(name);
		}

		public static Button FindButton (GameObject root, string name)
		{
			return FindComponent<Button>(root, name);
		}

		public static Button GetButton (GameObject root)
		{
			return root.GetComponent<Button>();
		}

		public static InputField FindInputField(GameObject root, string name)
		{
			return FindComponent<InputField>(root, name);
		}

		public static InputField GetInputField(GameObject root)
		{
			return root.GetComponent<InputField>();
		}

		/// <summary>
		/// A null input field is ignored rather than throwing.
		/// </summary>
		public static void SetInputFieldSelected(InputField inputField)
		{
			if (inputField != null)
			{
				inputField.Select ();
			}
		}
		/// <summary>
		/// Null input fields are ignored. num is assigned unchecked, and for Unity's InputField a
		/// limit of 0 means unlimited.
		/// </summary>
		public static void SetInputFieldCharacterLimit(InputField inputField, int num)
		{
 			if (inputField != null)
			{
				inputField.characterLimit = num;
			}
		}

		public static Image FindImage (GameObject root, string name)
		{
			return FindComponent<Image>(root, name);
		}

		public static Image GetImage (GameObject root)
		{
			return root.GetComponent<Image>();
		}

		/// <summary>
		/// DestroyImmediate removes the Image within this call, unlike Destroy, which waits until
		/// the end of the frame.
		/// </summary>
		public static void RemoveImage (GameObject obj)
		{
			Image image = obj.GetComponent<Image> ();
			if (null != image)
			{
				MonoBehaviour.DestroyImmediate (image);
			}
		}

        public static Slider FindSlider (GameObject root, string name)
        {
            return FindComponent<Slider>(root, name);
        }

        public static Slider GetSlider(GameObject root)
        {
            return root.GetComponent<Slider>();
        }

        public static Text FindText (GameObject root, string name)
		{
			return FindComponent<Text>(root, name);
		}

		public static Text GetText (GameObject root)
		{
			return root.GetComponent<Text>();
		}

		/// <summary>
		/// obj must carry a Text component, and rgbColor must be in the form HTMLRGBTOColor parses;
		/// otherwise this throws.
		/// </summary>
		public static void ChangeTextColor (GameObject obj, string rgbColor)
		{
			obj.GetComponent<Text> ().color = HTMLRGBTOColor (rgbColor);
		}

		public delegate void EventIntString(int index, string text);
		public static TextEx FindTextEx (GameObject root, string name)
		{
			return FindComponent<TextEx>(root, name);
		}

		public static TextEx GetTextEx (GameObject root)
		{
			return root.GetComponent<TextEx>();
		}

		public static void ChangeTextExColor (GameObject obj, string rgbColor)
		{
			obj.GetComponent<TextEx> ().color = HTMLRGBTOColor (rgbColor);
		}

		public static void ChangeOutLineColor(GameObject obj, string rbgColor)
		{
			// obj must carry an Outline component; only its effect color changes.
			obj.GetComponent<Outline>().effectColor = HTMLRGBTOColor(rbgColor);
		}

		public static Toggle FindToggle (GameObject root, string name)
		{
			return FindComponent<Toggle>(root, name);
		}

		public static CanvasGroup GetCanvasGroup (GameObject root)
		{
			return root.GetComponent<CanvasGroup>();
		}

		private enum SlotActiveFlag
		{
			eIcon,
			eCount,
			eIndex,
			eQuality,
			eLock,
			eUpIcon,
			eBindIcon,
			eNewFlag,
			eGray,
			eSelect,
			eSlot,
			eName,
			eDrag,
			eCopy,
			eNative,
		}

		public static VELNOZOProgressbar FindVELNOZOProgressbar(GameObject root, string name)
		{
			return FindComponent<VELNOZOProgressbar>(root, name);
		}

		public static VELNOZOWidgetBase GetVELNOZOWidgetBase(GameObject root)
		{
			return root.GetComponent<VELNOZOWidgetBase>();
		}

		public static VELNOZOImage FindVELNOZOImage(GameObject root, string name)
		{
			return FindComponent<VELNOZOImage>(root, name);
		}

		public static VELNOZOImage GetVELNOZOImage(GameObject root)
		{
			return root.GetComponent<VELNOZOImage>();
		}

		public static void RemoveVELNOZOImage(GameObject obj)
		{
			VELNOZOImage image = obj.GetComponent<VELNOZOImage>();
			if (null != image)
			{
				MonoBehaviour.DestroyImmediate(image);
			}
		}

		public static VELNOZOWindowBase GetVELNOZOWindowBase(GameObject root)
		{
			return root.GetComponent<VELNOZOWindowBase>();
		}

		public static BaseScrollView FindBaseScrollView(GameObject root, string name)
		{
			return FindComponent<BaseScrollView>(root, name);
		}

		public static VELNOZOWindowLua FindWindowLua(GameObject root, string name)
		{
			return FindComponent<VELNOZOWindowLua> (root, name);
		}

        public static VELNOZOWindowLua GetWindowLua(GameObject root)
        {
            return root.GetComponent<VELNOZOWindowLua>();
        }

        public static EnhancedScrollerLua FindEnhancedScrollerLua(GameObject root, string name)
        {
            return FindComponent<EnhancedScrollerLua>(root, name);
        }

        public static ImageEx FindImageEx(GameObject root, string name)
        {
            return FindComponent<ImageEx>(root, name);
        }

        public static ImageGray FindImageGray(GameObject root, string name)
        {
            return FindComponent<ImageGray>(root, name);
        }

        public static ToggleGroup FindToggleGroup(GameObject root, string name)
        {
            return FindComponent<ToggleGroup>(root, name);
        }

        public static VELNOZOEllipseList FindVELNOZOEllipseList(GameObject root)
        {
            return root.GetComponent<VELNOZOEllipseList>();
        }

		/// <summary>
		/// Plays the named state on the first Animator found on Obj or its active descendants, and
		/// does nothing if there is none.
		/// </summary>
		public static void FindAnimatorAndActive(GameObject Obj,string Animatorstr)
		{
			Animator ani = Obj.GetComponentInChildren<Animator>();
			if (ani)
			{
				ani.Play(Animatorstr);
			}
		}

		/// <summary>
		/// Same lookup as above for a legacy Animation component, playing the clip with the given
		/// name.
		/// </summary>
		public static void FindAnimationAndActive(GameObject Obj, string Animationstr)
		{
			Animation ani = Obj.GetComponentInChildren<Animation>();
			if (ani)
			{
				ani.Play(Animationstr);
			}
		}

		/// <summary>
		/// Runs a Lua source string on the main Lua state returned by LuaClient.GetMainState.
		/// </summary>
		public static void DoLuaStr(string LuaStr)
		{
			LuaClient.GetMainState().DoString(LuaStr);
		}

		/// <summary>
		/// obj must have a DOTweenAnimation component; the tween restarts from its beginning.
		/// </summary>
		public static void PlayDoTweenAnimation(GameObject obj)
		{
			DG.Tweening.DOTweenAnimation _anim = obj.GetComponent<DG.Tweening.DOTweenAnimation>();
			_anim.DORestart();
		}

		/// <summary>
		/// A null or empty child writes to the Text on transform itself. Otherwise child is a path
		/// found under transform, and a missing path or missing Text throws.
		/// </summary>
		public static void TransformSetText(Transform transform, string child,string text)
		{
			if (!string.IsNullOrEmpty(child))
			{
				transform.Find (child).GetComponent<Text> ().text = text;
			}
			else
			{
				transform.GetComponent<Text> ().text = text;
			}
		}

		/// <summary>
		/// Unlike TransformSetText, only null selects transform itself, so an empty child string is
		/// still passed to Find.
		/// </summary>
		public static void TransformSetTMPText(Transform transform, string child, string text)
		{
			if (null != child)
			{
				transform.Find (child).GetComponent<TextMeshProUGUI> ().text = text;
			}
			else
			{
				transform.GetComponent<TextMeshProUGUI> ().text = text;
			}
		}

		/// <summary>
		/// Always takes child 0 because SetParent(null) detaches it at once and shifts the rest
		/// down. Destroy alone is deferred to the end of the frame, so without detaching, index 0
		/// would keep returning the same child. Example: with 3 children the loop runs 3 times,
		/// each time removing the current first child.
		/// </summary>
		public static void DestoryAllChildren(GameObject root)
		{
			int childrenCount = root.transform.childCount;
			for (int i = 0; i < childrenCount; ++i)
			{
				Transform t = root.transform.GetChild(0);
				t.SetParent(null, false);
				MonoBehaviour.Destroy(t.gameObject);
			}
		}

		/// <summary>
		/// Finds the component by its type name string; nothing happens if obj has no such
		/// component.
		/// </summary>
		public static void DestoryCompoment(GameObject obj,string compomentName)
		{
			UnityEngine.Component component = obj.GetComponent (compomentName);
			if (null != component)
			{
				MonoBehaviour.Destroy (component);
			}
		}

		public static RollNumText FindRollNumText(GameObject root, string name)
		{
			return FindComponent<RollNumText>(root, name);
		}

		/// <summary>
		/// The Image is destroyed immediately so a RawImage can be added in the same call, since
		/// Unity allows only one Graphic per GameObject. Existing RawImage and loader components
		/// are reused rather than duplicated. The loader is pointed at the RawImage on every call.
		/// </summary>
		public static CSGUIUISkinLoader AddCSGUIUISkinLoaderCompoment(GameObject obj)
		{
			Image image = obj.GetComponent<Image>();
			if (null != image)
			{
				MonoBehaviour.DestroyImmediate (image);
			}
			RawImage rawimage = obj.GetComponent<RawImage> ();
			if (null == rawimage)
			{
				rawimage = obj.AddComponent<RawImage> ();
			}
			CSGUIUISkinLoader uiSkinLoader = obj.GetComponent<CSGUIUISkinLoader> ();
			if (null == uiSkinLoader)
			{
				uiSkinLoader = obj.AddComponent<CSGUIUISkinLoader> ();
			}
			uiSkinLoader.rawImage = rawimage;
			return uiSkinLoader;
		}

		/// <summary>
		/// Does nothing when root has no VELNOZO3DGestureHandler.
		/// </summary>
		public static void SetUIModelHoldSpeed(GameObject root,float rotateSpeed)
		{
			VELNOZO3DGestureHandler custumMono = root.GetComponent<VELNOZO3DGestureHandler>();
			if (custumMono != null)
			{
				custumMono.SetRotateSpeed (rotateSpeed);
			}
		}

		/// <summary>
		/// Uses the N0 pattern under the current culture. For example, 1234567 becomes "1,234,567"
		/// where commas group digits, and 1234.6 rounds to "1,235". A string argument is not
		/// formattable and comes back unchanged.
		/// </summary>
		public static string FormatToThousands(object text)
		{
			return string.Format("{0:N0}", text);
		}

        //获取字符串指定下标的字符string
        public static string GetStrIndex(string str, int index)
        {
            // Indexes UTF-16 code units from zero, so a character outside the Basic Multilingual
            // Plane comes back as half a surrogate pair. An out-of-range index throws.
            return str[index].ToString();
        }

        //获取字符串长度
        public static int GetStrLen(string str)
        {
            // Counts UTF-16 code units, not the UTF-8 bytes Lua's # operator counts; for example,
            // a three-character Chinese string gives 3 here but 9 in Lua.
            return str.Length;
        }

		/// <summary>
		/// Skips the first character and reads three pairs of hex digits. For example, "#FF8000"
		/// gives R=255, G=128, B=0, which becomes (1, 0.502, 0) with alpha 1. Characters after the
		/// seventh are ignored, and a shorter string or non-hex digits throw.
		/// </summary>
		public static Color HTMLRGBTOColor(string strHxColor)
		{
			int R = Convert.ToInt32(strHxColor.Substring(1, 2), 16);
			int G = Convert.ToInt32(strHxColor.Substring(3, 2), 16);
			int B = Convert.ToInt32(strHxColor.Substring(5, 2), 16);
			return new Color((float)R / 255.0f, (float)G / 255.0f, (float)B / 255.0f);
		}


		public static void WriteInCopyBuffer(string s)
		{
		}

		/// <summary>
		/// Forwards to VELNOZODeviceAutoFit, as do the three methods that follow.
		/// </summary>
		public static Vector3 GetWindowAnchoredPosition(string windowAssetBundelName)
		{
			return VELNOZODeviceAutoFit.GetWindowResolutionAnchoredPosition(windowAssetBundelName);
		}

		public static Vector3 GetWindowChildAnchoredPosition(string windowAssetBundelName, string childPath)
		{
			return VELNOZODeviceAutoFit.GetWindowChildResolutionAnchoredPosition(windowAssetBundelName, childPath);
		}
		
		public static Vector2 GetWindowResolutionSizeDelta(string windowAssetBundelName)
		{
			return VELNOZODeviceAutoFit.GetWindowResolutionSizeDelta(windowAssetBundelName);
		}

		public static Vector2 GetWindowChildResolutionSizeDelta(string windowAssetBundelName, string childPath)
		{
			return VELNOZODeviceAutoFit.GetWindowChildResolutionSizeDelta(windowAssetBundelName, childPath);
		}

		/// <summary>
		/// Takes a Transform but searches from its GameObject, so name is still a path below root.
		/// </summary>
		public static VELNOZOItemGridView FindItemGridView(Transform root, string name)
		{
			return FindComponent<VELNOZOItemGridView>(root.gameObject, name);
		}

		public static VELNOZOItemGridView GetItemGridView(Transform root)
		{
			return root.GetComponent<VELNOZOItemGridView>();
		}

		public static VELNOZOItemBase FindItemBase(Transform root, string name)
		{
			return FindComponent<VELNOZOItemBase>(root.gameObject, name);
		}


		/// <summary>
		/// Affects every UITransition on go and its active descendants. Disabling also stops each
		/// transition. Enabling then starts the entry transition for action 1, the exit transition
		/// for action 2, and neither for any other value.
		/// </summary>
		public static void SetUITransitionEnable(GameObject go, bool enable, int action)
		{
			UITransition[] transitions = go.GetComponentsInChildren<UITransition>();
			if (transitions != null)
			{
				for (int i = 0; i < transitions.Length; i++)
				{
					Debug.LogWarning("--" + (null == transitions[i]).ToString());
					transitions[i].enabled = enable;
					if (!enable)
					{
						transitions[i].StopTransition();
					}
					else
					{
						if (action == 1)
							transitions[i].EntryTransition();
						else if (action == 2)
							transitions[i].ExitTransition();
					}
				}
			}
		}

		/// <summary>
		/// Same child lookup and null handling as FindComponent, written out for
		/// GradientMeshEffect.
		/// </summary>
		public static GradientMeshEffect FindGradient(GameObject root, string name)
		{
			Transform t = root.transform.Find(name);
			if (t == null)
			{
				return null;
			}
			GradientMeshEffect result = t.GetComponent<GradientMeshEffect>();
			if (result == null)
			{
				return null;
			}

			return result;
		}
		
		public static GradientMeshEffect GetGradient(GameObject root)
		{
			return root.GetComponent<GradientMeshEffect>();
		}

		/// <summary>
		/// Copies the direct children into a new array in index order. Grandchildren are not
		/// included, and later reparenting does not change the returned array.
		/// </summary>
		public static Transform[] GetAllChildren(Transform root)
		{
			int childCount = root.childCount;
			Transform[] res = new Transform[childCount];

			for (int i = 0; i < childCount; i++)
			{
				res[i] = root.GetChild(i);
			}
			return res;
		}

        public static CircleRoulette FindCircleRoulette(GameObject root, string name)
        {
            return FindComponent<CircleRoulette>(root, name);
        }

        public static CircleRoulette GetCircleRoulette(GameObject root)
        {
            return root.GetComponent<CircleRoulette>();
        }
		/// <summary>
		/// Sets the alpha on a Graphic if transform has one, and only falls back to a CanvasGroup
		/// when it does not; with neither, nothing changes. endValue is an alpha in Unity's 0 to 1
		/// range.
		/// </summary>
		public static void SetTransformAlpha(Transform transform, float endValue)
		{
			Graphic _graphic = transform.GetComponent<Graphic>();
			if (null != _graphic)
			{
				Color col = _graphic.color;
				col.a = endValue;
				_graphic.color = col;
				return;
			}
			CanvasGroup _canvasGroup = transform.GetComponent<CanvasGroup>();
			if (null != _canvasGroup)
			{
				_canvasGroup.alpha = endValue;
				return;
			}
		}
    }

	/// <summary>
	/// Raw Lua C functions, each called with two Lua arguments: a component and a Lua table. Each
	/// wraps the table in a LuaStringMethodTable and passes it to the component's SetScriptObject.
	/// An exception is turned into a Lua error by toluaL_exception instead of crossing into native
	/// code.
	/// </summary>
	public static class LuaCustomExport
	{
		
		/// <summary>
		/// The attribute lets AOT platforms such as IL2CPP expose this static method as a native
		/// Lua callback. Returning 0 tells Lua that no results were pushed.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static internal int BindWindow(IntPtr L)
		{
			try
			{
				// Rejects any call without exactly two arguments; argument 1 must be a
				// VELNOZOWindowLua and argument 2 a table.
				ToLua.CheckArgsCount(L, 2);
				VELNOZOWindowLua window = (VELNOZOWindowLua)ToLua.CheckObject(L, 1, typeof(VELNOZOWindowLua));
				int scriptInstanceIndex = 2;
				LuaStringMethodTable scriptInstance = new LuaStringMethodTable(ToLua.CheckLuaTable(L, scriptInstanceIndex));
				window.SetScriptObject(scriptInstance);
				return 0;
			}
			catch (Exception e)
			{
				return LuaDLL.toluaL_exception(L, e);
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static internal int BindWidget(IntPtr L)
		{
			try
			{
				ToLua.CheckArgsCount(L, 2);
				// Unlike BindWindow, the script goes to a VELNOZOLuaFunction on the widget's
				// GameObject. That component is added if absent, so repeated binds reuse one
				// component.
				VELNOZOWidgetBase widgetBase = (VELNOZOWidgetBase)ToLua.CheckObject(L, 1, typeof(VELNOZOWidgetBase));
				GameObject obj = widgetBase.gameObject;
				VELNOZOLuaFunction widget = obj.GetComponent<VELNOZOLuaFunction>();
				if (widget == null)
				{
					widget = obj.AddComponent<VELNOZOLuaFunction>();
				}
				int scriptInstanceIndex = 2;
				LuaStringMethodTable scriptInstance = new LuaStringMethodTable(ToLua.CheckLuaTable(L, scriptInstanceIndex));
				widget.SetScriptObject(scriptInstance);
				return 0;
			}
			catch (Exception e)
			{
				return LuaDLL.toluaL_exception(L, e);
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static internal int BindFunction(IntPtr L)
		{
			try
			{
				ToLua.CheckArgsCount(L, 2);
				// Binds directly to a VELNOZOLuaFunction that Lua already holds, without adding
				// any component.
				VELNOZOLuaFunction widget = (VELNOZOLuaFunction)ToLua.CheckObject(L, 1, typeof(VELNOZOLuaFunction));
				int scriptInstanceIndex = 2;
				LuaStringMethodTable scriptInstance = new LuaStringMethodTable(ToLua.CheckLuaTable(L, scriptInstanceIndex));
				widget.SetScriptObject(scriptInstance);
				return 0;
			}
			catch (Exception e)
			{
				return LuaDLL.toluaL_exception(L, e);
			}
		}

	}
}
