using UnityEngine;

public class Playercargenerator : MonoBehaviour
{
    public GameObject[] playercars;
    // Start is called before the first frame update
    void Start()
    {
        // The index comes from the saved "selectedcar"; it defaults to 0 if unset and must be
        // within the array.
        Instantiate(playercars[PlayerPrefs.GetInt("selectedcar")], transform.position, transform.rotation);
    }
}
