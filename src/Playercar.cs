/*
 * Controls the player's car: FixedUpdate keeps it inside the road, turns phone tilt into sideways
 * speed and a tilt angle, and adds to the score at a set interval. Hitting traffic ends the run
 * unless Sheldbar.issheld is set; with the shield up, the other car is destroyed and pays out
 * coins. Trigger pickups add coins, fuel, magnet time or shield time. race, registered on
 * Road.speedofecar, switches speeds and spawn timing between race and normal mode. Start caches
 * the UI and generator components by scene path and tag, and the other methods use those cached
 * references.
 */
using UnityEngine;
using UnityEngine.UI;




public class Playercar : MonoBehaviour
{
    public Soundmanager soundmang;

    public GameObject explosion;  

    public GameObject shldslider; public Sheldbar sbar;

    public GameObject fulebar; public Fule fule;

    public GameObject magslider; public Magnetbar mbar;


    public float carspeed;
    Rigidbody2D rb;

    public KeyCode l;
    public KeyCode r;
    Vector3 rangez;

    /// <summary>
    /// A coin total shared across scripts: Policefollow adds 6 for each police car it destroys. The
    /// total is loaded from the PlayerPrefs key coins and written back on each score tick.
    /// </summary>
    public static int count;
    GameObject textgobj;
    public Text scors;

    public static int scrcount;
    float conttim;

    /// <summary>
    /// The clamped position is written each physics step, and Policefollow reads it as the target
    /// to chase.
    /// </summary>
    public static Vector3 position;


    public Coin coin;


    public GameObject cargenobj; public Cargenerator cargentor;

    public GameObject pcargenobj; public Policegenerator pcargentor;

    // for speed controle 
    float scoreinterval;
    public float rdspd;
    public float ecspd;
    public float cnspd;

    public float mintim;
    public float mxtim;

    public AudioSource pich;



    public GameObject cooinimgbar; public Animator animcoinbar;

    public GameObject textgen; public TextGenerator txtgen;

    public GameObject sidee;
    public GameObject sidee1;
    public Animator side;
    public Animator side1;

    public GameObject goverstutstextobj;
    public Text goverstutstext;

    private void Awake()
    {

    }

    // Start is called before the first frame update
    void Start()
    {
        pich = gameObject.GetComponent<AudioSource>();

        scoreinterval = 1;
        conttim = scoreinterval;
        scrcount = 0;
        // Subscribes race to Road.speedofecar, so Road decides when the mode switches.
        Road.speedofecar += race;

        cargenobj = GameObject.Find("carGenerator");
        cargentor = cargenobj.GetComponent<Cargenerator>();

        pcargenobj = GameObject.Find("police car generator");
        pcargentor = pcargenobj.GetComponent<Policegenerator>();


        magslider = GameObject.Find("Canvas/Panel game/magnet bar");
        mbar = magslider.GetComponent<Magnetbar>();

        shldslider = GameObject.Find("Canvas/Panel game/sheldbar");
        sbar = shldslider.GetComponent<Sheldbar>();

        fulebar = GameObject.Find("Canvas/Panel game/Fule");
        fule = fulebar.GetComponent<Fule>();




        cooinimgbar = GameObject.Find("Canvas/Panel game/Image coin");
        animcoinbar = cooinimgbar.GetComponent<Animator>();

        textgobj = GameObject.Find("Canvas/Panel game/scoreflag/scors");
        scors = textgobj.GetComponent<Text>();

        count = PlayerPrefs.GetInt("coins");

        rb = GetComponent<Rigidbody2D>();
        rangez = new Vector3(0f, 0f, 0f);

        textgen = GameObject.Find("Canvas/Panel game/Textgenerator");
        txtgen = textgen.GetComponent<TextGenerator>();

        sidee = GameObject.FindWithTag("side");
        side = sidee.GetComponent<Animator>();

        sidee1 = GameObject.FindWithTag("side1");
        side1 = sidee1.GetComponent<Animator>();

        goverstutstextobj = GameObject.Find("Canvas/Panel game/gameover panel/goverstatus");
        goverstutstext = goverstutstextobj.GetComponent<Text>();


    }

    void FixedUpdate()
    {

        position = transform.position;
        // Keeps x within -1.25 to 1.35, so a car at x 1.6 is put back at 1.35 before anything else
        // moves it.
        position.x = Mathf.Clamp(position.x, -1.25f, 1.35f);


        transform.position = position;

        //getting values for controle car movement
        float acceleration = Input.acceleration.x;

        //for score

        conttim -= Time.deltaTime;
        // Adds a point every scoreinterval seconds, 0.5 s in race mode and 1 s otherwise, and
        // saves coins at the same rate.
        if (conttim < 0)
        {
            scrcount++;
            scors.text = scrcount.ToString();
            PlayerPrefs.SetInt("coins", count);

            conttim = scoreinterval;
        }
        

        // rangez stays zero, so this sets the car upright every step before the tilt rotation
        // below is applied again; the angle follows the current tilt instead of building up.
        float z = Mathf.Clamp(rangez.z, -18f, 18f);
        transform.rotation = Quaternion.Euler(0f, 0f, z);

        //car movement using phone tilt in left and right
        rb.velocity = new Vector2(Input.acceleration.x * carspeed * Time.deltaTime, 0);


        // Tilt within ±0.018 leaves the car straight. Beyond that, the turn is tilt times
        // (carspeed + 800) times the step. With carspeed 200, tilt -0.5 and a 0.02 s step, the
        // sign flip gives 0.5 × 1000 × 0.02 = 10 degrees to the left.
        if (Input.acceleration.x < -0.018f)
        {
            acceleration *= -1;

            transform.Rotate(new Vector3(0f, 0f, transform.rotation.z + acceleration) * (carspeed + 800) * Time.deltaTime);
        }

        else if (Input.acceleration.x > 0.018f)
        {
            transform.Rotate(new Vector3(0f, 0f, -1 * (transform.rotation.z + acceleration)) * (carspeed + 800) * Time.deltaTime);
        }
        else
        {
           // do nothing 
        }
    }


    /// <summary>
    /// An i of 1 enters race mode with the speeds set in the Inspector and halves the score
    /// interval; any other value restores fixed normal values. Pitch rises by 0.9 on entry and
    /// drops by 0.9 on exit, so it returns to its start only when the calls alternate.
    /// </summary>
    public void race(int i)
    {
        if (i == 1)
        {
            if (pich != null)
            {
                pich.pitch += 0.9f;
                Debug.Log("not null");
            }
            else
            {
                Debug.Log("is null");
            }
            Road.speed = rdspd;
            Fule.fuleless = 0.25f;
            Ecar.speed = ecspd;
            Coin.speed = cnspd;
            cargentor.mintime = mintim;
            cargentor.maxtime = mxtim;
            Gazetgenerator.coinstat = true;  // for controle coin in public road generate

            scoreinterval = 0.5f;
        }
        else
        {
            if (pich != null)
            {
                pich.pitch -= 0.9f;
            }
            Road.speed = 0.58f;
            Fule.fuleless = 0.24f;
            Ecar.speed = 2.4f;
            Coin.speed = 2.6f;
            cargentor.mintime = 1.8f;
            cargentor.maxtime = 2.1f;
            Gazetgenerator.coinstat = false;

            scoreinterval = 1f;
        }
    }



    /// <summary>
    /// The traffic tags ecar, police, ambulance and bike all count as hits; other tags are ignored
    /// here.
    /// </summary>
    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.tag == "ecar" || col.gameObject.tag == "police" || col.gameObject.tag == "ambulance" || col.gameObject.tag == "bike")
        {
            // Without a shield the hit ends the run: UIManager.isover is set and the status text
            // names the cause from the car's tag. Destroy waits until the end of the frame, so the
            // tag checks below still read the destroyed object.
            if (!Sheldbar.issheld)
            {
                Debug.Log("over g");
                Destroy(col.gameObject);

                cargentor.enabled = true;
                pcargentor.enabled = true;

                Soundmanager.instance.gmover();
               
                UIManager.isover = true;

                side.SetTrigger("policeno");
                side1.SetTrigger("policeno");

                if (col.gameObject.tag == "ecar" || col.gameObject.tag == "bike")
                {
                    goverstutstext.text = "CRASHED";
                }
                else if (col.gameObject.tag == "police")
                {
                    goverstutstext.text = "YOU ARE\n ARRESTED";            
                    // Clears the same flag that Policefollow clears when its car is removed.
                    Policegenerator.ispcar = false;
                }
                else if (col.gameObject.tag == "ambulance")
                {
                    goverstutstext.text = "ALWAYS GIVE WAY\n TO AMBULANCE";
                }
            }


            else if (Sheldbar.issheld)
            {
                GameObject blast = Instantiate(explosion, col.gameObject.transform.position, Quaternion.identity);
                Destroy(col.gameObject);
                transform.localRotation = Quaternion.Euler(0f, 0f, 0f);  // for colider to work angal playar car revel restet

                if(col.gameObject.tag == "police")
                {
                    Policegenerator.ispcar = false;
                    side.SetTrigger("policeno");
                    side1.SetTrigger("policeno");
                }

                cargentor.enabled = true;
                pcargentor.enabled = true;
              
                Handheld.Vibrate();
                
                animcoinbar.SetTrigger("scale");

                Soundmanager.instance.explosionn();
                Destroy(blast, .35f);
                // A shielded hit pays 3 coins, half of the 6 that Policefollow pays for a chasing
                // police car.
                count += 3;

                txtgen.pluscoinecar();

                UIManager.ecar_distro_sts++;
            }
        }

    }





    void OnTriggerEnter2D(Collider2D col)
    {

        if (col.gameObject.tag == "coin")
        {
            Soundmanager.instance.coinpic();
            Destroy(col.gameObject);
            count++;

        }

        else if (col.gameObject.tag == "fulecane")
        {
            Soundmanager.instance.fulepic();
            Destroy(col.gameObject);
            // Adds 4 to 6.8 to the fuel slider, which keeps the result within its own range.
            fule.fulebar.value += Random.Range(4f, 6.8f);

        }

        else if (col.gameObject.tag == "magnet")
        {
            txtgen.magnet();
            Soundmanager.instance.magnetpic();
            Destroy(col.gameObject);
            // start makanatic mode
            Coin.ismagnet = true;
            mbar.magnetbar.gameObject.SetActive(true);
            // Magnetbar drains this by one per second, so the magnet lasts about 35 seconds.
            mbar.magnetbar.value = 35;
        }

        else if (col.gameObject.tag == "sheld")
        {
            txtgen.sheld();
            Soundmanager.instance.shledpic();
            Destroy(col.gameObject);
            Debug.Log(sbar);
            sbar.sheldbar.gameObject.SetActive(true);
            // Shield time is set to 25, and Sheldbar.issheld decides which branch
            // OnCollisionEnter2D takes.
            sbar.sheldbar.value = 25;
            Sheldbar.issheld = true;            
        }

    }
}
