/*
 * Runs the spinning ring of knives around the player. Each child is a KnifeFeel, and KnifeNum
 * drives a count label placed under the manager's "main" object. Touching a "Knife" pickup shows a
 * hidden knife again, or clones one and re-spaces the ring. Touching an enemy knife calls Hit on
 * the player. SetAddChildAngle lowers the count and plays the hit particles.
 */
using UnityEngine;
using UnityEngine.UI;
// 角色状态脚本


public class RoleFeel : MonoBehaviour
{
    public GameObject KnifeNumGb;
    public int KnifeNum;
    Vector3 colliderOffset;
    private ParticleSystem[] _pickupParticles;
    PlayerControllerFeel playerController;
  
    public Transform MainTf;
    GameObject knifeGB;
    KnifeTextFeel knifeText;

    public GameObject blowPrefab;
    ParticleSystem[] _blowParticles;

    void Awake()
    {
        // Pickup particles come from the sibling "ShiQu". Hit particles come from the child
        // particle systems of the object named DaJi(Clone), which must already exist here.
        _pickupParticles = transform.parent.Find("ShiQu").GetComponentsInChildren<ParticleSystem>();
        playerController = transform.parent.GetComponent<PlayerControllerFeel>();
        blowPrefab = GameObject.Find("DaJi(Clone)");
        colliderOffset = GetComponent<CircleCollider2D>().offset;


        _blowParticles = new ParticleSystem[blowPrefab.transform.childCount];
        for (int i = 0; i < blowPrefab.transform.childCount; i++)
        {

            _blowParticles[i] = blowPrefab.transform.GetChild(i).GetComponent<ParticleSystem>();
        }
    }

    void Start()
    {
        // Replaces any MainTf value assigned before Start.
        MainTf = FindObjectOfType<GameManagerFeel>().transform.Find("main");
        FindObjectOfType<CameraFollow2DFeel>().target = transform;
        //创建展示刀数量
        knifeGB = Instantiate(KnifeNumGb, MainTf);
        knifeText = knifeGB.GetComponent<KnifeTextFeel>();
        knifeText.target = transform;
        knifeText.TakeDamage(KnifeNum);
     
    }
    private void LateUpdate()
    {
        // Spins 150 degrees per second about its own position, carrying the knife children with
        // it.
        transform.RotateAround(transform.position, Vector3.back, Time.deltaTime * 150);
    }
    public void Show(ParticleSystem[] _particles)
    {

        foreach (var particle in _particles)
        {
            particle.Play();
        }

    }
    public void Hide(ParticleSystem[] _particles)
    {

        foreach (var particle in _particles)
        {
            particle.Stop();
        }


    }
    private void OnTriggerEnter2D(Collider2D collision)
    {

        //吃子触发
        if (collision.transform.tag == "Knife")
        {
            
            Show(_pickupParticles);
            Destroy(collision.gameObject);
            GameObject gameObj = null;
            // Every child must have a KnifeFeel. If several are hidden, the last one found is
            // reused.
            for (int i = 0; i < transform.childCount; i++)
            {


                if (!transform.GetChild(i).GetComponent<KnifeFeel>().IsEnable)
                {
                    gameObj = transform.GetChild(i).gameObject;

                }
            }



            // The count rises whether a knife is reused or cloned.
            KnifeNum++;
            knifeText.TakeDamage(KnifeNum);
            if (gameObj)
            {
                gameObj.GetComponent<KnifeFeel>().IsEnable = true;
                
            }
            else
            {
              
                // This branch runs only when no knife is hidden, so the clone copies a shown child
                // 0 at its place. SetSubChildAngle then spreads the ring.
                Instantiate(transform.GetChild(0).gameObject, transform);
                SetSubChildAngle();


            }

        }
            
        //撞到敌人发出的刀判定
        if (collision.transform.tag== "enemyKnife")
        {
            // Hit ignores repeats after the first one, because the player is marked dead.
            playerController = FindObjectOfType<PlayerControllerFeel>();
            playerController.Hit();
        }

    }
    //子物体角度设定
    void SetSubChildAngle()
    {
        // With n children, assuming the older n - 1 sit evenly spaced from child 0, each child i
        // moves by i × (360/n − 360/(n − 1)) and so lands at i × 360/n. For example, going from 3
        // to 4 knives, child 1 moves from 120 to 90 degrees and child 2 from 240 to 180.
        int childCount = transform.childCount;
        for (int i = 0; i < childCount - 1; i++)
        {

            transform.GetChild(i).RotateAround(transform.position + colliderOffset, Vector3.forward, (360f / childCount - 360f / (childCount - 1)) * i);

        }

        // The new last child starts on child 0's spot and is turned 360/n × (n − 1), which is 270
        // degrees when n is 4.
        transform.GetChild(childCount - 1).RotateAround(transform.position + colliderOffset, Vector3.forward, 360f / childCount * (childCount - 1));
    }

    //减少刀数量并播放打击特效
    public void SetAddChildAngle(Vector2 position)
    {
        
        // Lowers the count and plays the hit particles at the given point. The shared DaJi object
        // is moved there first.
        KnifeNum--;
        knifeText.TakeDamage(KnifeNum);
        blowPrefab.transform.position = position;
        
        Show(_blowParticles);


    }

    void OnDestroy()
    {
        // The label lives under MainTf, so it has to be destroyed here along with the role.
        Destroy(knifeGB);
    }

}
