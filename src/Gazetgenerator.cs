/*
 * Spawns pickups at this object's height: fuel cans, magnets and shields each run on their own
 * countdown, and columns of coins spawn only while coinstat is true. Each timer starts with a
 * longer first delay, then reloads from its own later range after each spawn.
 */
using UnityEngine;

public class Gazetgenerator : MonoBehaviour
{
    public Fule fule;
    public Fulecar fulecane;
    public sheld sheeld;
    public Magnet magnet;
    public GameObject coin;
    /// <summary>
    /// Set by Playercar.race: true in race mode, false otherwise.
    /// </summary>
    public static bool coinstat;

    float fuletime;
    float magnettime;
    float sheldtime;
    float timec;
    bool isfule;
    int rowcoins;

    // Start is called before the first frame update
    void Start()
    {
        isfule = false;
        sheldtime = Random.Range(35f, 60f);
        magnettime = Random.Range(25f, 45f);
        fuletime = Random.Range(22f, 35f);
        rowcoins = Random.Range(3, 6);
        timec = Random.Range(4.0f, 9f);

    }

    // Update is called once per frame
    void Update()
    {
        if (coinstat)
        {
            timec = timec - Time.deltaTime;
            if (timec < 0)
            {

                Vector3 position1 = new Vector3(Random.Range(-1.48f, 1.57f), transform.position.y, transform.position.z);

                // Range(3, 6) on ints gives 3 to 5; with 4 coins and this object at y 6, coins
                // land at y 7, 8, 9 and 10 in one column.
                for (int i = 0; i < rowcoins; i++)
                {
                    position1.y += 1;
                    Instantiate(coin, position1, transform.rotation);
                }

                rowcoins = Random.Range(3, 6);
                timec = Random.Range(4.8f, 6.6f);
            }
        }

        // One random x per frame is shared by all three pickups, so two timers that run out in the
        // same frame spawn in the same spot.
        Vector3 position = new Vector3(Random.Range(-1.48f, 1.57f), transform.position.y, transform.position.z);
        fuletime -= Time.deltaTime;
        if (fuletime < 0)
        {
            Instantiate(fulecane, position, transform.rotation);
            fuletime = Random.Range(11f, 18f);
        }


        magnettime -= Time.deltaTime;
        if (magnettime < 0)
        {
            Instantiate(magnet, position, transform.rotation);
            magnettime = Random.Range(68f, 110f);
        }


        sheldtime -= Time.deltaTime;
        if (sheldtime < 5f && sheldtime < 0)
        {
            Instantiate(sheeld, position, transform.rotation);
            sheldtime = Random.Range(69f, 120f);
        }
    }
}
