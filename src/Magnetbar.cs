/*
 * Counts the magnet slider down by one per second while Coin.ismagnet is set, then hides the bar
 * and clears the flag once the value reads zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class Magnetbar : MonoBehaviour
{
    public Slider magnetbar;

    void Start()
    {
        magnetbar = this.gameObject.GetComponent<Slider>();

    }

    void Update()
    {
        string valuetext = magnetbar.value.ToString();


        if (Coin.ismagnet)
        {
            magnetbar.gameObject.SetActive(true);
            magnetbar.value -= Time.deltaTime;
        }

        if (valuetext == "0")
        {
            Debug.Log("mag 0");
            magnetbar.gameObject.SetActive(false);
            Coin.ismagnet = false;

        }
    }
}
