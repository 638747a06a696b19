/*
 * Moves a police car that first drives down the road with the traffic. Once it enters a trigger
 * tagged police_active, it chases the player and copies the player's tilt steering. While it
 * chases, the highest y it may reach creeps up each frame, so it closes on the player over time. A
 * chasing car that hits an ecar destroys both for 6 coins, and removing this object tells
 * Policegenerator that the chase is over.
 */
using UnityEngine;

public class Policefollow : MonoBehaviour
{
    Vector3 offset;
    Vector3 rangez;
    public float rangmax;
    public GameObject explosion;

    public AudioClip explosionclip;
    public AudioSource source;

    public BoxCollider2D bcolider;
    /// <summary>
    /// Stays false until the police_active trigger; it picks which branch LateUpdate runs and
    /// whether hitting an ecar pays out.
    /// </summary>
    bool follownow;

    public Animator anim;


    Vector3 Position;

    public GameObject cooinimgbar; public Animator animcoinbar;

    public GameObject textgen; public TextGenerator txtgen;

    
    public GameObject sidee;
    public GameObject sidee1;
    public Animator side;
    public Animator side1;


    public GameObject pgentorobj;
    public Policegenerator pgentor;

    // Start is called before the first frame update
    void Start()
    {
        rangmax = -4.5f;
        rangez = new Vector3(0f, 0f, 0f);
        follownow = false;


        cooinimgbar = GameObject.Find("Canvas/Panel game/Image coin");
        animcoinbar = cooinimgbar.GetComponent<Animator>();

        textgen = GameObject.Find("Canvas/Panel game/Textgenerator");
        txtgen = textgen.GetComponent<TextGenerator>();


        sidee = GameObject.FindWithTag("side");
        side = sidee.GetComponent<Animator>();

        sidee1 = GameObject.FindWithTag("side1");
        side1 = sidee1.GetComponent<Animator>();

        pgentorobj = GameObject.Find("police car generator");
        pgentor = pgentorobj.GetComponent<Policegenerator>();
    }

    // Update is called once per frame
    void LateUpdate()
    {
        Position = transform.position;
        Position.x = Mathf.Clamp(Position.x, -1.25f, 1.35f);

        if (!follownow)
        {
            //follow cars by this 
            transform.Translate(Vector3.down * 0.9f * Ecar.speed * Time.deltaTime);
        }

        else if (follownow)
        {
            //police car Update is called as now  folow super car  
            follow();
            movez();
        }

    }

    public void follow()
    {
        offset = Playercar.position;
        // Target y is held between -6 and rangmax; rangmax starts at -4.5 and only grows, so it
        // caps how high the car can sit.
        offset.y = Mathf.Clamp(offset.y, -6, rangmax);

        // Covers 7 × deltaTime of the remaining gap each frame, about 12% at 60 fps.
        transform.position = Vector3.Lerp(transform.position, offset, Time.deltaTime * 7);

        // this basicly incresh range each timeflame update so die ;to player
        if (Road.speed < 0.6f)
        {
            // Normal mode sets Road.speed to 0.58, so there the cap rises 0.0072 per frame, about
            // 0.43 units per second at 60 fps; at a Road.speed of 0.6 or more it rises 0.0005 per
            // frame.
            rangmax += 0.0072f;
        }

        else
        {
            rangmax += 0.0005f;
        }

    }

    public void coliderenable()
    {
        Debug.Log("enable");
        bcolider.enabled = true;
    }

    public void coliderdesable()
    {
        Debug.Log("desable");
        bcolider.enabled = false;
    }

    void movez()
    {
        float acceleration = Input.acceleration.x;

        // Uses the same reset-then-rotate steering as Playercar, with a wider ±0.028 dead zone and
        // a fixed factor of 1100.
        float z = Mathf.Clamp(rangez.z, -18f, 18f);
        transform.rotation = Quaternion.Euler(0f, 0f, z);

        //car movement using phone tilt in left and right

        if (Input.acceleration.x < -0.028f)
        {
            acceleration *= -1;

            transform.Rotate(new Vector3(0f, 0f, transform.rotation.z + acceleration) * 1100 * Time.deltaTime);
        }

        else if (Input.acceleration.x > 0.028f)
        {
            transform.Rotate(new Vector3(0f, 0f, -1 * (transform.rotation.z + acceleration)) * 1100 * Time.deltaTime);
        }

    }


    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.tag == "ecar")
        {
            // Only a chasing car explodes along with the ecar; before the chase, only the ecar is
            // destroyed.
            if (follownow)
            {
                //colider destry 
                GameObject carblast = Instantiate(explosion, col.gameObject.transform.position, Quaternion.identity);
                Destroy(col.gameObject);

                GameObject policeblast = Instantiate(explosion, transform.position, Quaternion.identity);
                Destroy(gameObject);

                Handheld.Vibrate();

                Policegenerator.ispcar = false;
                Playercar.count += 6;

                txtgen.pluscoinpolice();

                Soundmanager.instance.explosionn();
                animcoinbar.SetTrigger("scale");
                //self destry
                Destroy(carblast, .35f);
                Destroy(policeblast, .35f);
                UIManager.pcar_ditro_sts++;

                side.SetTrigger("policeno");
                side1.SetTrigger("policeno");
            }
            else
            {
                Destroy(col.gameObject);
            }
        }

    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "police_active")
        {
            source.enabled = true;
            follownow = true;
            txtgen.police();
            // The box collider is turned off when the chase starts, and coliderenable is the
            // public way to turn it back on.
            coliderdesable();
            anim.SetTrigger("activepolice");
            side.SetTrigger("police");
            side1.SetTrigger("police");
        }
    }

    /// <summary>
    /// Runs whenever this car is removed, by crash or otherwise, so in each case the chase flag is
    /// cleared and the generator is re-enabled.
    /// </summary>
    void OnDestroy()
    {
        Policegenerator.ispcar = false;
        pgentor.enable();
    }
}
