// Shared start for the tests: a fresh engine, empty saved preferences and cleared statics, then the
// example host's menu, as the program starts.
using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play : IDisposable
{
	protected Play()
	{
		Engine.Reset();
		Engine.Echo = false;
		PlayerPrefs.DeleteAll();
		MenuScript.ComingForLevels = false;
		MenuScript.playedLevell = 0;
		Sound_RS.Sound = false;
		AdManager.LevelsUnlocked = AdManager.UpgradeUnlocked = 0;
		DinoCollider.Is_LeveComplete = false;
		Loading_RS.levelName = "Menu";
		Host.Start();
	}

	/// <summary>From the menu into level n through the dino page and the level page, unlocking up to n first.</summary>
	protected static void StartLevel(int n, int dino = 0)
	{
		if (PlayerPrefs.GetInt(MyGameprefs.UnLckLevels1) < n) PlayerPrefs.SetInt(MyGameprefs.UnLckLevels1, n);
		Host.Press("MenuPlay");
		Host.Run(1);
		for (int i = 0; i < dino; i++)
		{
			Host.Press("NextDino");
			Host.Run(1);
		}
		Host.Press("PlayBtn");
		Host.Run(1);
		if (n > 6) Host.Press("NextLevel");
		if (n > 12) Host.Press("NextLevel");
		Assert.Null(Host.PressLevel(n));
		Host.Run(0.5f);
		Assert.Equal("GamePlay", Application.loadedLevelName);
	}

	/// <summary>StartLevel, then the mission page's start button.</summary>
	protected static void PlayLevel(int n, int dino = 0)
	{
		StartLevel(n, dino);
		Assert.Null(Host.Press("StartGame"));
	}

	protected static bool Shown(string name) => GameObject.Find(name);

	protected static void Near(Vector3 expected, Vector3 actual, float tolerance = 0.05f) =>
		Assert.True((expected - actual).magnitude <= tolerance, "expected " + expected + ", got " + actual);

	public void Dispose() => Engine.Echo = true;
}
