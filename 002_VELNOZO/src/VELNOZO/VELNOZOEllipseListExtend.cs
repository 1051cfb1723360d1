/*
 * Extends the ellipse list with optional curve-driven paths and a floating child in each item.
 * When m_IsCosCurve or m_IsSinCurve is set, an item's x or y comes from a curve sampled at its
 * place in the turn instead of from cos or sin. StartFlotage names a child path, reads that
 * child's rest position from the prefab and caches the child from every item. Each layout then
 * offsets the cached child by curves of the item's x, limited to the upper or lower half by
 * FlotageType.
 */
namespace VELNOZO
{
	using System.Collections.Generic;
	using UnityEngine;
	using UnityEngine.Events;
	using UnityEngine.UI;
	using UnityEngine.EventSystems;

	public class VELNOZOEllipseListExtend : VELNOZOEllipseList
	{


		public enum FlotageType
		{
			NONE =0,
			ALL ,
			UP,
			DOWM
		}
		public AnimationCurve m_FlotageCurveX;
		public AnimationCurve m_FlotageCurveY;
		public AnimationCurve m_CosCurve;
		public bool m_IsCosCurve;
		public AnimationCurve m_SinCurve;
		public bool m_IsSinCurve;
		public FlotageType m_FlotageTypeX = FlotageType.UP;
		public FlotageType m_FlotageTypeY = FlotageType.DOWM;

		protected List<Transform> m_ListBalls = new List<Transform>();
		private Vector3 pos_ball;
		protected string m_FlotageString;
		public void StartFlotage(string find_str)
		{
			m_FlotageString = find_str;
			// The rest position comes from the prefab, so offsets are added to the original
			// position each frame rather than accumulating.
			Transform find_go = m_Prefab.transform.Find(m_FlotageString).GetComponent<Transform>();
			pos_ball = find_go.localPosition;
			SaveListBall();
		}

		public void CancelFlotage()
		{
			m_FlotageString = null;
		}


        protected override void CreateItemListEditor()
		{
			base.CreateItemListEditor();
			// The cache is rebuilt after new items exist, since it holds children of those
			// instances.
			SaveListBall();
		}

		protected override void CleanupEditor()
		{
			base.CleanupEditor();
			m_ListBalls.Clear();
		}
		private void SaveListBall()
		{
			m_ListBalls.Clear();
			if (m_FlotageString != null)
			{
				for (int i = 0; i < m_ListItems.Count; ++i)
				{
					var go = m_ListItems[i].rectTransform.Find(m_FlotageString).GetComponent<Transform>();
					m_ListBalls.Add(go);
				}
			}
		}
		protected override void EllipsePosition(float t, float width, float height)
		{
			if (m_IsCosCurve || m_IsSinCurve)
			{
				EllipsePosition_Curve(t, width, height);
				return;
			}
			base.EllipsePosition(t, width, height);
		}

		private void EllipsePosition_Curve(float t, float width, float height)
		{
			t = t - 0.5f;
			float start = t * Mathf.PI;

			for (int i = 0; i < m_ListItems.Count; i++)
			{
				float offset = (float)i / (float)m_ListItems.Count;
				float rad = start + offset * twoPI;
				// Curve time advances 2 per turn, matching the scroll value. With 4 items and t =
				// 0.5, item 1 samples 0 + 0.25*2 = 0.5; values outside the curve's keys follow its
				// wrap mode.
				float curveTime = t  + offset * 2 ;
				float x = width * (m_IsCosCurve ? m_CosCurve.Evaluate(curveTime) : Mathf.Cos(rad));
				float y = height * (m_IsSinCurve ? m_SinCurve.Evaluate(curveTime) : Mathf.Sin(rad));
				UpdateListItem(i, x, y, width, height);
			}
		}
		protected override void UpdateListItem(int i, float x, float y, float width, float height)
		{
			base.UpdateListItem(i, x, y, width, height);
			Flotage(i, x, y);
		}


		private void Flotage(int i, float x ,float y)
		{
			if (string.IsNullOrEmpty( m_FlotageString) == false)
			{
				// Needs one cached child per item, which SaveListBall builds in item order.
				var ball_go = m_ListBalls[i];
				if (ball_go)
				{
					var ball_x = pos_ball.x;
					var ball_y = pos_ball.y;
					// Both axes sample their curves at the item's x. UP applies the offset only
					// when y > 0, DOWM only when y <= 0, and ALL applies it on both halves.
					switch (m_FlotageTypeX)
					{
						case FlotageType.ALL:
							ball_x += m_FlotageCurveX.Evaluate(x);
							break;
						case FlotageType.UP:
							if (y > 0)
								ball_x += m_FlotageCurveX.Evaluate(x);
							break;
						case FlotageType.DOWM:
							if (y <= 0)
								ball_x += m_FlotageCurveX.Evaluate(x);
							break;
						case FlotageType.NONE:
							break;
					}
					switch (m_FlotageTypeY)
					{
						case FlotageType.ALL:
							ball_y += m_FlotageCurveY.Evaluate(x);
							break;
						case FlotageType.UP:
							if (y > 0)
								ball_y += m_FlotageCurveY.Evaluate(x);
							break;
						case FlotageType.DOWM:
							if (y <= 0)
								ball_y += m_FlotageCurveY.Evaluate(x);
							break;
						case FlotageType.NONE:
							break;
					}                    
					ball_go.localPosition = new Vector3(ball_x, ball_y, pos_ball.z);
				}
			}

		}

        
    }
}
