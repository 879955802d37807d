/*
 * Keeps the saved progress and switches to the shop or the result screen. Awake stores itself in
 * the static Instance, which CharacterControl, PlayingShow and PropManager read, and then unlocks
 * weapons from the saved farthest distance. Saved numbers go through GetPrefsValue and
 * SetPrefsValue under PlayerPrefs keys. GameResultAction saves a finished run's distance, bests
 * and coins, checks the unlocks again and fills the result labels.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameManager : MonoBehaviour {

	public static GameManager Instance;

	//武器存档名, 购买条件(最远距离,米)
	public string[] WeaponsKey = { "Gun0", "Gun1", "Gun2", "Gun3", "Gun4", "Gun5" };
	/// <summary>
	/// This array is indexed like WeaponsKey; UnlockWeapons reads one entry per key, so it needs at
	/// least as many entries as WeaponsKey.
	/// </summary>
	public int[] WeaponBuyCondition = { 0, 500, 1000, 2000, 4000, 8000 };
	public string CurCarryOnWeaponKey = "CurCarryOnWeapon";
	[HideInInspector]
	public GameObject CurrentInstanceWeapon;

	//武器界面的三个角色
	public GameObject[] PlayerArray;
	public string[] PlayerBuyKey = { "Player0", "Player1", "Player2" };
	public List<PlayerInfo> PlayerInfoList;

	//奔跑中的玩家
	public GameObject Player;
	[HideInInspector]
	public bool IsPaused = false;
	[HideInInspector]
	public bool IsShowFiveHundredDis = false;
	public GameAudioManager GameAudioManager = new GameAudioManager();

	public PropManager m_PropManager;
	public GameGUIManager m_GameGUIManager;
	//结果界面: 分数, 距离, 金币
	public GameObject ResultGUI;
	public UILabel[] ResultLabels;

	void Awake () {
		Instance = this;
		UnlockWeapons();
	}

	int GetPrefsValue(string key)
	{
		// Each value is stored as a one-element int array, and a key that was never written reads
		// as 0.
		if (PlayerPrefs.HasKey(key))
			return PlayerPrefsX.GetIntArray(key)[0];
		return 0;
	}

	void SetPrefsValue(string key, int value)
	{
		PlayerPrefsX.SetIntArray(key, new int[] { value });
	}

	public int GetPlayerTotalCoin() { return GetPrefsValue(GlobalVariables.PlayerLastCoins); }
	public void SetPlayerTotalCoin(int coin) { SetPrefsValue(GlobalVariables.PlayerLastCoins, coin); }
	public void AddPlayerTotalCoin(int coin) { SetPlayerTotalCoin(GetPlayerTotalCoin() + coin); }

	//道具数量: 0 飞行道具, 1 狗
	public int GetPropCount(int id) { return GetPrefsValue("PropCount" + id); }
	public void AddPropCount(int id) { SetPrefsValue("PropCount" + id, GetPropCount(id) + 1); }

	public int GetCurrentWeaponID() { return GetPrefsValue(CurCarryOnWeaponKey); }
	public void SetCuruentWeaponID(int id) { SetPrefsValue(CurCarryOnWeaponKey, id); }

	public int GetCurrentPlayerID() { return GetPrefsValue(GlobalVariables.PlayerSelectedID); }
	public List<PlayerInfo> GetPlayerInfo() { return PlayerInfoList; }

	//最远距离达到条件的武器可以购买
	void UnlockWeapons()
	{
		int farthest = GetPrefsValue(GlobalVariables.PlayerFarthestDistance);
		for (int i = 0; i < WeaponsKey.Length; i++)
		{
			// This only ever sets flags to true: with a farthest distance of 1200, Gun0 to Gun2
			// are marked buyable, and no flag is cleared.
			if (farthest >= WeaponBuyCondition[i])
				PlayerPrefsX.SetBoolArray(WeaponsKey[i] + "CanBUY", new bool[] { true });
		}
	}

	//武器配置: 每行一项属性, 各级的升级价格, 级数即最高等级
	public List<Weapon> GetWeaponsConfig(string name)
	{
		List<Weapon> config = new List<Weapon>();
		TextAsset text = Resources.Load(name) as TextAsset;
		// Each non-blank line such as "100 200 300" gives Price [100, 200, 300] and Level 3. Trim
		// drops a trailing carriage return, and the numbers must be separated by single spaces, or
		// int.Parse throws on the empty piece between them.
		foreach (string line in text.text.Split('\n'))
		{
			if (line.Trim().Length == 0)
				continue;
			Weapon w = new Weapon();
			w.Price = System.Array.ConvertAll(line.Trim().Split(' '), int.Parse);
			w.Level = w.Price.Length;
			config.Add(w);
		}
		return config;
	}

	//金币不足, 显示商店
	public void NotMoneyShowShop()
	{
		m_GameGUIManager.ShowGUI(m_PropManager.gameObject);
		m_PropManager.PropInfoInit();
		m_PropManager.CoinText.text = GetPlayerTotalCoin().ToString();
	}

	public void GameResultAction(int score, int distance, int coin)
	{
		SetPrefsValue(GlobalVariables.PlayerLastDistance, distance);
		// A best only moves up on a strictly larger value, so an equal distance leaves it as it
		// is.
		if (distance > GetPrefsValue(GlobalVariables.PlayerFarthestDistance))
			SetPrefsValue(GlobalVariables.PlayerFarthestDistance, distance);
		if (coin > GetPrefsValue(GlobalVariables.PlayerBestCoins))
			SetPrefsValue(GlobalVariables.PlayerBestCoins, coin);
		AddPlayerTotalCoin(coin);
		// This runs after the farthest distance is saved, so a distance reached in this run
		// unlocks weapons at once.
		UnlockWeapons();

		m_GameGUIManager.ShowGUI(ResultGUI);
		ResultLabels[0].text = score.ToString();
		ResultLabels[1].text = distance.ToString();
		ResultLabels[2].text = coin.ToString();
	}
}
