using UnityEngine;
using UnityEngine.SceneManagement;

public class Menu : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void play()
    {
        // Scene indices depend on the build settings order: 2 is play, 5 is how to play.
        SceneManager.LoadScene(2);
    }

    public void howtoplay()
    {
        SceneManager.LoadScene(5);
    }
}
