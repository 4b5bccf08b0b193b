/*
 * Shows which difficulty is picked. Each index has a clicked and an unclicked button object, and
 * selecting an index activates that clicked object while showing the unclicked version of every
 * other index. Each frame, whether the Easy, Medium and Hard objects are active drives the
 * matching animal Animator's enter flag.
 */
using System.Collections.Generic;

using UnityEngine;

using UnityEngine.UI;



public class ButtonDiff : MonoBehaviour

{

    /// <summary>
    /// Indexed in parallel with clickButtons; the entry at the selected index is hidden and all
    /// others are shown.
    /// </summary>
    [SerializeField] private List<GameObject> unclickButtons = new List<GameObject>();





    [SerializeField] private List<GameObject> clickButtons = new List<GameObject>();



    private int counter = 0;



    public GameObject Easy;

    public GameObject Medium;

    public GameObject Hard;



    public Animator Meerkat;

    public Animator Zebra;

    public Animator Lion;



    // Start is called before the first frame update

    void Start()

    {

        // Starts with index 0 selected.
        SelectThisDiff(0);

    }



    // Update is called once per frame

    void Update()

    {

        if (Easy.activeInHierarchy)

        {

            Meerkat.SetBool("MeerkatEnter", true);

        }

        else

        {

            Meerkat.SetBool("MeerkatEnter", false);

        }

        if (Hard.activeInHierarchy)

        {

            Lion.SetBool("LionEnter", true);

        }

        else

        {

            Lion.SetBool("LionEnter", false);

        }

        if (Medium.activeInHierarchy)

        {

            Zebra.SetBool("ZebraEnter", true);

        }

        else

        {

            Zebra.SetBool("ZebraEnter", false);

        }



    }



    /// <summary>
    /// Example: diff 2 shows clickButtons[2] and hides unclickButtons[2], and reverses this for
    /// every other entry. An index beyond both lists leaves every clicked object hidden.
    /// </summary>
    public void SelectThisDiff(int diff)

    {

        counter = diff;

        ClickThis();

        UnclickOthers();

    }



    void ClickThis()

    {

        for (int i = 0; i < clickButtons.Count; i++)

        {

            if (i == counter)

            {

                clickButtons[i].SetActive(true);

            }

            else

            {

                clickButtons[i].SetActive(false);

            }

        }

    }

    void UnclickOthers()

    {

        for (int i = 0; i < unclickButtons.Count; i++)

        {

            if (i == counter)

            {

                unclickButtons[i].SetActive(false);

            }

            else

            {

                unclickButtons[i].SetActive(true);

            }

        }

    }

}
