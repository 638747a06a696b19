using UnityEngine;

/// <summary>
/// Fuel can pickup that falls down the road and removes traffic cars it touches, so no car sits on
/// top of it.
/// </summary>
public class Fulecar : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(Vector3.down * 4.9f * Time.deltaTime);
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "ecar")
        {
            Destroy(col.gameObject);
        }
    }
}
