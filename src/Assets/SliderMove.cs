using UnityEngine;

using UnityEngine.UI;





public class SliderMove : MonoBehaviour

{

    // This variable determines how far the artwork will move

    [SerializeField] public float moveDistance = 50f;

    [SerializeField] public Slider bgmSlider;

    [SerializeField] public Slider sfxSlider;





    [SerializeField] public GameObject bgmArt;

    [SerializeField] public GameObject sfxArt;







    private void Update()

    {

        // Gets the original gameobject position and value of slider

        float bgmArtPos = (bgmSlider.value / bgmSlider.maxValue) * moveDistance;

        bgmArt.transform.localPosition = new Vector3(bgmArtPos,

        bgmArt.transform.localPosition.y, bgmArt.transform.localPosition.z);



        // Gets the original gameobject position and value of slider

        float sfxArtPos = (sfxSlider.value / sfxSlider.maxValue) * moveDistance;

        sfxArt.transform.localPosition = new Vector3(sfxArtPos,

        sfxArt.transform.localPosition.y, sfxArt.transform.localPosition.z);

    }





}
