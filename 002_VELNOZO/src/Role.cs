/*
 * Manages a ring of knife children that spins around the role and grows as knives are picked up. A
 * Knife-tagged trigger plays pickup particles, destroys the pickup, raises KnifeNum and updates
 * the floating KnifeText. It then either re-enables a disabled child knife or clones the first
 * child and respaces the ring. Touching an enemyKnife calls PlayerController.Hit. SetAddChildAngle
 * works the other way, playing a sound and the blow particles at a position and lowering the
 * count. Awake gathers scene references and creates the blow effect, and Start spawns the counter
 * text and points the camera follow at this transform.
 */
using UnityEngine;

public class Role : MonoBehaviour
{
    public GameObject KnifeNumGb;

    public int KnifeNum;

    private Vector3 colliderOffset;

    private ParticleSystem[] _pickupParticles;

    private PlayerController playerController;

    private Transform MainTf;

    private GameObject knifeGB;

    private KnifeText knifeText;

    public GameObject blowPrefab;
    private GameObject blowPrefabGB;
    private ParticleSystem[] _blowParticles;

    AudioSource audioSource;
    private void Awake()
    {
        audioSource = GameObject.Find("animat_zongmenzhaomu_03").GetComponent<AudioSource>();

        _pickupParticles = transform.parent.Find("ShiQu").GetComponentsInChildren<ParticleSystem>();

        playerController = transform.parent.GetComponent<PlayerController>();

        colliderOffset = GetComponent<CircleCollider2D>().offset;

        blowPrefabGB = Instantiate<GameObject>(blowPrefab);
        // The array has one slot per direct child of the blow instance, filled in child order.
        _blowParticles = new ParticleSystem[blowPrefabGB.transform.childCount];
        for (int i = 0; i < blowPrefabGB.transform.childCount; i++)
        {
            _blowParticles[i] = blowPrefabGB.transform.GetChild(i).GetComponent<ParticleSystem>();
        }
    }

    void Start()
    {
        MainTf = FindObjectOfType<GameManager>().transform.Find("main");
        FindObjectOfType<CameraFollow2D>().target = transform;
        knifeGB = Instantiate<GameObject>(KnifeNumGb, MainTf);
        knifeText = knifeGB.GetComponent<KnifeText>();
        knifeText.target = transform;
        knifeText.TakeDamage(KnifeNum);
    }

    public void InitRole()
    {
        // Resetting destroys the counter text and disables every child knife before moving the
        // role to the origin and hiding it. Start runs only once per object, so the text is not
        // recreated when the role is shown again.
        Destroy(knifeGB);
        for(int i = 0; i < transform.childCount; ++i)
        {
            transform.GetChild(i).GetComponent<Knife>().IsEnable = false;
        }

        transform.position = Vector2.zero;
        gameObject.SetActive(false);
    }

    private void LateUpdate()
    {
        // Turns the role about its own position at 150 degrees per second, so every child knife
        // orbits with it.
        transform.RotateAround(transform.position, Vector3.back, Time.deltaTime * 150f);
    }

    public void Show(ParticleSystem[] _particles)
    {
        foreach (var _particle in _particles)
        {
            _particle.Play();
        }
    }

    public void Hide(ParticleSystem[] _particles)
    {
        foreach (var _particle in _particles)
        {
            _particle.Stop();
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Knife")
        {
            Show(_pickupParticles);
            Destroy(collision.gameObject);

            GameObject _newRole = null;
            // The loop keeps overwriting its pick, so the last disabled child found, the one with
            // the highest index, is reused.
            for (int i = 0; i < transform.childCount; i++)
            {
                if (transform.GetChild(i).GetComponent<Knife>().IsEnable == false)
                {
                    _newRole = transform.GetChild(i).gameObject;
                }
            }

            KnifeNum++;
            knifeText.TakeDamage(KnifeNum);
            if (_newRole)
            {
                _newRole.GetComponent<Knife>().IsEnable = true;
            }
            else
            {
                // A new knife is cloned from child 0 only when no child is disabled. The clone
                // copies child 0's transform, which is why it is turned afterwards.
                Instantiate<GameObject>(transform.GetChild(0).gameObject, transform);
                SetSubChildAngle();
            }
        }

        if (collision.tag == "enemyKnife")
        {
            playerController = FindObjectOfType<PlayerController>();
            playerController.Hit();
        }
    }

    private void SetSubChildAngle()
    {
        int count = transform.childCount;
        for (int i = 0; i < count-1; i++)
        {
            // With count children after the clone, each older child i turns by (360/count −
            // 360/(count−1))·i to move from the old spacing to the new one. For example, going
            // from 4 to 5 knives, child 2 turns by −36° from 180° to 144°. The new last child
            // turns by 360/count·(count−1), which is 288° in that case, measured from child 0.
            transform.GetChild(i).RotateAround(transform.position + colliderOffset, Vector3.forward, (360f / count - 360f / (count - 1)) * i);
        }

        transform.GetChild(count - 1).RotateAround(transform.position + colliderOffset, Vector3.forward, 360.0f / count * (count - 1));
    }

    public void SetAddChildAngle(Vector2 position)
    {
        audioSource.Play();
        KnifeNum--;
        knifeText.TakeDamage(KnifeNum);
        blowPrefabGB.transform.position = position;
        Show(_blowParticles);
    }

    private void OnDestroy()
    {
        Destroy(blowPrefabGB);
    }
}
