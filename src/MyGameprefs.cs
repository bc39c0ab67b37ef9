/*
 * Holds the PlayerPrefs key strings that MenuScript uses to read and write saved settings, level
 * progress, dinosaur unlocks and coins. Only the static string fields are used; the MonoBehaviour
 * base plays no part in that. Changing a value makes data saved under the old key unreachable.
 */
using UnityEngine;

public class MyGameprefs : MonoBehaviour {
		
	public static string GameMode = "GameModeA";
	public static string GameTheme = "GameThemeB";
	public static string Current1Level = "CurrentThemeLevelC";
	public static string Current2Level = "CurrentThemeLevelD";
	public static string UnLckLevels1 = "UnLckLevels1E";
	public static string UnLckLevels2 = "UnLckLevels2F";
	public static string SelectedDino = "SelectedDinoG";
	
	/// <summary>
	/// Each dino key stores the string "false" when first seeded by MenuScript.Start, not an int.
	/// </summary>
	public static string UnLckDino1 = "dino1";
	public static string UnLckDino2 = "dino2";
	public static string UnLckDino3 = "dino3";
	public static string UnLckDino4 = "dino4";
	public static string UnLckDino5 = "dino5";
	public static string UnLckDino6 = "dino6";
	public static string UnLckDino7 = "dino7";
	public static string UnLckDino8 = "dino8";
	public static string UnLckDino9 = "dino9";
	public static string UnLckDino10 = "dino10";
	public static string UnLckDino11 = "dino11";
	public static string UnLckDino12 = "dino12";
	public static string UnLckDino13 = "dino13";
	public static string UnLckDino14 = "dino14";
	public static string UnLckDino15 = "dino15";
	public static string UnLckDino16 = "dino16";
	public static string UnLckDino17 = "dino17";
	public static string UnLckDino18 = "dino18";
	public static string UnLckDino19 = "dino19";
	public static string UnLckDino20 = "dino20";
	/// <summary>
	/// MenuScript.Update treats this key and the next one as one-shot request flags and resets them
	/// to 0.
	/// </summary>
	public static string Unlockalldinoss = "Unlockalldinoss";
	public static string UnLckdLevelss = "UnLckdLevelss";
	
	
	public static string Unlockalldinos = "Unlockalldinos";
	public static string LevelScore = "LevelScoreF";
	public static string TotalScore = "TotalScoreG";
	
	/// <summary>
	/// Saved coin total, which UpdateCoinsText adds to.
	/// </summary>
	public static string Coinns = "coins";
	
	public static string UnLckdLevels = "UnLckdLevelsH";
	public static string LeftHandControls = "LeftHandControls";
	public static string ShowControls = "ShowControls";

}
