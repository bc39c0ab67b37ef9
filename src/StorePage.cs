/*
 * Plays a staggered entrance animation each time the store panel is enabled, shows the saved coin
 * total, and hides purchase buttons that AdManager flags as bought. iTween MoveFrom and ScaleFrom
 * start each object at an offset or at zero scale and animate it back to its placed position.
 */
using UnityEngine;
using UnityEngine.UI;

public class StorePage : MonoBehaviour
{
    public GameObject[] movefrom_obj;
    public GameObject[] fromLeft_obj;
    public GameObject[] scalefrom_obj;
    public GameObject[] fromRight_obj;
    public GameObject[] fromDown_obj;

	public Text CoinsTxt;

	public GameObject NoadsBtn;
	public GameObject UnlockLevelsBtn;
	public GameObject UnlockDionsBtn;
	public GameObject UnlockAllBtn;

	float slideDistance = 500f;

    void OnEnable()
    {
		print ("__OnEnable");
		CoinsTxt.text = "" +PlayerPrefs.GetInt(MyGameprefs.Coinns);
        // Each item starts 0.1 s after the one before, and the delay carries on across the top,
        // left and scale groups. With two top items and one left item, the delays are 0.5, 0.6 and
        // 0.7. Null entries still advance the delay, so they keep their slot in the timing.
        float delay = 0.5f;
        foreach (GameObject item in movefrom_obj)
        {
            if (item != null)
            {
                iTween.MoveFrom(item, iTween.Hash("y", item.transform.position.y + slideDistance, "time", .5f, "delay", delay));
            }
            delay += .1f;
        }
        foreach (GameObject item in fromLeft_obj)
        {
            if (item != null)
            {
                iTween.MoveFrom(item, iTween.Hash("x", item.transform.position.x - slideDistance, "time", .5f, "delay", delay));
            }
            delay += .1f;
        }
        foreach (GameObject item in scalefrom_obj)
        {
            iTween.ScaleFrom(item, iTween.Hash("Scale", Vector3.zero, "time", .5f, "delay", delay));

            delay += .1f;

        }
        // Bottom items restart their own chain at 1.0 s, so they overlap the earlier groups rather
        // than following them.
        delay = 1.0f;

        foreach (GameObject item in fromDown_obj)
        {
            if (item != null)
            {

                iTween.MoveFrom(item, iTween.Hash("y", item.transform.position.y - slideDistance, "time", .5f, "delay", delay));
            }
            delay += .1f;
        }
        delay = .6f;
        foreach (GameObject item in fromRight_obj)
        {
            if (item != null)
            {
                // The right group uses a fixed 1000 offset instead of slideDistance and steps 0.2s
                // apart, starting at 0.6s.
                iTween.MoveFrom(item, iTween.Hash("x", item.transform.position.x + 1000, "time", .5f, "delay", delay));
            }

            delay += .2f;

        }

		SetButtonsActive ();
    }



	/// <summary>
	/// Only deactivates buttons and never re-enables them. UnlockAllBtn is hidden only when both
	/// flags equal 1.
	/// </summary>
	void SetButtonsActive()
	{
		if(AdManager.LevelsUnlocked==1)
		{
			NoadsBtn.SetActive(false);
			UnlockLevelsBtn.SetActive(false);
		}

		if(AdManager.UpgradeUnlocked==1)
		{
			NoadsBtn.SetActive(false);
			UnlockDionsBtn.SetActive(false);
		}

		if (AdManager.LevelsUnlocked == 1 && AdManager.UpgradeUnlocked == 1) 
		{
			NoadsBtn.SetActive(false);
			UnlockLevelsBtn.SetActive(false);
			UnlockDionsBtn.SetActive(false);
			UnlockAllBtn.SetActive(false);
		}
	}


}
