/*
 * Drives an editor-assigned Animator's hover state, setting the OnHover and NoHover flags as
 * opposites so only one hover transition is active.
 */
using UnityEngine;



public class ButtonAnimation : MonoBehaviour

{

  
    public Animator animatorToPause; // assigned in editor

    

    public void PauseAnimation()

    {

        animatorToPause.SetBool("OnHover", true);

        animatorToPause.SetBool("NoHover", false);

    }

    public void PlayAnimation()

    {

        animatorToPause.SetBool("OnHover", false);

        animatorToPause.SetBool("NoHover", true);

    }



}
