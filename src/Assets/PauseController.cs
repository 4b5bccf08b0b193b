/*
 * Switches between the gameplay and pause views by swapping the positions of two cameras over
 * transitionDuration seconds, with a fade and a woosh sound. Escape is ignored while a transition
 * runs. ReturnMainMenu and Options fade out and load their scene two seconds later.
 */
using UnityEngine;

using UnityEngine.SceneManagement;



public class PauseController : MonoBehaviour

{

    public Animator animator;

    public Animator Fade;



    public Camera mainCamera;

    public Camera targetCamera;

    private Camera activeCamera;

    private Camera inactiveCamera;



    private Vector3 initialCameraPosition;

    private Vector3 targetCameraPosition;

    public bool isTransitioning;

    private float transitionTimer;

    public float transitionDuration = 1f;

    public bool isNotPaused = true;



    public AudioClip wooshUp;

    public AudioClip wooshDown;



    AudioSource myAudioSource;





    private void Start()

    {

        // Both start positions are captured once, and every later transition lerps between these
        // two fixed points.
        initialCameraPosition = mainCamera.transform.position;

        targetCameraPosition = targetCamera.transform.position;



        activeCamera = mainCamera;

        inactiveCamera = targetCamera;



        myAudioSource = GetComponent<AudioSource>();

    }



    private void Update()

    {

        if (isTransitioning)

        {

            transitionTimer += Time.deltaTime;

            // Example: with transitionDuration 1 and 0.25 s elapsed, t is 0.25, so each camera is
            // a quarter of the way across; Clamp01 stops any overshoot on the last frame.
            float t = Mathf.Clamp01(transitionTimer / transitionDuration);



            activeCamera.transform.position = Vector3.Lerp(initialCameraPosition, targetCameraPosition, t);

            // The inactive camera travels the opposite way, so at t = 1 the two cameras have
            // traded places.
            inactiveCamera.transform.position = Vector3.Lerp(targetCameraPosition, initialCameraPosition, t);



            if (t >= 1f)

            {

                isTransitioning = false;

            }

        }

        else if (Input.GetKeyDown(KeyCode.Escape) && isNotPaused)

        {

            // Escape only calls ResumeGame while isNotPaused is true. PauseGame sets that flag and
            // ResumeGame clears it, so a second press does nothing until PauseGame runs again.
            ResumeGame();

        }



    }



    public void PauseGame()

    {

        animator.SetBool("FadeOut", false);

        animator.SetBool("FadeIn", true);

        isNotPaused = true;



        isTransitioning = true;

        transitionTimer = 0f;



        activeCamera = targetCamera;

        inactiveCamera = mainCamera;



        myAudioSource.PlayOneShot(wooshUp);

    }



    public void ResumeGame()

    {

        animator.SetBool("FadeOut", true);

        animator.SetBool("FadeIn", false);

        isNotPaused = false;



        isTransitioning = true;

        transitionTimer = 0f;



        activeCamera = mainCamera;

        inactiveCamera = targetCamera;





        myAudioSource.PlayOneShot(wooshDown);

    }





    public void ReturnMainMenu() //Exit

    {

        Fade.SetBool("Fade", true);

        Invoke("BackDelay", 2);

    }



    public void Options() //Exit

    {

        Fade.SetBool("Fade", true);

        Invoke("AnotherBackDelay", 2);

    }



    void BackDelay()

    {

        SceneManager.LoadScene("Main Menu");

    }

    void AnotherBackDelay()

    {

        SceneManager.LoadScene("Options 1");

    }

}
