using UnityEngine;

/// <summary>
/// Magnet pickup that falls down the road and removes traffic cars it touches.
/// </summary>
public class Magnet : MonoBehaviour
{
    public SpriteRenderer render;
    // Start is called before the first frame update
    void Start()
    {
        render = GetComponent<SpriteRenderer>();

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
