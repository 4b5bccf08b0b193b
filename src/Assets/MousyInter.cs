/*
 * Lifts a sprite while the mouse is over it, but only once its Animator has reached a named idle
 * clip. Entering stops the Animator and eases the object upward. Leaving eases it back and
 * restarts the Animator a second later.
 */
using System.Collections;

using System.Collections.Generic;

using UnityEngine;



public class MousyInter : MonoBehaviour

{

    [SerializeField] private Animator animatorToPause; // assigned in editor





    [SerializeField] float yIncrease = 20f;

    [SerializeField] float yIncreaseSpeed = 2f;



    AnimatorClipInfo[] m_CurrentClipInfo;

    string m_ClipName;

    bool idling;

    bool hovering;



    [SerializeField] string animStateName;



    [SerializeField] Vector3 targetPos;



    Vector3 originalPos;





    // Start is called before the first frame update

    void Start()

    {



    }



    // Update is called once per frame

    void Update()

    {

        m_CurrentClipInfo = animatorToPause.GetCurrentAnimatorClipInfo(0);

        // The clip name is null when layer 0 has no clip playing, and null does not match
        // animStateName.
        m_ClipName = m_CurrentClipInfo.Length > 0 ? m_CurrentClipInfo[0].clip.name : null;



        if (m_ClipName == animStateName)

        {

            idling = true;

        }



        if(hovering)

        {

            Debug.Log("asd");

            transform.position = Vector3.Lerp(transform.position, targetPos, yIncreaseSpeed * Time.deltaTime);

        }

    }





    void OnMouseEnter()

    {

        if (idling)

        {

            originalPos = transform.position;



            animatorToPause.speed = 0;

            animatorToPause.enabled = false;



            hovering = true;

            idling = false;



            // Raises the object by yIncrease in world units; building the target from a Vector2
            // sets z to 0.
            targetPos = new Vector2(transform.position.x, transform.position.y + yIncrease);

        }





    }

    void OnMouseExit()

    {

        if(hovering)

        {

            targetPos = originalPos;



            StartCoroutine(GoBack());

        }

    }



    IEnumerator GoBack()

    {

        // Hovering stays true during this wait, so Update keeps easing the object toward
        // originalPos.
        yield return new WaitForSeconds(1);



        animatorToPause.speed = 1;

        animatorToPause.enabled = true;



        hovering = false;

        idling = true;

    }



}
