/*
 * Runs the main menu. On wake it plays the curtain and woosh sounds and activates one random
 * background. Play, Options and Credits close the curtains, play a sound and load their scene two
 * seconds later. Exit swaps the main buttons for a confirm panel. CfmNo reloads the menu, while
 * CfmYes animates the panel out and, through ExitDelay, closes the curtains before loading the
 * title scene.
 */
using System.Collections.Generic;

using UnityEngine;

using UnityEngine.SceneManagement;

using UnityEngine.UIElements;

using Button = UnityEngine.UI.Button;



public class MenuController : MonoBehaviour

{

    // Curtains

    public Animator Curtains;



    //Main Buttons

    public Animator PlayAnim;

    public Animator OptionsAnim;

    public Animator CreditsAnim;

    public Animator FemaleAnim;

    public Animator LogoAnim;



    //Confirm Exit

    public Animator ConfirmAnim;

    public Animator cfmNoAnim;

    public Animator cfmYesAnim;



    public Button CreditsButton;



    [SerializeField] private List<GameObject> background = new List<GameObject>();





    AudioSource myAudioSource;

    public AudioClip curtainOpen;

    public AudioClip curtainClose;

    public AudioClip woosh1;







    private void Awake()

    {

        myAudioSource = GetComponent<AudioSource>();

        myAudioSource.PlayOneShot(curtainOpen);

        Invoke("MenuSFX", 0.5f);



        // Random.Range with int arguments excludes the max, so the index falls from 0 to Count-1;
        // the list needs at least one entry.
        int random = Random.Range(0, background.Count);

        background[random].SetActive(true);

    }

    void MenuSFX()

    {

        myAudioSource.PlayOneShot(woosh1);

    }







    public void Play()

    {

        Curtains.SetBool("Curtain_F", true);

        myAudioSource.PlayOneShot(curtainClose);

        Invoke("PlayDelay", 2);

    }



    public void Options()

    {

        Curtains.SetBool("Curtain_F", true);

        myAudioSource.PlayOneShot(curtainClose);

        Invoke("OptionsDelay", 2);

    }

    public void Credits()

    {

        Curtains.SetBool("Curtain_F", true);

        myAudioSource.PlayOneShot(curtainClose);

        Invoke("CreditsDelay", 2);

    }



    /// <summary>
    /// Only sets animator flags; nothing is loaded until the player answers the confirm panel.
    /// </summary>
    public void Exit()

    {

        PlayAnim.SetBool("PlayExit", true);

        OptionsAnim.SetBool("OptionsExit", true);

        CreditsAnim.SetBool("CreditsExit", true);

        LogoAnim.SetBool("LogoExit", true);

        ConfirmAnim.SetBool("ConfirmEnter", true);

        cfmNoAnim.SetBool("NoEnter", true);

        cfmYesAnim.SetBool("YesEnter", true);

    }



    /// <summary>
    /// ExitDelay closes the curtains and plays the close sound again before ExitGame loads the
    /// title one second later, so this path reaches the title about 2.3 seconds after the click.
    /// </summary>
    public void CfmExit()

    {

        Curtains.SetBool("Curtain_F", true);

        myAudioSource.PlayOneShot(curtainClose);

        Invoke("ExitDelay", 1.3f);



    }

    public void CfmNo()

    {



        Curtains.SetBool("Curtain_F", true);

        myAudioSource.PlayOneShot(curtainClose);

        Invoke("Reload", 1f);

    }

    /// <summary>
    /// Exits through ExitDelay after two seconds, giving the panel animations time to play.
    /// </summary>
    public void CfmYes()

    {

        cfmNoAnim.SetBool("NoExit", true);

        FemaleAnim.SetBool("FemaleExit", true);

        ConfirmAnim.SetBool("ConfirmExit", true);

        Invoke("ExitDelay", 2f);

    }





    //DELAYS

    void Reload()

    {

        SceneManager.LoadScene("Main Menu");

    }

    void PlayDelay()

    {



        SceneManager.LoadScene("Game Scene 1");

        Debug.Log("Play");

    }



    void OptionsDelay()

    {

        SceneManager.LoadScene("Options");

        Debug.Log("Options");

    }

    void CreditsDelay()

    {

        SceneManager.LoadScene("Credits");

    }

    void ExitDelay()

    {

        Curtains.SetBool("Curtain_F", true);

        myAudioSource.PlayOneShot(curtainClose);

        Invoke("ExitGame", 1f);

    }

    void ExitGame()

    {

        SceneManager.LoadScene("Title");

    }

}
