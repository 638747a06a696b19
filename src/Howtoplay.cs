using UnityEngine;
using UnityEngine.SceneManagement;

public class Howtoplay : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // The Android back button maps to Escape and returns to scene 1.
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKey(KeyCode.Escape))
            {
                SceneManager.LoadScene(1);
                return;
            }
        }
    }

    public void loadmenu()
    {
        SceneManager.LoadScene(1);
    }
}
