using UnityEngine;



/// <summary>
/// Holds an Animator reference; the two hover handlers leave it untouched.
/// </summary>
public class PauseAnim : MonoBehaviour

{

    //Animation here when user hover over buttons

    public Animator animatorToPause; // assigned in editor





    public void PauseAnimation()

    {



    }



    public void PlayAnimation()

    {



    }



}
