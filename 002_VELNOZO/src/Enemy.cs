/*
 * Patrols left and right until a Player enters its trigger, then chases that player for good,
 * while a ring of knives under its first child spins around it. Awake finds the GameManager and
 * spawns a KnifeText label under its main child, targeted at this enemy. CreateKnife and
 * UpdateKnife keep the label's number in step with the knives. Die stops movement and plays the
 * dead animation, then removes the label, reports GameOver(true) and destroys the enemy.
 */
using UnityEngine;
using System.Collections;
using Spine.Unity;


public class Enemy : MonoBehaviour
{
    public GameObject knifeNumGb;
    private Transform role;
    private float length;
    private GameObject knife;
    private Vector3 colliderOffset;
    private Transform knifeListTf;
    private int knifeNum;
    private GameManager gameManager;
    private Transform MainTf;
    private GameObject knifeGB;
    private KnifeText knifeText;
    private int direction = 1;
    private float moveSpeed = 1;
    private bool state = true;
    private float fool = 1;
    private SkeletonAnimation bodySk;

    void Awake()
    {
        colliderOffset = GetComponent<CircleCollider2D>().offset;
        gameManager=Object.FindObjectOfType<GameManager>();
        MainTf=gameManager.transform.Find("main");
        knifeGB = Object.Instantiate(knifeNumGb, MainTf);
        knifeText=knifeGB.GetComponent<KnifeText>();
        knifeText.target=transform;
        knifeListTf=transform.Find("List");
        // Expects the SkeletonAnimation on child index 1, with the knife ring at child index 0.
        bodySk=transform.GetChild(1).GetComponent<SkeletonAnimation>();

    }
    public void CreateKnife(int num)
    {


        knifeNum = num;
        // The first existing knife is the template: cloning num-1 copies gives num knives, and num
        // of 1 or less leaves only the original.
        knife = transform.GetChild(0).GetChild(0).gameObject;
        for (int i = 1; i < num; i++)
        {
            Object.Instantiate(knife, transform.GetChild(0));
        }

        for (int i = 0; i < transform.GetChild(0).childCount; i++)
        {
            // Spreads knives evenly around the ring centre, e.g. with 4 children they turn by 0,
            // 90, 180 and 270 degrees.
            transform.GetChild(0).GetChild(i).RotateAround(transform.GetChild(0).position, Vector3.forward, 360f / transform.GetChild(0).childCount * i);

        }
        knifeText.TakeDamage(knifeNum);
    }

    void FixedUpdate()
    {
        if (state)
        {
            transform.Translate(Vector2.left*Time.deltaTime*direction*moveSpeed);

            // Length grows 20 per second, so the patrol turns around about once a second;
            // direction 1 moves left with ScaleX 1, and -1 moves right.
            length += Time.deltaTime * 20;
            if (length > 20)
            {
                length = 0;
                direction = -direction;
                bodySk.skeleton.ScaleX=direction;
            }
        }
        else
        {
            transform.position = Vector2.MoveTowards(transform.position, role.position, Time.deltaTime * moveSpeed);
            if (role.position.x > transform.position.x)
            {
                bodySk.skeleton.ScaleX=-1;
            }
            else
            {
                bodySk.skeleton.ScaleX=1;
            }
        }
        // Spins the whole ring clockwise at 150 degrees per second in both patrol and chase.
        transform.GetChild(0).RotateAround(transform.GetChild(0).position, Vector3.back, Time.deltaTime * 150);
    }
    public void UpdateKnife()
    {
        knifeNum = knifeListTf.childCount - 1;
        knifeText.TakeDamage(knifeNum);
    }
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            // Nothing sets state back to true, so once chasing starts the enemy never returns to
            // patrolling.
            state = false;
            role = collision.transform;
        }
    }


    public void Die()
    {
        bodySk.GetComponent<CircleCollider2D>().enabled=false;
        direction=0;
        moveSpeed=0;
        StartCoroutine(PlayAnimationAndWait());
      
    }

    IEnumerator PlayAnimationAndWait()
    {
        // Duration is 0 when the animation is not found, so the cleanup then runs without waiting
        // for it.
        float animDuration = GetAnimationDuration("dead");

        bodySk.AnimationState.SetAnimation(0, "dead", false); 
        yield return new WaitForSeconds(animDuration);
        Object.Destroy(knifeGB);
        if (gameManager != null)
        {
            gameManager.GameOver(true);
            gameManager = null; //  断开长期引用
        }
        Object.Destroy(gameObject);

    }

    float GetAnimationDuration(string animName)
    {
        Spine.Animation anim = bodySk.SkeletonDataAsset.GetSkeletonData(false).FindAnimation(animName);
        if (anim != null)
        {
            return anim.Duration;
        }
        return 0f;
    }

}
