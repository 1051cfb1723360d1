/*
 * Drives one knife in a ring around the player role or around an enemy, and decides which one from
 * its tag at Start. IsEnable shows or hides the sprite. A shown player knife that touches an enemy
 * knife spawns a bubble knife under the knife list, hides itself, lowers the role's count and
 * removes the enemy knife. A shown player knife that touches an enemy collider kills that enemy.
 */
using UnityEngine;

public class KnifeFeel : MonoBehaviour
{
    //弹出的刀
    public GameObject bubbleKnifeGb;

    public bool isEnable;
    /// <summary>
    /// Setting this property also toggles the sprite. Assigning the isEnable field directly does
    /// not.
    /// </summary>
    public bool IsEnable
    {
        get
        {
            return isEnable;
        }
        set
        {
            isEnable = value;
            SetEnable();
        }
    }

    Vector3 colliderOffset;
    RoleFeel role;
    EnemyFeel enemy;
    bool isRole = false;
    PlayerControllerFeel playerController;
    SpriteRenderer img;

    Transform knifeList;
    void Start()
    {
        
        // Any tag other than "enemyKnife" makes this a player knife with a RoleFeel parent.
        if (transform.tag != "enemyKnife")
        {
            isRole = true;
            role = transform.parent.GetComponent<RoleFeel>();
            colliderOffset = transform.parent.GetComponent<CircleCollider2D>().offset;
        }
        else
        {
            enemy = transform.parent.GetComponent<EnemyFeel>();
            colliderOffset = new Vector3(0f,0f,0f);
        }

        img = GetComponent<SpriteRenderer>();

        // Looks three levels up for the knife list that GameManagerFeel creates.
        knifeList = transform.parent.parent.parent.Find("knifeList(Clone)");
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

        if (isRole && isEnable)
        {
            //刀碰撞敌人的刀
            if (collision.transform.tag == "enemyKnife")
            {
                
                GameObject gb = Instantiate(bubbleKnifeGb, transform.position, Quaternion.identity, knifeList);
                // Points from the ring centre out through this knife.
                Vector2 direction = (Vector2)transform.position - (Vector2)gameObject.transform.parent.position;

                float angle = Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg;
                
                BubbleKnifeFeel bubble = gb.GetComponent<BubbleKnifeFeel>();
                bubble.isForce = true;

                // Subtracting 90 measures from the +y axis. A knife straight above its centre
                // gives 0, and one to the right gives -90.
                angle -= 90;
                if((Mathf.Atan2(transform.position.y,transform.position.x) * Mathf.Rad2Deg) <=180 && angle <= 0)
                {
                    if(angle>0)angle = -angle;
                }
                else
                if (angle <0) angle = -angle;
                bubble.angle = angle;
             
                // Hidden knives stay as children. RoleFeel's pickup shows a hidden knife again
                // before it clones a new one.
                IsEnable = false;
                role.SetAddChildAngle((Vector2)transform.position);
                // The EnemyFeel sits two levels above an enemy knife's collider.
                collision.transform.parent.parent.GetComponent<EnemyFeel>().UpdateKnife();
                Destroy(collision.gameObject);
            }
            //刀碰撞敌人角色
            if (collision.transform.tag == "enemy")
            {
                collision.transform.parent.GetComponent<EnemyFeel>().Die();
            }

        }

            

    }

   
}
