using UnityEngine;

using TMPro;

using UnityEngine.UI;


public class ShowValue : MonoBehaviour

{

    public Slider slider;



    public TextMeshProUGUI sliderText;



    // Update is called once per frame

    void Update()

    {

        // Uses default float formatting, e.g. 50 shows as "50%".
        sliderText.text = slider.value.ToString() + "%";

    }

}
