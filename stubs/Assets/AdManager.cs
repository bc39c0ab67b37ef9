// A plain stand-in for the ad, in-app store and social services: it shows no ad, sells nothing
// (every purchase answers unpaid) and reaches no service.
using System;
using UnityEngine;

public class AdManager : MonoBehaviour
{
	public enum PageType { Menu, LvlSelection, Upgrade, InGame, LC, LF, PreLF }

	public static AdManager instance;
	/// <summary>Stay 0: nothing is ever bought here.</summary>
	public static int LevelsUnlocked, UpgradeUnlocked;

	void Awake()
	{
		if (instance && instance != this) { Destroy(gameObject); return; }
		instance = this;
		DontDestroyOnLoad(gameObject);
	}

	public void RunActions(PageType page, int level, int coins) => Debug.Log("Ad slot " + page + " (level " + level + ", coins " + coins + "): no ad in the stand-in");

	public void BuyItem(int item, bool consumable, Action<bool> callback)
	{
		Debug.Log("Store stand-in: item " + item + " not bought (unpaid)");
		callback?.Invoke(false);
	}

	/// <summary>Shows no video and reports it watched.</summary>
	public void ShowRewardVideoWithCallback(Action<bool> callback) => callback(true);

	public void ShowAchievements() => Debug.Log("Achievements: service absent in the stand-in");
	public void ShowLeaderBoards() => Debug.Log("Leaderboards: service absent in the stand-in");
	public void ShowMoreGames() => Debug.Log("More games: service absent in the stand-in");
}
