/*
 * Keeps a single BGM-tagged object alive across scene loads, destroying later duplicates.
 */
using UnityEngine;



public class BGMDestroy : MonoBehaviour

{

    private void Awake() {

        if (GameObject.FindGameObjectsWithTag("BGM").Length > 1) {

            Destroy(gameObject);



        }

        DontDestroyOnLoad(gameObject);

    }

}
