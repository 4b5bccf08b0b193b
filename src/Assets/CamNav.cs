/*
 * Eases an orthographic camera toward a target position and size each frame. ZoomCam retargets
 * both to a saved object's position and a zoom value, starts the press-start exit animation, then
 * loads the main menu after 1.5 seconds.
 */
using UnityEngine;

using UnityEngine.UI;

using TMPro;

using UnityEngine.SceneManagement;





public class CamNav : MonoBehaviour

{

    [SerializeField] private Camera mainCam;



    Vector3 camTarget;



    [SerializeField] private GameObject savedPos;



    [SerializeField] private float panSpeed;



    float targetZoom;



    [SerializeField] private float zoomValue;



    [SerializeField] private float zoomSpeed;



    public Animator pressStart;







    // Start is called before the first frame update

    void Start()

    {

        camTarget = mainCam.transform.position;

        targetZoom = mainCam.orthographicSize;

    }



    // Update is called once per frame

    void Update()

    {

        // Lerp with factor panSpeed*deltaTime moves a fixed fraction of the remaining gap each
        // frame, so the motion slows as it nears the target.
        mainCam.transform.position = Vector3.Lerp(mainCam.transform.position, camTarget, panSpeed * Time.deltaTime);

        mainCam.orthographicSize = Mathf.Lerp(mainCam.orthographicSize, targetZoom, zoomSpeed * Time.deltaTime);

    }



    public void ZoomCam()

    {

        camTarget = savedPos.transform.position;

        targetZoom = zoomValue;



        pressStart.SetBool("PressStartGone", true);

        Invoke("ChangeScene", 1.5f);

    }



    void ChangeScene()

    {

        SceneManager.LoadScene("Main Menu");

    }

}
