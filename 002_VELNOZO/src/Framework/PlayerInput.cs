/*
 * Routes player input from EasyTouch gestures, an ETCJoystick, the keyboard axes and the mouse
 * wheel to Lua functions looked up by name. SetTable has to run first: it builds a slot table
 * whose indices follow the InputEvent enum, and each handler checks that table and the slot before
 * calling, so input arriving before SetTable or after QuitApplication never reaches Lua. Gesture
 * handlers do nothing unless GameFrame reports a map logic camera, and some look up map objects
 * under the touch through MapManager before passing the screen position on. For joystick moves and
 * touch start, a Lua result of 0 (or no Lua call at all) lets a static C# fallback run. Attachment
 * to EasyTouch events follows OnEnable and OnDisable and is guarded by per-group flags.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using Common;
using Framework;
using HedgehogTeam.EasyTouch;
using IsoTilemapGame;
using Lua;

namespace Framework
{
	/// <summary>
	/// Component reached through the static Instance; of its IGameStateListener methods only
	/// QuitApplication does work, releasing the Lua table.
	/// </summary>
	public class PlayerInput : MonoBehaviour, IGameStateListener
    {
        public float touchDownInterval = 0.05f;

		public delegate bool OnAIStopByInput();
		public delegate bool OnTouchDelagate(Vector3 vec3 , GameObject go , string strhandle , long handle,int type , uint id);
		public delegate bool OnJoystickMoveDelegate(Vector2 vec2, float angle);
		public delegate bool OnJoystickMoveStartDelegate();
		public delegate bool OnJoystickMoveEndDelegate();
		public delegate bool OnPinchDelagate(Vector3 vec3,float delta);
		public delegate bool OnTapDelegate(Vector3 vec3);
		public delegate bool OnSelectActorDelegate(string name);
		public delegate bool OnSwipeDelegate(Vector3 worldpos,int swipeDirection,int index,Vector2 vec2,float len);

		/// <summary>
		/// Set by BindJoyStick; while non-null and activated, Update also polls the Horizontal and
		/// Vertical axes and feeds the same move handlers.
		/// </summary>
		private ETCJoystick _joyStick;
		/// <summary>
		/// Set true by the pinch event; while true, swipe and swipe-start leave isSwipe unchanged.
		/// </summary>
		private bool isPinch;
		private bool isSwipe;
		private Vector3 LastHitGround;

		/// <summary>
		/// Per-group flags recording which EasyTouch events are attached, so _Subscribe and
		/// _Unsubscribe can run repeatedly without adding or removing a handler twice.
		/// </summary>
		private bool supportPinch;
		private bool supportTouch;
		private bool supportTap;
		private bool supportLongTap;
		private bool supportSwipe;
		private bool joystickBinded;
		private float lastTouchDown;

		/// <summary>
		/// One set of entity types per filter index; Awake creates a single empty set at index 0,
		/// and CreateTouchFilters replaces the whole array.
		/// </summary>
		[HideInInspector]
		public static HashSet<ConfigData.eEntityType>[] TouchFilters;

		/// <summary>
		/// Assigned in Awake and cleared in OnDestroy; with two components alive, the one that woke
		/// last is stored. SetTOUCHMASK goes through it.
		/// </summary>
		[HideInInspector]
		public static PlayerInput Instance;

		/// <summary>
		/// When true, touch-start events with more than one finger are dropped before reaching Lua.
		/// </summary>
		public static bool enableMapCameraSwipe2Fingers { get; set; }

        /// <summary>
        /// Scratch objects for IsScreenPositionOverUI; the event data is rebuilt on each call while
        /// the results list is the same instance every time.
        /// </summary>
        private PointerEventData uiPointerEventData;
        private EventSystem uiEventSystem;
        private List<RaycastResult> uiRaycastResultCache = new List<RaycastResult>();

		private void Awake()
		{
			Instance = this;
            CreateTouchFilters(1);
		}

        /// <summary>
        /// Null until SetTable runs and again after QuitApplication; every handler tests it before
        /// calling into Lua.
        /// </summary>
        private LuaFunctionTable _LuaFunctionTable;

        /// <summary>
        /// Enum order fixes the slot index of each Lua function, and each name is used verbatim as
        /// the Lua function's key. Update calls slot 13 by number, which is onPinchDelegate, so
        /// inserting or reordering entries above it changes what that call reaches.
        /// </summary>
        private enum InputEvent
        {
            onJoystickMoveStartDelegate = 0,
            onJoystickMoveDelegate ,
            onJoystickMoveEndDelegate ,
            onSwipeStartDelegate ,
            onSwipeDelegate,
            onSwipeEndDelegate,
            onBtnClickDelegate,
            onSingleTapDelegate,
            onDoubleTapDelegate,
            onSelectActorDelegate,
            onTouchStartDelegate,
            onTouchDownDelegate,
            onTouchUpDelegate,
            onPinchDelegate,
            onPinchInDelegate,
            onPinchOutDelegate,
            onPinchEndDelegate,
            onLongTapDelegate,
            onLongTapStartDelegate,
            onLongTapEndDelegate,
            onWeakGuideChangeDeletgate,
            onWeakGuideClickDeletgate,
            onSwipeStart2FDelegate,
            onSwipe2FDelegate,
            onSwipeEnd2FDelegate,
            /// <summary>
            /// Not an event: its value is the slot count handed to LuaFunctionTable.
            /// </summary>
            Max,
        }


        /// <summary>
        /// Looks up the named table in the main Lua state, wraps it in a table of Max slots and
        /// maps slot i to the function named after enum value i, for example slot 7 to
        /// onSingleTapDelegate.
        /// </summary>
        public void SetTable(string name)
        {
            int MAX = (int)InputEvent.Max;
            _LuaFunctionTable = new LuaFunctionTable(LuaClient.GetMainState().GetTable(name, true), MAX);
            
            for(int i = 0; i<MAX;i++)
            {
                _LuaFunctionTable.SetMethod(i, ((InputEvent)i).ToString());
            }
        }


		internal int TOUCHMASK;
		/// <summary>
		/// True while the keyboard axes are non-zero; on the frame they return to zero it drops to
		/// false and fires one move-end, so move-end is not repeated on later idle frames.
		/// </summary>
		public bool ismove;
		private void Update()
		{
			if(_joyStick != null && _joyStick.activated)
			{
				float x = Input.GetAxis("Horizontal");
				float y = Input.GetAxis("Vertical");
				// Only the direction survives: axis values (0.5, 0.5) become about (0.707, 0.707).
				Vector2 dir = new Vector2(x, y).normalized;
				if(x != 0 || y != 0)
				{
					ismove = true;
					OnJoystickMove(dir);
				}
				else if(ismove)
				{
					ismove = false;
					OnJoystickMoveEnd();
				}
			}

			// The mouse wheel is forwarded through the pinch slot as finger 0 with one touch, the
			// mouse position, a delta scaled by 150 and the frame time; a wheel step of 0.1 gives
			// a delta of 15. The slot index 13 must keep matching InputEvent.onPinchDelegate.
			float f = Input.GetAxis ("Mouse ScrollWheel");
			if (Mathf.Abs (f) > 0 && _LuaFunctionTable != null) {
				_LuaFunctionTable.CallIntRet (13, 0,1, Input.mousePosition, f*150,Time.deltaTime);
			}
		}

		/// <summary>
		/// Returns true when any raycaster of the current EventSystem reports a hit at the screen
		/// position, and false when there is no EventSystem. Hits are written into the shared cache
		/// list.
		/// </summary>
		private bool IsScreenPositionOverUI(Vector2 position)
		{
            uiEventSystem = EventSystem.current;
            if (uiEventSystem != null)
            {
                uiPointerEventData = new PointerEventData(uiEventSystem);
                uiPointerEventData.position = position;
                uiEventSystem.RaycastAll(uiPointerEventData, uiRaycastResultCache);
                if (uiRaycastResultCache.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
		}
        /// <summary>
        /// Only the first binding takes effect: once _joyStick is set, later calls return at once.
        /// The transform has to carry an ETCJoystick, since its three events are attached right
        /// after the lookup.
        /// </summary>
        public void BindJoyStick(Transform transform)
        {
            if (_joyStick != null)
                return;
            if (transform != null)
            {
                _joyStick = transform.GetComponent<ETCJoystick>();
                _joyStick.onMoveStart.AddListener(OnJoystickMoveStart);
                _joyStick.onMove.AddListener(OnJoystickMove);
                _joyStick.onMoveEnd.AddListener(OnJoystickMoveEnd);
            }
        }
        /// <summary>
        /// Attachment follows the enabled state; the public Subscribe and UnSubcribe do the same
        /// work and can be repeated because of the support flags.
        /// </summary>
        private void OnEnable()
        {
            _Subscribe();
        }

        private void OnDisable()
        {
            _Unsubscribe();
        }

        /// <summary>
        /// Clears Instance before detaching, so static callers see null after destruction.
        /// </summary>
        private void OnDestroy()
        {
            Instance = null;
            _Unsubscribe();
        }

        public void Subscribe()
        {
            _Subscribe();
        }

        public void UnSubcribe()
        {
            _Unsubscribe();
        }

        /// <summary>
        /// Does nothing when no active GameObject has that name, as GameObject.Find then returns
        /// null.
        /// </summary>
        public void FindAndBindJoyStick(string name)
        {
            GameObject go = GameObject.Find(name);
            if (go == null)
                return;
            BindJoyStick(go.transform);
        }

        /// <summary>
        /// Detaches the three listeners but leaves _joyStick set, so Update keeps polling the axes
        /// while the joystick is activated and a later BindJoyStick returns at its first check.
        /// </summary>
        public void UnBindJoyStick()
        {
            if (_joyStick == null)
                return;
            _joyStick.onMoveStart.RemoveListener(OnJoystickMoveStart);
            _joyStick.onMove.RemoveListener(OnJoystickMove);
            _joyStick.onMoveEnd.RemoveListener(OnJoystickMoveEnd);
        }
		/// <summary>
		/// Each event group is attached only while its flag is false, and the flag is then set, so
		/// calls from OnEnable and from Subscribe add each handler once. One-finger and two-finger
		/// swipe events share one flag.
		/// </summary>
		private void _Subscribe()
		{
			if (!supportPinch)
			{
				EasyTouch.On_Pinch += EasyTouch_On_Pinch;
				EasyTouch.On_PinchOut += EasyTouch_On_PinchOut;
				EasyTouch.On_PinchIn += EasyTouch_On_PinchIn;
				EasyTouch.On_PinchEnd += EasyTouch_On_PinchEnd;
				supportPinch = true;
			}
			if (!supportTouch)
			{
				EasyTouch.On_TouchStart += EasyTouch_On_TouchStart;
				EasyTouch.On_TouchDown += EasyTouch_On_TouchDown;
				EasyTouch.On_TouchUp += EasyTouch_On_TouchUp;
				supportTouch = true;
			}
			if (!supportSwipe)
			{
				EasyTouch.On_SwipeStart += EasyTouch_On_SwipeStart;
				EasyTouch.On_Swipe += EasyTouch_On_Swipe;
				EasyTouch.On_SwipeEnd += EasyTouch_On_SwipeEnd;
				EasyTouch.On_SwipeStart2Fingers += EasyTouch_On_SwipeStart_2_Fingers;
				EasyTouch.On_Swipe2Fingers += EasyTouch_On_Swipe_2_Fingers;
				EasyTouch.On_SwipeEnd2Fingers += EasyTouch_On_SwipeEnd_2_Fingers;
				supportSwipe = true;
			}
			if (!supportTap)
			{
				EasyTouch.On_DoubleTap += EasyTouch_On_DoubleTap;
				supportTap = true;
			}
			if (!supportLongTap)
			{
				EasyTouch.On_LongTap += EasyTouch_On_LongTap;
				EasyTouch.On_LongTapStart += EasyTouch_On_LongTapStart;
				EasyTouch.On_LongTapEnd += EasyTouch_On_LongTapEnd;
				supportLongTap = true;

			}
		}

		/// <summary>
		/// Mirror of _Subscribe: a group is detached only when its flag says it was attached, and
		/// the flag is cleared before the removals.
		/// </summary>
		private void _Unsubscribe()
		{
			if (supportSwipe)
			{
				supportSwipe = false;
				EasyTouch.On_SwipeStart -= EasyTouch_On_SwipeStart;
				EasyTouch.On_Swipe -= EasyTouch_On_Swipe;
				EasyTouch.On_SwipeEnd -= EasyTouch_On_SwipeEnd;
				EasyTouch.On_SwipeStart2Fingers -= EasyTouch_On_SwipeStart_2_Fingers;
				EasyTouch.On_Swipe2Fingers -= EasyTouch_On_Swipe_2_Fingers;
				EasyTouch.On_SwipeEnd2Fingers -= EasyTouch_On_SwipeEnd_2_Fingers;
			}
			if (supportTap)
			{
				supportTap = false;
				EasyTouch.On_DoubleTap -= EasyTouch_On_DoubleTap;
			}
			if (supportTouch)
			{
				supportTouch = false;
				EasyTouch.On_TouchStart -= EasyTouch_On_TouchStart;
				EasyTouch.On_TouchDown -= EasyTouch_On_TouchDown;
				EasyTouch.On_TouchUp -= EasyTouch_On_TouchUp;
			}

			if (supportPinch)
			{
				supportPinch = false;
				EasyTouch.On_Pinch -= EasyTouch_On_Pinch;
				EasyTouch.On_PinchOut -= EasyTouch_On_PinchOut;
				EasyTouch.On_PinchIn -= EasyTouch_On_PinchIn;
				EasyTouch.On_PinchEnd -= EasyTouch_On_PinchEnd;
			}
			if (supportLongTap)
			{
				supportLongTap = false;
				EasyTouch.On_LongTap -= EasyTouch_On_LongTap;
				EasyTouch.On_LongTapStart -= EasyTouch_On_LongTapStart;
				EasyTouch.On_LongTapEnd -= EasyTouch_On_LongTapEnd;
			}
		}


        /// <summary>
        /// ret stays 0 when no table or no callable function exists, so the C# fallback runs; any
        /// non-zero Lua result means Lua handled the event. OnJoystickMoveEnd and OnJoystickMove
        /// follow the same rule.
        /// </summary>
        private void OnJoystickMoveStart()
        {
            int ret = 0;
            if(_LuaFunctionTable != null && _LuaFunctionTable.Callable((int)InputEvent.onJoystickMoveStartDelegate))
            {
                ret = _LuaFunctionTable.CallIntRet((int)InputEvent.onJoystickMoveStartDelegate);
            }
            if (ret == 0)
                PlayerAvatarControl_OnJoystickMoveStart();
        }

        private void OnJoystickMoveEnd()
        {
            int ret = 0;
            if (_LuaFunctionTable != null && _LuaFunctionTable.Callable((int)InputEvent.onJoystickMoveEndDelegate))
            {
                ret = _LuaFunctionTable.CallIntRet((int)InputEvent.onJoystickMoveEndDelegate);
            }
            if(ret == 0) 
				PlayerAvatarControl_OnJoystickMoveEnd();
		}

        /// <summary>
        /// Reached from the ETCJoystick move event and from Update's keyboard polling; the keyboard
        /// path always passes a unit vector.
        /// </summary>
        private void OnJoystickMove(Vector2 move)
        {
            int ret = 0;
            if (_LuaFunctionTable != null && _LuaFunctionTable.Callable((int)InputEvent.onJoystickMoveDelegate))
            {
                ret = _LuaFunctionTable.CallIntRet((int)InputEvent.onJoystickMoveDelegate, move);
            }
            if(ret == 0) 
				PlayerAvatarControl_OnJoystickMove(move);
		}

        /// <summary>
        /// The Lua return value is ignored here, so long taps have no C# fallback.
        /// </summary>
        private void EasyTouch_On_LongTap(Gesture gesture)
        {
            if (!GameFrame.HasMapLogicCamera)
				return;
            // The screen position is passed on unchanged. The same holds in the other gesture
            // handlers.
            Vector2 screenPos = gesture.position;

            if (_LuaFunctionTable != null && _LuaFunctionTable.Callable((int)InputEvent.onLongTapDelegate))
            {
                _LuaFunctionTable.CallIntRet((int)InputEvent.onLongTapDelegate, gesture.fingerIndex, gesture.touchCount, screenPos);
            }
        }

        private void EasyTouch_On_LongTapStart(Gesture gesture)
        {
            if (!GameFrame.HasMapLogicCamera)
                return;
            Vector2 screenPos = gesture.position;
            // The actor lookup runs before the Lua check, so it happens even when no Lua function
            // is bound; its id is the fourth argument to Lua.
            int actorId = MapManager.SelectObjectInMap(screenPos);
            if (_LuaFunctionTable != null && _LuaFunctionTable.Callable((int)InputEvent.onLongTapStartDelegate))
            {
                _LuaFunctionTable.CallIntRet((int)InputEvent.onLongTapStartDelegate, gesture.fingerIndex, gesture.touchCount, screenPos, actorId);
            }
        }
        private void EasyTouch_On_LongTapEnd(Gesture gesture)
        {
            if (!GameFrame.HasMapLogicCamera)
                return;
            Vector2 screenPos = gesture.position;

            if (_LuaFunctionTable != null && _LuaFunctionTable.Callable((int)InputEvent.onLongTapEndDelegate))
            {
                _LuaFunctionTable.CallIntRet((int)InputEvent.onLongTapEndDelegate, gesture.fingerIndex, gesture.touchCount, screenPos);
            }
        }
		/// <summary>
		/// Shared by one- and two-finger swipes; funcid selects the Lua slot. Lua is called even
		/// during a pinch, but isSwipe is raised only when no pinch has been seen. Of the three
		/// swipe phases only this one adds the frame time.
		/// </summary>
		private void EasyTouch_On_Swipe(Gesture gesture, int funcid)
        {
			if (!GameFrame.HasMapLogicCamera)
				return;
			if (_LuaFunctionTable != null && _LuaFunctionTable.Callable(funcid))
            {
				_LuaFunctionTable.CallIntRet(funcid, gesture.fingerIndex, gesture.touchCount, gesture.position, (int)gesture.swipe, gesture.swipeVector,gesture.swipeLength, Time.deltaTime);
            }
			if (isPinch)
				return;
			isSwipe = true;
        }
        
		/// <summary>
		/// Same arguments as the ongoing swipe minus the frame time, with the same isPinch rule for
		/// isSwipe.
		/// </summary>
		private void EasyTouch_On_SwipeStart(Gesture gesture, int funcid)
        {
			if (!GameFrame.HasMapLogicCamera)
				return;
            if (_LuaFunctionTable != null && _LuaFunctionTable.Callable(funcid))
            {
				_LuaFunctionTable.CallIntRet(funcid, gesture.fingerIndex, gesture.touchCount, gesture.position, (int)gesture.swipe, gesture.swipeVector,gesture.swipeLength);
            }
			if (isPinch)
				return;
			isSwipe = true;
        }

		/// <summary>
		/// The end phase forwards to Lua only and leaves isSwipe as it is.
		/// </summary>
		private void EasyTouch_On_SwipeEnd(Gesture gesture, int funcid)
        {
			if (!GameFrame.HasMapLogicCamera)
				return;
			if (_LuaFunctionTable != null && _LuaFunctionTable.Callable(funcid))
            {
				_LuaFunctionTable.CallIntRet(funcid, gesture.fingerIndex, gesture.touchCount, gesture.position, (int)gesture.swipe, gesture.swipeVector,gesture.swipeLength);
            }
        }

		/// <summary>
		/// These six EasyTouch-facing wrappers only choose the slot: the onSwipe* slots for one
		/// finger, the 2F slots for two fingers.
		/// </summary>
		private void EasyTouch_On_Swipe(Gesture gesture)
		{
			EasyTouch_On_Swipe(gesture, (int)InputEvent.onSwipeDelegate);
		}

		private void EasyTouch_On_SwipeStart(Gesture gesture)
		{
			EasyTouch_On_SwipeStart(gesture, (int)InputEvent.onSwipeStartDelegate);
		}

		private void EasyTouch_On_SwipeEnd(Gesture gesture)
		{
			EasyTouch_On_SwipeEnd(gesture, (int)InputEvent.onSwipeEndDelegate);
		}


		private void EasyTouch_On_Swipe_2_Fingers(Gesture gesture)
		{
			EasyTouch_On_Swipe(gesture, (int)InputEvent.onSwipe2FDelegate);
		}

		private void EasyTouch_On_SwipeStart_2_Fingers(Gesture gesture)
		{
			EasyTouch_On_SwipeStart(gesture, (int)InputEvent.onSwipeStart2FDelegate);
		}

		private void EasyTouch_On_SwipeEnd_2_Fingers(Gesture gesture)
		{
			EasyTouch_On_SwipeEnd(gesture, (int)InputEvent.onSwipeEnd2FDelegate);
		}

		/// <summary>
		/// Angle in degrees measured from +y towards +x: (0,1) gives 0, (1,0) gives 90, (0,-1)
		/// gives 180 and (-1,0) gives -90. Normalising does not change the angle; a zero vector
		/// yields 0 because Atan2(0,0) is 0.
		/// </summary>
		public static float Axis2Angle(Vector2 vec)
		{
			vec = vec.normalized;
			return Mathf.Atan2(vec.x, vec.y) * Mathf.Rad2Deg;
		}

		/// <summary>
		/// Sets isPinch before the Lua call; only this pinch phase adds the frame time, while
		/// PinchIn, PinchOut and PinchEnd pass the same arguments without it.
		/// </summary>
		private void EasyTouch_On_Pinch(Gesture gesture)
		{
			if (!GameFrame.HasMapLogicCamera)
				return;
			isPinch = true;

			Vector2 screenPos = gesture.position;
			if (_LuaFunctionTable != null && _LuaFunctionTable.Callable((int)InputEvent.onPinchDelegate))
			{
				_LuaFunctionTable.CallIntRet((int)InputEvent.onPinchDelegate, gesture.fingerIndex, gesture.touchCount, screenPos, gesture.deltaPinch, Time.deltaTime);
			}
		}

        private void EasyTouch_On_PinchIn(Gesture gesture)
        {
			if (!GameFrame.HasMapLogicCamera)
				return;

            Vector2 screenPos = gesture.position;

            if (_LuaFunctionTable != null && _LuaFunctionTable.Callable((int)InputEvent.onPinchInDelegate))
            {
                _LuaFunctionTable.CallIntRet((int)InputEvent.onPinchInDelegate, gesture.fingerIndex, gesture.touchCount, screenPos, gesture.deltaPinch);
            }
        }

        private void EasyTouch_On_PinchOut(Gesture gesture)
        {
			if (!GameFrame.HasMapLogicCamera)
				return;

            Vector2 screenPos = gesture.position;

            if (_LuaFunctionTable != null && _LuaFunctionTable.Callable((int)InputEvent.onPinchOutDelegate))
            {
                _LuaFunctionTable.CallIntRet((int)InputEvent.onPinchOutDelegate, gesture.fingerIndex, gesture.touchCount, screenPos, gesture.deltaPinch);
            }
        }

        private void EasyTouch_On_PinchEnd(Gesture gesture)
        {
            if(!GameFrame.HasMapLogicCamera)
                return;

            Vector2 screenPos = gesture.position;

            if (_LuaFunctionTable != null && _LuaFunctionTable.Callable((int)InputEvent.onPinchEndDelegate))
            {
                _LuaFunctionTable.CallIntRet((int)InputEvent.onPinchEndDelegate, gesture.fingerIndex, gesture.touchCount, screenPos, gesture.deltaPinch);
            }

        }

        /// <summary>
        /// The tap is forwarded only when CameraAdaptation.Ray accepts the screen position.
        /// </summary>
        private void EasyTouch_On_SimpleTap(Gesture gesture)
        {
            if (!CameraAdaptation.Ray(gesture.position))
                return;
            SimpleTap(gesture);
        }

		/// <summary>
		/// Drops the tap without a map camera or when CameraAdaptation.Ray rejects the position;
		/// otherwise Lua gets finger, touch count and position, with no actor lookup.
		/// </summary>
		private void SimpleTap(Gesture gesture)
		{
			if (!GameFrame.HasMapLogicCamera)
				return;
			Vector2 screenPos = gesture.position;
            if (!CameraAdaptation.Ray(screenPos))
                return;
            if(_LuaFunctionTable != null && _LuaFunctionTable.Callable((int)InputEvent.onSingleTapDelegate))
            {
                _LuaFunctionTable.CallIntRet((int)InputEvent.onSingleTapDelegate, gesture.fingerIndex, gesture.touchCount, screenPos);
            }
        }

        /// <summary>
        /// Same gating as SimpleTap; the Lua function receives the raw gesture position and its
        /// return value is ignored.
        /// </summary>
        private void EasyTouch_On_DoubleTap(Gesture gesture)
        {
			if (!GameFrame.HasMapLogicCamera)
				return;

            Vector2 screenPos = gesture.position;
            if (!CameraAdaptation.Ray(screenPos))
                return;
            Ray ray = GameFrame.MainLogicCamera.ScreenPointToRay(screenPos);

            if(_LuaFunctionTable != null && _LuaFunctionTable.Callable((int)InputEvent.onDoubleTapDelegate))
            {
                _LuaFunctionTable.CallIntRet((int)InputEvent.onDoubleTapDelegate, gesture.fingerIndex, gesture.touchCount, gesture.position);
            }
        }

        /// <summary>
        /// Among the touch events only touch start has a C# fallback: a result of 0 runs
        /// PlayerAvatarControl_OnTouchStart. The actor under the finger is looked up before the Lua
        /// call and passed as its fourth argument.
        /// </summary>
        private void EasyTouch_On_TouchStart(Gesture gesture)
        {
			if (!GameFrame.HasMapLogicCamera)
				return;

			// A second finger landing produces no touch-start call, and no fallback, while the
			// two-finger setting is on.
			if (enableMapCameraSwipe2Fingers && gesture.touchCount > 1)
				return;

			Vector2 screenPos = gesture.position;
            int ret = 0;
			int actorId = MapManager.SelectObjectInMap(screenPos);
            if(_LuaFunctionTable != null && _LuaFunctionTable.Callable((int)InputEvent.onTouchStartDelegate))
            {
				ret = _LuaFunctionTable.CallIntRet((int)InputEvent.onTouchStartDelegate, gesture.fingerIndex, gesture.touchCount, screenPos, actorId);
            }

            if (ret == 0)
				PlayerAvatarControl_OnTouchStart();
        }

        private void EasyTouch_On_TouchDown(Gesture gesture)
        {
			if (!GameFrame.HasMapLogicCamera)
				return;

			Vector2 screenPos = gesture.position;
			if (_LuaFunctionTable != null && _LuaFunctionTable.Callable((int)InputEvent.onTouchDownDelegate))
			{
				_LuaFunctionTable.CallIntRet((int)InputEvent.onTouchDownDelegate, gesture.fingerIndex, gesture.touchCount, screenPos);
			}
        }

        /// <summary>
        /// Passes every object id found under the release point as a list, where touch start passes
        /// a single actor id.
        /// </summary>
        private void EasyTouch_On_TouchUp(Gesture gesture)
        {
			if (!GameFrame.HasMapLogicCamera)
				return;

            Vector2 screenPos = gesture.position;

            List<int> ids = MapManager.SelectObjectListInMap(screenPos);
            if (_LuaFunctionTable != null && _LuaFunctionTable.Callable((int)InputEvent.onTouchUpDelegate))
            {
                _LuaFunctionTable.CallIntRet((int)InputEvent.onTouchUpDelegate, gesture.fingerIndex, gesture.touchCount, screenPos, ids);
            }
        }

        /// <summary>
        /// Lets other code raise the same Lua touch-up without an EasyTouch gesture; finger index 0
        /// and touch count 1 are fixed, so Lua sees it as a single-finger release.
        /// </summary>
        public void EasyTouch_On_TouchUp_By_PassEvent(Vector2 position)
        {
            if (!GameFrame.HasMapLogicCamera)
                return;


            Vector2 screenPos = position;
            
            List<int> ids = MapManager.SelectObjectListInMap(screenPos);
            if (_LuaFunctionTable != null && _LuaFunctionTable.Callable((int)InputEvent.onTouchUpDelegate))
            {
                _LuaFunctionTable.CallIntRet((int)InputEvent.onTouchUpDelegate, 0, 1, screenPos, ids);
            }
        }



        /// <summary>
        /// Forwards the guide state to Lua unchanged; unlike the gesture handlers it does not
        /// require a map camera.
        /// </summary>
        public void onWeakGuideChange(string id, bool f, RectTransform rt, int sortLayer, int sortOrder)
        {

            if (_LuaFunctionTable != null && _LuaFunctionTable.Callable((int)InputEvent.onWeakGuideChangeDeletgate))
            {
                _LuaFunctionTable.CallIntRet((int)InputEvent.onWeakGuideChangeDeletgate, id, f,rt,sortLayer,sortOrder);
            }
        }

        /// <summary>
        /// Like onWeakGuideChange, this needs only a bound Lua table, not a map camera.
        /// </summary>
        public void onWeakGuideClick(string id)
        {
            if (_LuaFunctionTable != null && _LuaFunctionTable.Callable((int)InputEvent.onWeakGuideClickDeletgate))
            {
                _LuaFunctionTable.CallIntRet((int)InputEvent.onWeakGuideClickDeletgate, id);
            }
		}

		/// <summary>
		/// Static setter for the current instance's mask; Instance has to be set, which holds after
		/// Awake and before OnDestroy.
		/// </summary>
		public static void SetTOUCHMASK(int i)
		{
			PlayerInput.Instance.TOUCHMASK = i;
		}

		/// <summary>
		/// Replaces the whole array with count empty sets, discarding filters added earlier; a
		/// count of 0 leaves no valid index for AddTouchFilter.
		/// </summary>
		public static void CreateTouchFilters(int count)
		{
			TouchFilters = new HashSet<ConfigData.eEntityType>[count];
			for (int i = 0; i < TouchFilters.Length; i++)
			{
				TouchFilters[i] = new HashSet<ConfigData.eEntityType>();
			}
		}

		/// <summary>
		/// index must be below the count last passed to CreateTouchFilters; the int is cast to the
		/// entity-type enum, and adding a flag already present leaves the set unchanged.
		/// </summary>
		public static void AddTouchFilter(int index, int flag)
		{
			TouchFilters[index].Add((ConfigData.eEntityType)flag);
		}

		#region 回调函数

		public static void PlayerAvatarControl_OnTouchStart()
        {
        }

		public static void PlayerAvatarControl_OnTouchUp(Vector3 worldpos, GameObject go, int index, bool callWalkCommand)
        {
        }

		public static void PlayerAvatarControl_OnTouchDown(Vector3 worldpos, GameObject go, int index, bool callWalkCommand)
        {
        }

		public static void PlayerAvatarControl_OnDoubleTap(GameObject go, Vector3 position)
        {
        }

		public static void PlayerAvatarControl_OnJoystickMoveStart()
        {
        }

		public static void PlayerAvatarControl_OnJoystickMove(Vector2 move)
        {
          
        }

		public static void PlayerAvatarControl_OnJoystickMoveEnd()
        {
        }

		#endregion

		public void StartupApplication()
        {
        }

        public void EnterGameState()
        {

        }

        public void LeaveGameState()
        {
      
        }

        /// <summary>
        /// Disposes the Lua function table and nulls it, after which every handler skips Lua and
        /// the joystick and touch-start fallbacks run instead. SetTable has to run again before Lua
        /// receives input.
        /// </summary>
        public void QuitApplication()
        {
            if(_LuaFunctionTable != null)
            {
                _LuaFunctionTable.Dispose();
                _LuaFunctionTable = null;
            }
        }

        private void OnApplicationFocus(bool focusStatus)
        {

        }
    }

}
