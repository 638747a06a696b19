/*
 * Tracks Play Games sign-in with two flags: authorising is true from the Authenticate call until
 * AuthnticateCallbak runs, and authorised holds the result. The leaderboard and achievements
 * buttons open the platform UI only when signed in; otherwise they show a toast that erase hides
 * after two seconds.
 */
using UnityEngine;
using GooglePlayGames;
using UnityEngine.UI;

public class Login : MonoBehaviour
{
    bool authorised = false;
    bool authorising = false;
    public Image toast;

    public Text status;

    void Start()
    {
        // A user who is already signed in skips the Authenticate request, so authorising is false
        // from the start.
        if (PlayGamesPlatform.Instance.localUser.authenticated)
        {
            authorising = false;
            authorised = true;
        }

        else
        {
            PlayGamesPlatform.Instance.Authenticate(AuthnticateCallbak, false);
            authorising = true;
        }
    }

    /// <summary>
    /// Writes the result to status but does not turn the toast on.
    /// </summary>
    public void AuthnticateCallbak(bool authneticated)
    {
        if (authneticated)
        {
            Debug.Log("authonticate");
            status.text = "authenticated";
            authorised = true;
        }

        else
        {
            Debug.Log("not authonticate");
            status.text = "not authenticated";
            authorised = false;
        }

        authorising = false;
    }

    public void lederboard()
    {
        if (!authorising)
        {
            if (authorised)
            {
                Social.ShowLeaderboardUI();
            }

            else
            {

                toast.gameObject.SetActive(true);
                status.text = "you are not lgin";
                // Invoke finds erase by name, so renaming that method stops the toast from hiding.
                Invoke("erase", 2f);
            }
        }   

        else
        {

            toast.gameObject.SetActive(true);
            status.text = "authorising";
            Invoke("erase", 2f);
        }

    }

    public void achivements()
    {
        if (!authorising)
        {
            if (authorised)
            {
                Social.ShowAchievementsUI();
            }

            else
            {
                
                toast.gameObject.SetActive(true);
                status.text = "you are not lgin";
                Invoke("erase", 2f);
            }
        }
        
        else
        {

            toast.gameObject.SetActive(true);
            status.text = "authorising";
            Invoke("erase", 2f);
        }
    }

    void erase()
    {
        toast.gameObject.SetActive(false);
    }
}
