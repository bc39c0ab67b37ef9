/*
 * Runs a three-page level-selection menu that uses Levels entries 0 to 17, six per page. Start
 * publishes the instance through Myscript and draws page one. NextLevel and PrevLevel swap the
 * active page container and redraw that page's six entries from the unlock count saved in
 * PlayerPrefs. OnEnable, which Unity runs each time the object is enabled, sets the menu flags on
 * MenuScript, slides the listed objects into place and notifies AdManager.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Levelselection2019 : MonoBehaviour
{
    public static Levelselection2019 Myscript;
    public GameObject[] movefrom_obj;
    public GameObject levelsset1, levelsset2,levelsset3,Nextbtn,prvbtn;


    public GameObject[] Levels;
    /// <summary>
    /// Current page, 1 to 3. NextLevel and PrevLevel branch on it, so each check method sets it to
    /// the page it draws.
    /// </summary>
    int pageNum;
    public static int CurrentLevel;
    /// <summary>
    /// Height above its resting position from which OnEnable slides each object down.
    /// </summary>
    float slideDistance = 500f;

    void Start()
    {
        Myscript = this;
        pageNum = 1;
        check1to6levels();
    }

    void Update()
    {

    }

    void OnEnable()
    {
        print("Levels__OnEnable");
        MenuScript.myScript.lvlpageactive = true;
        MenuScript.myScript.upgradeactive = false;
        float delay = 0.8f;
        // The delay grows by 0.1 s per slot, null slots included, so the first three slots start
        // at 0.8 s, 0.9 s and 1.0 s.
        for (int i = 0; i < movefrom_obj.Length; i++)
        {
            if (movefrom_obj[i] != null)
                iTween.MoveFrom(movefrom_obj[i], iTween.Hash("y", movefrom_obj[i].transform.position.y + slideDistance, "time", 0.5f, "delay", delay));
            delay = delay + 0.1f;
        }

        // The ad call is skipped when no AdManager instance exists.
        if (AdManager.instance)
        {
            AdManager.instance.RunActions(AdManager.PageType.LvlSelection, 1, 0);
        }

    }




    /// <summary>
    /// Page one changes only the previous button; Nextbtn keeps whatever state it already has.
    /// </summary>
    void check1to6levels()
    {
        pageNum = 1;
        prvbtn.SetActive(false);
        for (int i = 0; i < 6; i++)
        {
            // Each entry grows from zero scale after a random 0.3 to 0.8 s delay. Child 1 holds
            // the label text, child 2 the button, and child 3 is shown only while the level is
            // locked.
            iTween.ScaleFrom(Levels[i], iTween.Hash("x", 0, "y", 0, "time", 0.3f, "delay", Random.Range(0.3f, 0.8f), "easeType", iTween.EaseType.easeOutQuad));
            Levels[i].transform.GetChild(1).GetComponent<Text>().text = "Level " + (1 + i).ToString();
            // Level i+1 is open when the saved count is at least i+1. A count of 4 opens levels 1
            // to 4, and a missing key reads as 0, which locks all six.
            if (PlayerPrefs.GetInt(MyGameprefs.UnLckLevels1) >= (i + 1))
            {
                Levels[i].transform.GetChild(3).gameObject.SetActive(false);
                Levels[i].transform.GetChild(2).GetComponent<Button>().interactable = true;
            }
            else
            {
                Levels[i].transform.GetChild(3).gameObject.SetActive(true);
                Levels[i].transform.GetChild(2).GetComponent<Button>().interactable = false;
            }

        }



    }
    void check7to12levels()
    {
        pageNum = 2;
        prvbtn.SetActive(true);
        Nextbtn.SetActive(true);
        for (int i = 6; i < 12; i++)
        {
            iTween.ScaleFrom(Levels[i], iTween.Hash("x", 0, "y", 0, "time", 0.3f, "delay", Random.Range(0.4f, 0.8f), "easeType", iTween.EaseType.easeOutQuad));
            Levels[i].transform.GetChild(1).GetComponent<Text>().text = "Level " + (1 + i).ToString();
            // Same unlock rule as page one: with a saved count of 8, levels 7 and 8 are open and
            // levels 9 to 12 stay locked.
            if (PlayerPrefs.GetInt(MyGameprefs.UnLckLevels1) >= (i + 1))
            {
                Levels[i].transform.GetChild(3).gameObject.SetActive(false);
                Levels[i].transform.GetChild(2).GetComponent<Button>().interactable = true;
            }
            else
            {
                Levels[i].transform.GetChild(3).gameObject.SetActive(true);
                Levels[i].transform.GetChild(2).GetComponent<Button>().interactable = false;
            }

        }
    }
    void check13to18levels()
    {
        pageNum = 3;
        // On the last page Nextbtn is hidden, and prvbtn keeps the active state that page two gave
        // it.
        Nextbtn.SetActive(false);
        for (int i = 12; i < 18; i++)
        {
            iTween.ScaleFrom(Levels[i], iTween.Hash("x", 0, "y", 0, "time", 0.3f, "delay", Random.Range(0.4f, 0.8f), "easeType", iTween.EaseType.easeOutQuad));
            Levels[i].transform.GetChild(1).GetComponent<Text>().text = "Level " + (1 + i).ToString();
            if (PlayerPrefs.GetInt(MyGameprefs.UnLckLevels1) >= (i + 1))
            {
                Levels[i].transform.GetChild(3).gameObject.SetActive(false);
                Levels[i].transform.GetChild(2).GetComponent<Button>().interactable = true;
            }
            else
            {
                Levels[i].transform.GetChild(3).gameObject.SetActive(true);
                Levels[i].transform.GetChild(2).GetComponent<Button>().interactable = false;
            }

        }
    }
    /// <summary>
    /// Any page other than 1 is treated as page 2, so from page 2 this moves on to page 3.
    /// </summary>
    public void NextLevel()
    {
        if (pageNum == 1)
        {
            levelsset1.SetActive(false);
            levelsset2.SetActive(true);
            check7to12levels();


        }
        else
        {
            levelsset2.SetActive(false);
            levelsset3.SetActive(true);
            check13to18levels();
        }
    }
    /// <summary>
    /// Any page other than 2 is treated as page 3, so from page 3 this steps back to page 2.
    /// </summary>
    public void PrevLevel()
    {
        if (pageNum == 2)
        {
            levelsset2.SetActive(false);
            levelsset1.SetActive(true);
            check1to6levels();


        }
        else
        {
            levelsset3.SetActive(false);
            levelsset2.SetActive(true);
            check7to12levels();
        }

    }



    public void gotoplay()
    {
    }


    public void checklevelsunlock()
    {
    }
}
