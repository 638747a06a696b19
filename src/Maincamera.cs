using UnityEngine;

public class Maincamera : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Keeps the screen awake, since tilt play involves no touch input.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
