/*
 * Shows a multi-segment health bar using two alternating bar objects. Odd segment numbers draw on
 * hpBar1 and even ones on hpBar2, while backBar shows the other bar's sprite underneath, except on
 * segment maxIndex. The public Animate overloads turn health values into a fill fraction. The
 * private float overload scales that fraction by hpLayerBar1.Max and drives the visible layer bar,
 * either animated or through AnimateDuation. Awake hides both bars and calls ReverseProcess on
 * both layers before any Animate call.
 */
using UnityEngine;
using VELNOZO;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// 两条进度条交叉进行动画
/// </summary>
public class VELNOZOMultiProgressbar : MonoBehaviour
{
	public GameObject hpBar1;

	public GameObject hpBar2;

	public GameObject backBar;

	public Image backBarImage;

	public VELNOZOProgressbarMultiLayer hpLayerBar1;

	public VELNOZOProgressbarMultiLayer hpLayerBar2;

	public Image hpBar1_image;

	public Image hpBar2_image;
	private float _oldValue;

	void Awake()
	{
		this.InitBarStatues ();
	}

	private void InitBarStatues()
	{
		hpBar1.SetActive (false);
		hpBar2.SetActive (false);
		this.hpLayerBar1.ReverseProcess ();
		this.hpLayerBar2.ReverseProcess ();
	}

	public void ReverseProcess()
	{
		this.hpLayerBar1.ReverseProcess ();
		this.hpLayerBar2.ReverseProcess ();
	}
	/// <summary>
	/// 设置当前条数和最大条数以及每一条的值
	/// </summary>
	/// <param name="curIndex">当前条数</param>
	/// <param name="maxIndex">最大条数</param>
	/// <param name="curHp">当前血量</param>
	/// <param name="maxHp">总血量</param>
	/// <param name="hpPerNum">总血量一个条</param>
	/// <param name="isAnimate">执行动画</param>
	public void Animate(int curIndex, int maxIndex, ulong curHp, ulong maxHp,ulong hpPerNum, bool isAnimate = true )
	{
		double rate = 0;
		//只有一条血直接处理
		if (maxIndex == 1) {
			//计算血量
			rate = (double)curHp / ((double)maxHp);
			this.Animate (curIndex, maxIndex, (float)rate,isAnimate);
			return;
		}

		//计算当前血量剩余百分比
		rate = curHp % hpPerNum;
		rate = rate / (double)hpPerNum;

		//如果血量满了或者当前血量刚好整除总血量每条的值则为满
		if (curHp == maxHp || rate == 0) {
			rate = 1;
		}

		//当血量等于0的时候，强制设置为0
		if (curHp == 0) {
			rate = 0;
		}

		//当前值小于旧值，说明是血量恢复了，需要重置下显示的进度条
		if (_oldValue > rate) {
			this.Animate (curIndex, maxIndex, (float)rate,false);
			return;
		}


		//设置最新的百分比值
		this.Animate(curIndex, maxIndex, (float)rate,isAnimate);
		_oldValue = (float)rate;
	}

	private void Animate(int curIndex, int maxIndex, float rate ,bool isAnimate = true)
	{
		//总条数大于当前条数则显示背景条
		this.backBar.SetActive(true);

		//最新值总条数等于当前条数并且设置n<=0,则需要根据当前条数重设下值
		if (curIndex == maxIndex && rate <= 0) {
			this.backBar.SetActive (true);
			this.hpLayerBar1.ReverseProcess ();
			this.hpLayerBar2.ReverseProcess ();
		}

		//如果总条数跟当前条数相等则隐藏背景条
		if (curIndex == maxIndex) {
			this.backBar.SetActive(false);
		}

		//最值不能为0因为一个血条不能没血
		int maxValue = (int)(rate * hpLayerBar1.Max);
		maxValue = maxValue == 0 ? -1 : maxValue;
		// On odd segments the hidden hpBar2 layer gets ReverseProcess and its sprite goes on the
		// back bar. On even segments the roles swap.
		if (curIndex % 2 == 1) {
			//如果当前条数是单数，单数的话显示1
			this.hpBar1.SetActive(true);
			this.hpBar2.SetActive(false);
			//重置层级
			this.hpLayerBar2.ReverseProcess();
			//重置背景图片
			this.backBarImage.sprite = this.hpBar2_image.sprite;
			if (!isAnimate) {
				this.hpLayerBar1.AnimateDuation(0, maxValue, 0);
			} else {
				this.hpLayerBar1.Animate(maxValue);
			}
		} else {
			//如果当前条数
			this.hpBar1.SetActive(false);
			this.hpBar2.SetActive(true);
			this.hpLayerBar1.ReverseProcess();
			//重设背景图片
			this.backBarImage.sprite = this.hpBar1_image.sprite;
			if (!isAnimate) {
				this.hpLayerBar2.AnimateDuation(0, maxValue, 0);
			} else {
				this.hpLayerBar2.Animate(maxValue);
			}
		}
	}

	/// <summary>
	/// 设置当前条数和最大条数以及每一条的值
	/// </summary>
	/// <param name="curIndex">当前条数</param>
	/// <param name="maxIndex">最大条数</param>
	/// <param name="curHp">当前血量</param>
	/// <param name="maxHp">总血量</param>
	/// <param name="isAnimate">执行动画</param>
	public void Animate(int curIndex, int maxIndex, long curHp, long maxHp, bool isAnimate = true )
	{
		//总条数大于当前条数则显示背景条
		this.backBar.SetActive(true);

		//最新值总条数等于当前条数并且设置n<=0,则需要根据当前条数重设下值
		if (curIndex == maxIndex && curHp <= 0) {
			this.backBar.SetActive (true);
			this.hpLayerBar1.ReverseProcess ();
			this.hpLayerBar2.ReverseProcess ();
		}

		//如果总条数跟当前条数相等则隐藏背景条
		if (curIndex == maxIndex) {
			this.backBar.SetActive(false);
		}

		//最值不能为0因为一个血条不能没血
        int maxValue = (int)((float)(curHp * 1d / (double)maxHp) * hpLayerBar1.Max);
		maxValue = maxValue == 0 ? -1 : maxValue;
		if (curIndex % 2 == 1) {
			//如果当前条数是单数，单数的话显示1
			this.hpBar1.SetActive(true);
			this.hpBar2.SetActive(false);
			//重置层级
			this.hpLayerBar2.ReverseProcess();
			//重置背景图片
			this.backBarImage.sprite = this.hpBar2_image.sprite;
			if (!isAnimate) {
				this.hpLayerBar1.AnimateDuation(0, maxValue, 0);
			} else {
				this.hpLayerBar1.Animate(maxValue);
			}
		} else {
			//如果当前条数
			this.hpBar1.SetActive(false);
			this.hpBar2.SetActive(true);
			this.hpLayerBar1.ReverseProcess();
			//重设背景图片
			this.backBarImage.sprite = this.hpBar1_image.sprite;
			if (!isAnimate) {
				this.hpLayerBar2.AnimateDuation(0, maxValue, 0);
			} else {
				this.hpLayerBar2.Animate(maxValue);
			}
		}
	}
}
