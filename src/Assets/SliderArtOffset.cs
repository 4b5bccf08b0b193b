using UnityEngine;

using UnityEngine.UI;





public class SliderArtOffset : MonoBehaviour

{

    // This variable determines how far the artwork will move

    [SerializeField] public float moveDistance = 50f;

    [SerializeField] public Slider bgmSlider;

    [SerializeField] public Slider sfxSlider;





    public Slider currentSlider;



    public GameObject currentArtwork;

    



    [SerializeField] public GameObject bgmArt;

    [SerializeField] public GameObject sfxArt;



    [SerializeField] float percentageOffset = 0.1f;

    [SerializeField] float positionOffset;





    [Header("Check for slider change")]

    public float m_recordedValue;



    [Header("Latency Record")]

    float elapsedTime;





    private void Update()

    {

        // Gets the original gameobject position and value of slider

        float bgmValue = bgmSlider.value;

        // Example: value 0.5, maxValue 1, moveDistance 50 gives x = 25.
        float bgmArtPos = (bgmSlider.value / bgmSlider.maxValue) * moveDistance;





        // Gets the original gameobject position and value of slider

        float sfxValue = sfxSlider.value;

        float sfxArtPos = (sfxSlider.value / sfxSlider.maxValue) * moveDistance;

        



        // Only the artwork picked by AssignCurrentArtwork follows its slider.
        if (currentArtwork == bgmArt) //If the current artwork is the the same as bgm artwork

        {

            bgmArt.transform.localPosition = new Vector3(bgmArtPos, bgmArt.transform.localPosition.y, bgmArt.transform.localPosition.z);

            Debug.Log("BGM art moving");

        }



        if (currentArtwork == sfxArt) //If the current artwork is the the same as sfx artwork

        {

            sfxArt.transform.localPosition = new Vector3(sfxArtPos, sfxArt.transform.localPosition.y, sfxArt.transform.localPosition.z);

           

        }





        // Checks if the bgmSlider's value and sfxSlider value's gap is within the percentageoffset

        if (Mathf.Abs(bgmValue - sfxValue) <= percentageOffset)

            {



            // Compares if the artwork needs to be shifted towards plus or negative

            // If the slider currently being dragged equals to the recorded last value, do nothing



            if (currentSlider != null)

            {

                if ((currentSlider.value > m_recordedValue) && (currentArtwork != null))

                {

                    currentArtwork.transform.localPosition =

                        new Vector3(((currentSlider.value / currentSlider.maxValue) * moveDistance) + positionOffset,

                        currentArtwork.transform.localPosition.y, currentArtwork.transform.localPosition.z);

                }

                else if ((currentSlider.value < m_recordedValue) && (currentArtwork != null))

                {

                    currentArtwork.transform.localPosition =

                        new Vector3(((currentSlider.value / currentSlider.maxValue) * moveDistance) - positionOffset,

                        currentArtwork.transform.localPosition.y, currentArtwork.transform.localPosition.z);



                    

                }

                else if ((currentSlider.value == m_recordedValue) && (currentArtwork != null))

                {

                    currentArtwork.transform.localPosition =

                        new Vector3(((currentSlider.value / currentSlider.maxValue) * moveDistance),

                        currentArtwork.transform.localPosition.y, currentArtwork.transform.localPosition.z);



                    

                }



                // Cleared so the nudge applies once; movement stops until AssignCurrentArtwork
                // runs again.
                currentArtwork = null;

            }



        }







        elapsedTime += Time.deltaTime;

        // Snapshots the slider value about every quarter second for the drag-direction check.
        if (elapsedTime > 0.25)

        {





            LatencyRecord();





            elapsedTime = 0f;



        }



    }





    public void LatencyRecord()

    {

        // Update the recorded value of the current slider

        if (currentSlider == bgmSlider)

        {

            m_recordedValue = bgmSlider.value;

        }

        else if (currentSlider == sfxSlider)

        {

            m_recordedValue = sfxSlider.value;

        }



    }

    /// <summary>
    /// A slider that matches neither leaves currentArtwork unchanged but still becomes
    /// currentSlider.
    /// </summary>
    public void AssignCurrentArtwork(Slider m_inputSlider)

    {



        if (m_inputSlider == bgmSlider)

        {

            currentArtwork = bgmArt;

        }

        else if (m_inputSlider == sfxSlider)

        {

            currentArtwork = sfxArt;

        }

       





        currentSlider = m_inputSlider;



    }

}
