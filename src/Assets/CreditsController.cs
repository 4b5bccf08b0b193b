/*
 * Returns from the credits to the main menu in two ways: on click after a one-second fade, or
 * automatically at 30 seconds, with the fade started at 28 seconds.
 */
using UnityEngine;

using UnityEngine.SceneManagement;



public class CreditsController : MonoBehaviour

{

    public Animator Fade;







    private void Awake()

    {

        Invoke("Auto", 30);

        Invoke("Fading", 28);

    }





    public void Click()

    {

        Fade.SetBool("FadeIn", true);

        Invoke("ClickDelay", 1);

    }

    void ClickDelay()

    {

        SceneManager.LoadScene("Main Menu");

    }

    void Auto()

    {

        SceneManager.LoadScene("Main Menu");



    }

    void Fading()

    {

        Fade.SetBool("FadeIn", true);

    }

}
