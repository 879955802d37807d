/*
 * Holds static state shared across the game: a pause-to-help flag, the shop type to show, a
 * sensitivity multiplier starting at 1, and the PlayerPrefs key names used for settings and player
 * records.
 */
using UnityEngine;

public class GlobalVariables {

	//记录是否是暂停界面进入游戏帮助界面
	public static bool IsPauseToHowToPlay;
	
	public static ShowShopType GameShowShopType;
	
	
	public static string BGAudioVolume = "BGAudioVolume";
	public static string EffectAudioVolume = "EffectAudioVolume";
	public static string Sensitivity = "Sensitivity";
	public static string PlayerSelectedID = "PlayerSelectedID";
	public static float SensitivityValue = 1;
	public static string PlayerLastDistance = "PlayerLastDistance";
	/// <summary>
	/// The field name and the stored key differ: PlayerLastCoins reads and writes the
	/// "PlayerTotalCoins" entry.
	/// </summary>
	public static string PlayerLastCoins = "PlayerTotalCoins";
	public static string PlayerFarthestDistance = "PlayerFarthestDistance";
	public static string PlayerBestCoins = "PlayerBestCoins";
	
	
}
