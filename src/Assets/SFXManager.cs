using UnityEngine;



public class SFXManager : MonoBehaviour

{

    // If we want to attach multiple sfx to this - SerializeField array

    [SerializeField] AudioClip[] SFX;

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

        // Generate a random index

        AudioClip randomClip = SFX[Random.Range(0, SFX.Length)];

        myAudioSource.PlayOneShot(randomClip);

    }

}
