using UnityEngine;

public class PlaneGenerator : MonoBehaviour
{
    public GameObject planes;
    float delaytime;
    float[] possi;

    // Start is called before the first frame update
    void Start()
    {
        possi = new[] { -1.85f, 1.85f };
        // The first plane appears after 100 to 150 seconds, and later ones every 150 to 200.
        delaytime = Random.Range(100f, 150f);
    }

    // Update is called once per frame
    void Update()
    {
        delaytime -= Time.deltaTime;

        if (delaytime < 0)
        {

            // Spawns at one of the two road edges; z is 1 to set its depth.
            Vector3 position = new Vector3(possi[Random.Range(0, possi.Length)], transform.position.y, 1f);
            Instantiate(planes, position, planes.transform.rotation);
            
            delaytime = Random.Range(150f, 200f);
        }


    }
}
