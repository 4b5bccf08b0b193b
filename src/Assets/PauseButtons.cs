/*
 * Animates the pause menu buttons. Escape slides Resume, Menu and Options in and sets gamePause;
 * ResumeOK slides them out and clears it. CfmMenu swaps the buttons for a confirm-to-menu panel,
 * which CfmMenuNo reverses. Each Enter and Exit flag pair is set as opposites so the animators
 * move in one direction at a time.
 */
using UnityEngine;

using UnityEngine.EventSystems;





public class PauseButtons : MonoBehaviour

{



    //Animator

    public Animator Resume;

    public Animator Menu;

    public Animator Options;



    //Pause bool

    public bool gamePause;



    public Animator cfmMenu;



    public AudioClip wooshIn;



    private AudioSource myAudioSource;







    // Start is called before the first frame update

    void Start()

    {



        myAudioSource = GetComponent<AudioSource>();



    }



    // Update is called once per frame

    void Update()

    {

        // Escape is read every frame, so pressing it while already paused sets the same flags
        // again.
        if (Input.GetKeyDown(KeyCode.Escape))

        {

            Resume.SetBool("ResumeEnter", true);

            Resume.SetBool("ResumeExit", false);

            Resume.ResetTrigger("Selected");



            Menu.SetBool("MenuEnter", true);

            Options.SetBool("OptionsEnter", true);



            gamePause = true;

        }



    }





    public void ResumeOK()

    {

        Resume.SetBool("ResumeExit", true);

        Resume.SetBool("ResumeEnter", false);

        Resume.SetTrigger("Normal");



        Menu.SetBool("MenuExit", true);

        Menu.SetBool("MenuEnter", false);



        Options.SetBool("OptionsExit", true);

        Options.SetBool("OptionsEnter", false);



        // Clears the UI selection and the exit flags one second later, after the exit animations,
        // so the buttons can enter again on the next Escape.
        Invoke("Unselect", 1);



        gamePause = false;



    }

    void Unselect()

    {

        EventSystem.current.SetSelectedGameObject(null);



        Menu.SetBool("MenuExit", false);

        Options.SetBool("OptionsExit", false);

    }

    public void CfmMenu()

    {

        Menu.SetBool("MenuExit", true);

        Resume.SetBool("ResumeExit", true);

        Options.SetBool("OptionsExit", true);



        Options.SetBool("OptionsEnter", false);

        Menu.SetBool("MenuEnter", false);

        Resume.SetBool("ResumeEnter", false);

        cfmMenu.SetBool("CfmMenuEnter", true);





        // The woosh sound plays half a second later, alongside the panel's entry.
        Invoke("Woosh", 0.5f);



    }

    public void CfmMenuNo()

    {



        cfmMenu.SetBool("CfmMenuEnter", false);

        Menu.SetBool("MenuExit", false);

        Resume.SetBool("ResumeExit", false);

        Options.SetBool("OptionsExit", false);



        Options.SetBool("OptionsEnter", true);

        Menu.SetBool("MenuEnter", true);

        Resume.SetBool("ResumeEnter", true);

    }

    void Woosh()

    {

        myAudioSource.PlayOneShot(wooshIn);

    }



}
