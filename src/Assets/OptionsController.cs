/*
 * Runs the options screen. On wake it shows the back button and plays the curtain-open sound. Back
 * and BacktoGame close the curtains, play the close sound, and load the main menu or the first
 * game scene two seconds later.
 */
using UnityEngine;

using UnityEngine.SceneManagement;



public class OptionsController : MonoBehaviour

{

    public Animator Curtains;

    public Animator back;





   



    public AudioClip curtainOpen;

    public AudioClip curtainClose;



    AudioSource myAudioSource;





    private void Awake()

    {

        back.SetBool("BackEnter", true);



        // The object needs an AudioSource for this lookup to succeed.
        myAudioSource = GetComponent<AudioSource>();

        myAudioSource.PlayOneShot(curtainOpen);

    }





    public void Back()

    {

        Curtains.SetBool("Curtain_F", true);

        myAudioSource.PlayOneShot(curtainClose);

        Invoke("BackDelay", 2);

    }



    void BackDelay()

    {

        SceneManager.LoadScene("Main Menu");

    }

  



    public void BacktoGame()

    {

        Curtains.SetBool("Curtain_F", true);

        myAudioSource.PlayOneShot(curtainClose);

        Invoke("BackGameDelay", 2);

    }

    void BackGameDelay()

    {

        SceneManager.LoadScene("Game Scene 1");

    }

}
