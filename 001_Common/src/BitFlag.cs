/*
 * Wraps an int as bit flags, setting or clearing masks and testing single bits or whole masks.
 */
using UnityEngine;

	public struct BitFlag
	{
		public int flag;

		/// <summary>
		/// True ORs the mask in and false clears every bit it covers.
		/// </summary>
		public void SetFlag(int uintCond, bool v)
		{
			if (v)
			{
				flag |= uintCond;
			}
			else
			{
				flag &= ~uintCond;
			}
		}

		public void SetBit(int bit, bool v)
        {
			SetFlag(1 << bit, v);
        }

		public bool GetBit(int bit)
        {
			return GetFlag(1 << bit);		
        }

		/// <summary>
		/// True only if every bit of the mask is set, so a mask of 0 always returns true.
		/// </summary>
		public bool GetFlag(int enumCond)
		{
			return ((flag & enumCond) == enumCond);
		}

		public bool isTrue { get { return (flag != 0); } }

		public bool isFalse { get { return (flag == 0); } }
	}
