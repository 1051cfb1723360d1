/*
 * Polls Screen.orientation every frame and invokes the static updateScreenOrientation callback
 * when it changes, and also once at Awake with the starting value.
 */
using System;
using UnityEngine;

	public class CheckScreenOrientation : MonoBehaviour
	{
		static public Action<ScreenOrientation> updateScreenOrientation { get; set; }
		public static CheckScreenOrientation instance;
		
		public ScreenOrientation currenOrientation;

		public void ChangeScreen(int ScreenWidth, int ScreenHeight, int landscapeType, bool isfull)
		{


        }
		void Awake()
		{
			// The most recently awakened component becomes instance.
			instance = this;
			DontDestroyOnLoad(this);
			currenOrientation = Screen.orientation;

			// The callback must be assigned before Awake in order to receive the initial
			// orientation.
			if (updateScreenOrientation != null)
			{
				updateScreenOrientation(currenOrientation);
			}
		}


		// Update is called once per frame
		void Update()
		{
			var tempOrientation = Screen.orientation;
			if (currenOrientation != tempOrientation)
			{
				currenOrientation = tempOrientation;
				if (updateScreenOrientation != null)
				{
					updateScreenOrientation(currenOrientation);
				}
			}

		}

	}
