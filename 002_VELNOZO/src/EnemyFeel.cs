/*
 * Drives an enemy that paces left and right until a Player enters its trigger, then walks toward
 * that player while a ring of knives under its first child spins. A label created under the game
 * manager's main object shows the knife count and is destroyed along with the enemy. Die plays the
 * dead animation, reports a win once and then removes the enemy.
 */
using System.Collections;
using Spine.Unity;
using UnityEngine;

public class EnemyFeel : MonoBehaviour
{
	private Transform role;

	public GameObject knifeNumGb;

	private float length;

	private GameObject knife;

	private Vector3 colliderOffset;

	private Transform knifeListTf;

	private int knifeNum;

	private GameManagerFeel gameManager;

	private Transform MainTf;

	private GameObject knifeGB;

	private KnifeTextFeel knifeText;

	private float moveSpeed = 1f;

	private int direction = 1;

	private bool state = true;

	private SkeletonAnimation bodySk;

	private float fool = 1f;

	private void Awake()
	{
		colliderOffset = GetComponent<CircleCollider2D>().offset;
		gameManager = Object.FindObjectOfType<GameManagerFeel>();
		MainTf = gameManager.transform.Find("main");
		// The label is spawned outside the enemy's hierarchy and told to follow this transform, so
		// it has to be destroyed separately.
		knifeGB = Object.Instantiate(knifeNumGb, MainTf);
		knifeText = knifeGB.GetComponent<KnifeTextFeel>();
		knifeText.target = base.transform;
		knifeListTf = base.transform.Find("List");
		bodySk = base.transform.GetChild(1).GetComponent<SkeletonAnimation>();
	}

	public void CreateKnife(int num)
	{
		knifeNum = num;
		knife = base.transform.GetChild(0).GetChild(0).gameObject;
		// The loop starts at 1 because the first child is the template: with one knife present,
		// num 4 adds three copies.
		for (int i = 1; i < num; i++)
		{
			Object.Instantiate(knife, base.transform.GetChild(0));
		}
		for (int j = 0; j < base.transform.GetChild(0).childCount; j++)
		{
			// Each knife is turned about the ring center by 360/count times its index, so four
			// knives sit at 0, 90, 180 and 270 degrees.
			base.transform.GetChild(0).GetChild(j).RotateAround(base.transform.GetChild(0).position, Vector3.forward, 360f / (float)base.transform.GetChild(0).childCount * (float)j);
		}
		knifeText.TakeDamage(knifeNum);
	}

	private void FixedUpdate()
	{
		if (state)
		{
			base.transform.Translate(Vector2.left * Time.deltaTime * (float)direction * moveSpeed);
			// length grows by 20 per second, so the direction flips about once a second, and the
			// skeleton is mirrored to match.
			length += Time.deltaTime * 20f;
			if (length > 20f)
			{
				length = 0f;
				direction *= -1;
				bodySk.skeleton.ScaleX = direction;
			}
		}
		else if ((bool)base.transform && (bool)role)
		{
			base.transform.position = Vector2.MoveTowards(base.transform.position, role.position, Time.deltaTime * moveSpeed);
			if (role.position.x > base.transform.position.x)
			{
				bodySk.skeleton.ScaleX = -1f;
			}
			else
			{
				bodySk.skeleton.ScaleX = 1f;
			}
		}
		base.transform.GetChild(0).RotateAround(base.transform.GetChild(0).position, Vector3.back, Time.deltaTime * 150f);
	}

	public void UpdateKnife()
	{
		knifeNum = knifeListTf.childCount - 1;
		knifeText.TakeDamage(knifeNum);
	}

	private void OnTriggerEnter2D(Collider2D collision)
	{
		if (collision.tag == "Player")
		{
			state = false;
			role = collision.transform;
		}
	}

	public void Die()
	{
		bodySk.GetComponent<CircleCollider2D>().enabled = false;
		// Zero direction and speed freeze both the patrol and the chase while the death animation
		// plays.
		direction = 0;
		moveSpeed = 0f;
		StartCoroutine(PlayAnimationAndWait());
	}

	private IEnumerator PlayAnimationAndWait()
	{
		float animationDuration = GetAnimationDuration("dead");
		bodySk.AnimationState.SetAnimation(0, "dead", loop: false);
		yield return new WaitForSeconds(animationDuration);
		Object.Destroy(knifeGB);
		if (gameManager != null)
		{
			gameManager.GameOver(isWin: true);
			gameManager = null;
		}
		Object.Destroy(base.gameObject);
	}

	private void OnDestroy()
	{
		Object.Destroy(knifeGB);
	}

	private float GetAnimationDuration(string animName)
	{
		Spine.Animation animation = bodySk.SkeletonDataAsset.GetSkeletonData(quiet: false).FindAnimation(animName);
		if (animation != null)
		{
			return animation.Duration;
		}
		return 0f;
	}
}
