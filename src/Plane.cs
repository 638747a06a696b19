using UnityEngine;

public class Plane : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Moves up at 3.5 units per second.
        transform.Translate(Vector3.up * 0.5f * 7 * Time.deltaTime);
    }
}
