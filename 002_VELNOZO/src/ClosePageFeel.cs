/*
 * Finds the reward slots and close button under its own hierarchy at start. Each time the page is
 * enabled, it waits one second, asks GameManagerFeel to run its Circulation step and then hides
 * itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class ClosePageFeel : MonoBehaviour
{
	private Button closeBtn;

	private string levelid;

	[Header("紫色")]
	public Sprite boxImg1;

	[Header("青蓝色")]
	public Sprite boxImg2;

	[Header("橙色")]
	public Sprite boxImg3;

	[Header("二阶物资箱")]
	public Sprite awardImg1;

	[Header("加速仙符")]
	public Sprite awardImg2;

	[Header("招募令")]
	public Sprite awardImg3;

	[Header("灵玉")]
	public Sprite awardImg4;

	[Header("灵石")]
	public Sprite awardImg5;

	private Image awardItembox1;

	private Image awardItemImg1;

	private Text awardItemText1;

	private Image awardItmeShade1;

	private Image awardItembox2;

	private Image awardItemImg2;

	private Text awardItemText2;

	private Image awardItmeShade2;

	private GameObject jiangliGB;

	private GameManagerFeel gameManager;

	private string gameid = "6";

	private string pkgid = "";

	private string UID = "";

	private string roleid = "1232131";

	private string sid = "";

	private void Start()
	{
		gameManager = UnityEngine.Object.FindObjectOfType<GameManagerFeel>();
		// These lookups use fixed child paths, so renaming or moving these children makes Find
		// return null and the call that follows throw.
		jiangliGB = base.transform.Find("win/jiangli").gameObject;
		awardItembox1 = base.transform.Find("win/jiangli/item").GetComponent<Image>();
		awardItemImg1 = base.transform.Find("win/jiangli/item/img").GetComponent<Image>();
		awardItemText1 = base.transform.Find("win/jiangli/item/num").GetComponent<Text>();
		awardItmeShade1 = base.transform.Find("win/jiangli/item/shade").GetComponent<Image>();
		awardItemImg2 = base.transform.Find("win/jiangli/item1/img").GetComponent<Image>();
		awardItembox2 = base.transform.Find("win/jiangli/item1").GetComponent<Image>();
		awardItemText2 = base.transform.Find("win/jiangli/item1/num").GetComponent<Text>();
		awardItmeShade2 = base.transform.Find("win/jiangli/item1/shade").GetComponent<Image>();
		closeBtn = base.transform.Find("closeBtn").GetComponent<Button>();
	}

	private void OnEnable()
	{
		// The one-second delay also lets Start, which runs after the first OnEnable, assign
		// gameManager before Circulation uses it.
		Invoke("Circulation", 1f);
	}

	private void Circulation()
	{
		// Hiding the page after the call means the next SetActive(true) runs OnEnable again and
		// schedules another run.
		gameManager.Circulation();
		base.gameObject.SetActive(value: false);
	}
}
