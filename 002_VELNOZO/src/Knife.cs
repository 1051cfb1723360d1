/*
 * Controls one knife around a player or an enemy. Start tells them apart by the "enemyKnife" tag
 * and caches the owning Role or Enemy from the parent. Only enabled player knives react to
 * triggers. Hitting an enemy knife spawns a BubbleKnife, disables this knife and removes the
 * enemy's knife. Touching an enemy body kills it.
 */
using UnityEngine;

public class Knife : MonoBehaviour
{
    public GameObject bubbleKnifeGb;
    Vector3 colliderOffset;
    Role role;
    Enemy enemy;
    bool isRole;
    PlayerController playerController;
    SpriteRenderer img;
    public bool isEnable;
    GameManager gameManager;
    /// <summary>
    /// Setting IsEnable also shows or hides the sprite; writing the isEnable field directly does
    /// not.
    /// </summary>
    public bool IsEnable
    {
        get { return isEnable; }
        set
        {   //在set方法中编写逻辑
            isEnable = value;
            SetEnable();    //当isEnable值被设置时调用方法
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        gameManager = FindObjectOfType<GameManager>();
        if (transform.tag != "enemyKnife")
        {
            isRole = true;
            role = transform.parent.GetComponent<Role>();
            colliderOffset = transform.parent.GetComponent<CircleCollider2D>().offset;
        }
        else
        {
            enemy = transform.parent.GetComponent<Enemy>();
            colliderOffset = new Vector3(0, 0, 0);
        }
        img = GetComponent<SpriteRenderer>();
    }

    void SetEnable()
    {
        img.enabled = IsEnable;
    }

    private void FixedUpdate()
    {
        
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (isRole)              //只让玩家碰撞爆发
        {
            if (isEnable == true)             // 已经碰撞过的剑就不再起作用
            {
                if (collision.tag == "enemyKnife")
                {
                    // The bubble knife goes under GameManager.knifeListRoot, so InitGame destroys
                    // it with the rest of the battle.
                    GameObject bubbleInstantiate = Instantiate(bubbleKnifeGb, transform.position, Quaternion.identity, gameManager.knifeListRoot);
                    
                    Vector2 vec = (Vector2)transform.position - (Vector2)transform.parent.position;
                    // This is the knife's angle around its owner, in degrees from the +x axis,
                    // later shifted by -90. A knife straight above its owner gives vec (0, 1),
                    // then 90, then 0.
                    float angle = Mathf.Atan2(vec.y, vec.x) * Mathf.Rad2Deg;

                    BubbleKnife bubbleScript = bubbleInstantiate.GetComponent<BubbleKnife>();
                    bubbleScript.isForce = true;

                    angle -= 90;
                    //8个方向的角度为多少计算方法：arctan(y/x)*180/PI，其中 x 和 y 表示正在判断的转向角度在平面直角坐标系中的坐标。
                    if (Mathf.Atan2(transform.position.y, transform.position.x) * Mathf.Rad2Deg <= 180)
                    {
                        //正值
                        if (angle <= 0)
                        {
                            if (angle > 0)
                            {
                                angle = -angle;
                            }
                        }
                    }
                    else
                    {
                        if (angle < 0)               //负值
                        {
                            angle = -angle;
                        }
                    }

                    bubbleScript.angle = angle;

                    IsEnable = false;                 //让角色飞剑失活
                    // The knife is disabled before Role is notified, so the same knife cannot
                    // trigger again.
                    role.SetAddChildAngle(transform.position);

                    // The enemy knife sits two levels below its Enemy. UpdateKnife runs while that
                    // knife still exists, because Destroy only takes effect at the end of the
                    // frame.
                    collision.transform.parent.parent.GetComponent<Enemy>().UpdateKnife();
                    Destroy(collision.gameObject);
                }
                if (collision.tag == "enemy")
                {           
                    collision.transform.parent.GetComponent<Enemy>().Die();
                }
            }
        }
    }
}
