using UnityEngine;



public class LightGone : MonoBehaviour

{

    [SerializeField] Animator animator;



    /// <summary>
    /// White with zero alpha, so the fade also moves the RGB toward white.
    /// </summary>
    Color zeroAlpha = new Color(1, 1, 1, 0f); // Fully transparent color



    [SerializeField] float fadeSpeed = 1f; // Speed of alpha change

    bool beginBegoneThee;



    [SerializeField] SpriteRenderer light;





    // Start is called before the first frame update

    void Start()

    {



    }



    // Update is called once per frame

    void Update()

    {

        if (beginBegoneThee)

        {



            // Gradually fade the Sprite Renderer's alpha value to 0

            light.color = Color.Lerp(light.color, zeroAlpha, fadeSpeed * Time.deltaTime);



        }

    }

    /// <summary>
    /// Stops the animator before the fade begins; Update drives the fade from then on.
    /// </summary>
    public void LightGonez()

    {

        animator.speed = 0;

        beginBegoneThee = true;



        animator.enabled = false;

    }



}
