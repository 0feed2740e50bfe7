/// <summary>
/// Static flags and values shared across scenes: game state, the selected level and ball, the scene
/// to load, and the preference key names for unlocked levels, balls and coins.
/// </summary>
public class StaticVariables
{
	public static bool Is_GameStart;
	public static bool Is_LevelComplete;
	public static bool Is_LevelFailed;
	public static bool Is_ResumedAtSavePoint;
	public static bool Is_ShowLevels;
	public static bool Is_LoadedFromGame;
	public static bool Is_LoadedFromMenu;
	public static int my_levelSelected;
	public static int my_ballSelected;
	public static string LoadScene;
	public static string prefs_Lvls = "UnlockedLevels";
	public static string TotalUnlocked_Balls = "UnlockedBalls";
	public static string TotalCoins = "TotalCoinsA";
}
