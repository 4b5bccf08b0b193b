using UnityEngine;



public class HoverManager : MonoBehaviour

{

    [SerializeField] AudioClip[] hover;



    private AudioSource myAudioSource;



    // Start is called before the first frame update

    void Start()

    {

        myAudioSource = GetComponent<AudioSource>();



    }



    // Update is called once per frame

    void Update()

    {



    }



    public void PlaySFX()

    {

        PlayingSFX();

    }

    void PlayingSFX()

    {

        // generates random index

        AudioClip random = hover[Random.Range(0, hover.Length)];

        myAudioSource.PlayOneShot(random);

    }



}
