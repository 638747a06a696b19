/*
 * Drives the fuel slider: each frame it drains at the static rate fuleless per second, and
 * reaching zero ends the run with a tank-empty message. A coroutine plays the attached beep every
 * second, and Update keeps it silent unless the bar is under 2. Playercar changes fuleless when
 * the mode switches and adds to the slider when fuel is picked up.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Fule : MonoBehaviour
{
    public Slider fulebar;
    public Animator anim;
    public Soundmanager sondmgr;
    /// <summary>
    /// Static so Playercar.race can change the drain from another object; at 0.24 per second a bar
    /// of 7 empties in about 29 seconds.
    /// </summary>
    public static float fuleless;
    public GameObject goverstutstextobj;
    public Text goverstutstext;
    AudioSource asrce;

    void Start()
    {
        asrce = GetComponent<AudioSource>();
        StartCoroutine(beep());

        fuleless = 0.13f;
        fulebar = this.gameObject.GetComponent<Slider>();

        goverstutstextobj = GameObject.Find("Canvas/Panel game/gameover panel/goverstatus");
        goverstutstext = goverstutstextobj.GetComponent<Text>();
    }

    public void incresefule()
    {
        // Refills to 7 and turns this script back on, since Update turns it off at game over.
        fulebar.value = 7f;
        asrce.volume = 0;
        this.enabled = true;        
    }

    // Update is called once per frame
    void Update()
    {
        if (fulebar.value > 0)
        {
            fulebar.value -= fuleless * Time.deltaTime;
        }
        
        else if (fulebar.value == 0)
        {
            Soundmanager.instance.gmover();
            goverstutstext.text = "FULE TANK\n EMPTY";
            UIManager.isover = true;
            this.enabled = false;
        }       

        if (fulebar.value<2)
        {
            anim.SetTrigger("scale");
            asrce.volume =  0.4f;
        }
        else
        {
            asrce.volume = 0;
        }
    }


    IEnumerator beep()
    {
        yield return new WaitForSeconds(1f);
        asrce.Play();

        StartCoroutine(beep());
    }

}
