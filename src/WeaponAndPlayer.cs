/*
 * Runs the weapon shop and character selection screen. It shows each gun as locked, buyable or
 * owned, buys guns and levels up each gun's four upgrade tracks with coins, and uses camera
 * animations to switch between the weapon list and a character view where characters are bought or
 * chosen. Ownership and levels live in PlayerPrefs under keys built from GameManager key arrays
 * plus a suffix, and coin totals go through GameManager. m_CurrentWeaponID and
 * m_CurrentPlayerSelectID hold the shared selection; actions update prefs, then rerun
 * WeaponInfoInit, ShowWeaponProperty or PlayerInfoInit to refresh labels and WeaponInstance to
 * rebuild the gun.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class WeaponAndPlayer : MonoBehaviour
{

	/// <summary>
	/// Coin price per weapon index, used by WeaponBuy and by WeaponInfoInit, which reads indices
	/// 1-5 only because weapon 0 is marked owned there.
	/// </summary>
	[SerializeField]
	List<int> WeaponPrice = new List<int>();
    List<PlayerInfo> m_PlayInfoList;
    public UILabel PlayerCoinLabel;
    public UILabel PlayerBestDisLabel;
    GameManager m_GameManager;
    public GameObject WeaponsGroup;
    public GameObject UpdateGroup;
    public GameObject PlayerSelectGroup;
    //UI Control
    [HideInInspector]
    public GameObject[] PlayerArray;
    Animation m_PlayerCameraAni;
    /// <summary>
    /// Index of the character being viewed, 0-2; it can differ from the carried character until
    /// CarryOnPlayer saves it.
    /// </summary>
    int m_CurrentPlayerSelectID;
    /// <summary>
    /// Two sliders per upgrade track: index 2i shows the current level and 2i+1 the part of the bar
    /// beyond that track's maximum.
    /// </summary>
    public UISlider[] WeaPonUpgradeSlider;
    public GameObject Button_WeaponBuy;
    public GameObject Button_WeaponView;
    public Vector3 BtViewCenterPos;
    public Vector3 BtViewRightPos;
    public GameObject[] Button_Upgrades;
    public UILabel[] WeaponUpgradePriceLabel;
    /// <summary>
    /// Weapon shown in the panel, 0-5; it also picks the carry icon row and the gun prefab that
    /// gets loaded.
    /// </summary>
    int m_CurrentWeaponID;
    public GameObject CarryOnIcon;

    //Player INfo
    public GameObject PlayerPriceTeam;
    public UILabel PlayerNameLabel;
    public UILabel PlayerPriceLabel;
    public GameObject Button_BuyPlayer;
    public GameObject Button_CarryOnPlayer;
    public string[] PlayerNameString;

    //Weapon Config!
    List<Weapon> m_WeaponConfig;
    public UILabel[] WeaponPriceLabel;
    public UISprite[] WeaponPriceCoinSprte;

    /// <summary>
    /// Resets the time scale and caches GameManager, its character models and the camera animation
    /// from the main camera, all of which OnEnable and Start need.
    /// </summary>
    void Awake()
    {

        Time.timeScale = 1;
        m_GameManager = Camera.mainCamera.GetComponent<GameManager>();
        PlayerArray = m_GameManager.PlayerArray;
        m_PlayerCameraAni = Camera.mainCamera.GetComponent<Animation>();
    }
    /// <summary>
    /// Hides both panels and shows the coin total and best distance. The panels come back once the
    /// camera clip started in OnEnable has finished.
    /// </summary>
    void Start()
    {
        WeaponsGroup.SetActiveRecursively(false);
        PlayerSelectGroup.SetActiveRecursively(false);
        PlayerCoinLabel.text = m_GameManager.GetPlayerTotalCoin().ToString();
        int best = 0;
        // Only the first element of the saved array is used; with no saved key the best distance
        // shows 0.
        if (PlayerPrefs.HasKey(GlobalVariables.PlayerFarthestDistance))
            best = PlayerPrefsX.GetIntArray(GlobalVariables.PlayerFarthestDistance)[0];
        PlayerBestDisLabel.text = best.ToString();
        m_PlayInfoList = m_GameManager.GetPlayerInfo();
        WeaponInfoInit();
    }

    /// <summary>
    /// Runs each time the screen opens: it shows a character model and flies the camera to the
    /// weapon view.
    /// </summary>
    void OnEnable()
    {
        ShowPlayers();
        m_CurrentPlayerSelectID = m_GameManager.GetCurrentPlayerID();

        StartCoroutine(IEShowSmallPlayers());

    }
    void OnDisable()
    {
    }
    /// <summary>
    /// Rebuilds the price labels of weapons 1-5 from prefs flags. Only whether a key exists is
    /// checked: a CanBUY key unlocks a weapon and a Bought key marks it owned. Unlocked but unowned
    /// shows the coin price, owned shows nothing, and locked shows the distance condition followed
    /// by M, each with a colour tag. Weapon 0 is marked owned on every call, and m_CurrentWeaponID
    /// is saved as the carried weapon.
    /// </summary>
    void WeaponInfoInit()
    {

        //第一把枪默认已经购买

        PlayerPrefsX.SetStringArray(m_GameManager.WeaponsKey[0] +
            "Bought", new string[]{"HasBought"});

        for (int i = 1; i < 6; i++)
        {

            bool canbuy = PlayerPrefs.HasKey(m_GameManager.WeaponsKey[i] +
                "CanBUY");

            bool hasbought = PlayerPrefs.HasKey(m_GameManager.WeaponsKey[i] +
                "Bought");

            if (canbuy && !hasbought)
            {
                WeaponPriceCoinSprte[i].enabled = true;
                WeaponPriceLabel[i].text = "[E0CDCD]" + WeaponPrice[i];
            }
            else if (canbuy && hasbought)
            {
                WeaponPriceCoinSprte[i].enabled = false;
                WeaponPriceLabel[i].text = string.Empty;
            }
            else
            {
                WeaponPriceCoinSprte[i].enabled = false;
                WeaponPriceLabel[i].text = "[F90506]" + m_GameManager.WeaponBuyCondition[i]
                    + "M";
            }
        }
        PlayerPrefsX.SetIntArray(m_GameManager.CurCarryOnWeaponKey, new int[] { m_CurrentWeaponID });
        // Rows are 105 units apart starting at y 370, so weapon 2 puts the icon at y 160.
        CarryOnIcon.transform.localPosition = new Vector3(152.5f, 370 - m_CurrentWeaponID * 105);
    }
    /// <summary>
    /// Opens the upgrade panel beside the row of weaponID and chooses which buttons show from its
    /// CanBUY and Bought flags. It then fills the four upgrade tracks and finally tries to carry
    /// the weapon.
    /// </summary>
    void ShowWeaponProperty(int weaponID)
    {

        bool upgradeshow = true;

        m_CurrentWeaponID = weaponID;
        if (!UpdateGroup.active)
            UpdateGroup.SetActiveRecursively(true);

        // The panel's y follows the row at 335 - 105 * id, so weapon 1 sits at y 230.
        UpdateGroup.transform.localPosition = new Vector3(-12, 335 - weaponID * 105, -60);
        bool canbuy = PlayerPrefs.HasKey(m_GameManager.WeaponsKey[weaponID] + "CanBUY");
        bool hasbought = PlayerPrefs.HasKey(m_GameManager.WeaponsKey[weaponID] + "Bought");
        if (canbuy && !hasbought)
        {
            Debug.Log("可购买");

            //升级不可见
            Button_WeaponBuy.SetActiveRecursively(true);
            Button_WeaponView.SetActiveRecursively(true);

            foreach (var bt in Button_Upgrades)
                bt.SetActiveRecursively(false);





        }
        else if (canbuy && hasbought)
        {
            //显示升级面板
            foreach (var bt in Button_Upgrades)
                bt.SetActiveRecursively(true);

            if (m_GameManager.GetCurrentWeaponID() == m_CurrentWeaponID)
            {
                Debug.Log("已购买并装备");
                Button_WeaponBuy.SetActiveRecursively(false);
                Button_WeaponView.SetActiveRecursively(true);
            }
            else
            {
                Debug.Log("已购买但未装备");
                Button_WeaponBuy.SetActiveRecursively(false);
                Button_WeaponView.SetActiveRecursively(true);

            }




        }
        else
        {
            Debug.Log("未达到购买条件");
            Button_WeaponBuy.SetActiveRecursively(false);

            Button_WeaponView.SetActiveRecursively(true);
            foreach (var bt in Button_Upgrades)
                bt.SetActiveRecursively(false);
            upgradeshow = false;
        }

        // m_WeaponConfig keeps this weapon's four track configs afterwards, so WeaponUpgrade only
        // works after this has run for the same weapon.
        m_WeaponConfig = m_GameManager.GetWeaponsConfig("WeaponConfig" + weaponID);
        // Each track's level is stored under WeaponsKey[track] plus the weapon id, so the track
        // index reuses the weapon key array. A missing key is created at level 1, and Price[level]
        // is the cost of the next upgrade.
        for (int i = 0; i < 4; i++)
        {
            int level = 0;
            int price = 0;
            if (PlayerPrefs.HasKey(m_GameManager.WeaponsKey[i] + m_CurrentWeaponID))
            {
                level = PlayerPrefsX.GetIntArray(m_GameManager.WeaponsKey[i] + m_CurrentWeaponID)[0];
                if (level < m_WeaponConfig[i].Level)
                {
                    price = m_WeaponConfig[i].Price[level];
                }

            }
            else
            {
                level = 1;
                PlayerPrefsX.SetIntArray(m_GameManager.WeaponsKey[i] + m_CurrentWeaponID, new int[] { level });
                price = m_WeaponConfig[i].Price[level];
            }
            int index = i * 2;
            // A level at or above the track's maximum, or a level of 0, shows MAX and hides that
            // track's upgrade button.
            if (level > 0 && level < m_WeaponConfig[i].Level)
            {
                WeaponUpgradePriceLabel[i].text = price.ToString();
            }
            else
            {
                WeaponUpgradePriceLabel[i].text = "MAX";
                Debug.Log("level is " + level);
                Button_Upgrades[i].SetActiveRecursively(false);
            }
            // Each level fills one sixth of the bar. For example, level 2 with a maximum of 4
            // gives 0.33 filled and 1 - 0.67 = 0.33 marked as beyond the maximum.
            WeaPonUpgradeSlider[index].sliderValue = 0.16666667f * level;
            WeaPonUpgradeSlider[index + 1].sliderValue = 1.0f - 0.16666667f * m_WeaponConfig[i].Level;

        }
        // Owned weapons center the view button; buyable ones move it right to make room for the
        // buy button.
        if (hasbought)
        {
            Button_WeaponView.transform.localPosition = BtViewCenterPos;
        }
        else if (canbuy && !hasbought)
        {
            Button_WeaponView.transform.localPosition = BtViewRightPos;
        }
        else
        {
            Button_WeaponView.transform.localPosition = BtViewCenterPos;
        }
        // WeaponCarry returns at once unless the weapon is owned, so viewing a weapon equips it
        // only when it is owned.
        WeaponCarry();
    }



    /// <summary>
    /// Raises track id of the current weapon by one level and charges Price[level] from
    /// m_WeaponConfig. It returns early when the level key is missing, the track is at its maximum,
    /// or coins fall short. In that last case CheckToShowShop has already opened the shop.
    /// </summary>
    void WeaponUpgrade(int id)
    {
        Debug.Log("武器升级:" + id);
        if (!PlayerPrefs.HasKey(m_GameManager.WeaponsKey[id] + m_CurrentWeaponID))
            return;
        bool canUpdate = false;

        int level = 0;

        if (PlayerPrefs.HasKey(m_GameManager.WeaponsKey[id] + m_CurrentWeaponID))
            level = PlayerPrefsX.GetIntArray(m_GameManager.WeaponsKey[id] + m_CurrentWeaponID)[0];
        //满级 
        if (level >= m_WeaponConfig[id].Level)
            return;
        int playercoin = m_GameManager.GetPlayerTotalCoin();
        int needCoin = m_WeaponConfig[id].Price[level];
        CheckToShowShop(needCoin);

        if (playercoin < needCoin)
        {
            Debug.Log("show not enough money.");
            return;
        }

        if (PlayerPrefs.HasKey(m_GameManager.WeaponsKey[id] + m_CurrentWeaponID))
        {
            level = PlayerPrefsX.GetIntArray(m_GameManager.WeaponsKey[id] + m_CurrentWeaponID)[0];
            Debug.LogWarning("level" + level + " ///" + m_WeaponConfig[id].Level);
            if (level < m_WeaponConfig[id].Level && playercoin >= needCoin)
            {
                level += 1;
                canUpdate = true;
            }

        }
        else
        {
            needCoin = m_WeaponConfig[id].Price[level];
            canUpdate = true;
            level = 1;
        }
        //保存等级;
        PlayerPrefsX.SetIntArray(m_GameManager.WeaponsKey[id] +
            m_CurrentWeaponID, new int[] { level });
        // Example: with 1200 coins and Price[2] = 500, a track at level 2 moves to level 3 and
        // leaves 700 coins.
        if (canUpdate && playercoin >= needCoin)
        {
            playercoin -= needCoin;
            m_GameManager.SetPlayerTotalCoin(playercoin);
            PlayerCoinLabel.text = m_GameManager.GetPlayerTotalCoin().ToString();
        }
        //，刷新显示
        ShowWeaponProperty(m_CurrentWeaponID);

    }

    /// <summary>
    /// Reloads the current weapon's config, sets all four tracks to their maximum level, then
    /// redraws the panel.
    /// </summary>
    void SetWeaponFullLevle()
    {
        Debug.Log("SetWeaponFullLevle:" + m_CurrentWeaponID);
        m_WeaponConfig = m_GameManager.GetWeaponsConfig("WeaponConfig" + m_CurrentWeaponID);
        Debug.Log(m_WeaponConfig[0].Level);
        Debug.Log(m_WeaponConfig[1].Level);
        Debug.Log(m_WeaponConfig[2].Level);
        Debug.Log(m_WeaponConfig[3].Level);
        PlayerPrefsX.SetIntArray(m_GameManager.WeaponsKey[0] +
           m_CurrentWeaponID, new int[] { m_WeaponConfig[0].Level });
        PlayerPrefsX.SetIntArray(m_GameManager.WeaponsKey[1] +
           m_CurrentWeaponID, new int[] { m_WeaponConfig[1].Level });
        PlayerPrefsX.SetIntArray(m_GameManager.WeaponsKey[2] +
           m_CurrentWeaponID, new int[] { m_WeaponConfig[2].Level });
        PlayerPrefsX.SetIntArray(m_GameManager.WeaponsKey[3] +
           m_CurrentWeaponID, new int[] { m_WeaponConfig[3].Level });

        ShowWeaponProperty(m_CurrentWeaponID);
    }

    /// <summary>
    /// For an owned weapon, saves it as carried, tells GameManager, rebuilds the gun on the model
    /// and refreshes the list; unowned weapons are ignored.
    /// </summary>
    void WeaponCarry()
    {
        Debug.Log("WeaponCarry");
        bool hasbought = PlayerPrefs.HasKey(m_GameManager.WeaponsKey[m_CurrentWeaponID] + "Bought");
        if (!hasbought)
            return;
        PlayerPrefsX.SetIntArray(m_GameManager.CurCarryOnWeaponKey, new int[] { m_CurrentWeaponID });
        CarryOnIcon.transform.localPosition = new Vector3(152.5f, 370 - m_CurrentWeaponID * 105);
        m_GameManager.SetCuruentWeaponID(m_CurrentWeaponID);
        WeaponInstance();

        WeaponInfoInit();
    }

    /// <summary>
    /// Charges WeaponPrice for the current weapon and marks it Bought. When coins fall short, the
    /// shop opens and nothing is bought. The list is refreshed before the panel, and the panel
    /// refresh also carries the new weapon.
    /// </summary>
    void WeaponBuy()
    {
        CheckToShowShop(WeaponPrice[m_CurrentWeaponID]);

        int coin = m_GameManager.GetPlayerTotalCoin();
        if (coin >= WeaponPrice[m_CurrentWeaponID])
        {
            coin -= WeaponPrice[m_CurrentWeaponID];
            m_GameManager.SetPlayerTotalCoin(coin);
            PlayerCoinLabel.text = m_GameManager.GetPlayerTotalCoin().ToString();
            PlayerPrefsX.SetStringArray(m_GameManager.WeaponsKey[m_CurrentWeaponID] +
            "Bought", new string[]{"HasBought"});

            WeaponInfoInit();
            ShowWeaponProperty(m_CurrentWeaponID);
            WeaponInstance();
        }

    }

    void HideWeaponProperty()
    {
        Debug.Log("HideWeaponProperty");
        UpdateGroup.SetActiveRecursively(false);
    }

    /// <summary>
    /// Moves the camera to the character view and rebuilds the gun on the shown model.
    /// </summary>
    void WeaponView()
    {
        ShowBigPlayers();
        WeaponInstance();
    }
    /// <summary>
    /// Destroys the gun GameManager holds and attaches a fresh instance of the current weapon's
    /// prefab to the selected character. Weapons 0 and 1 use the short-gun mount and idle clip, and
    /// the rest use the long-gun ones. The muzzle light and shot effect are switched off so the gun
    /// looks idle.
    /// </summary>
    void WeaponInstance()
    {
        WeaponParents wps = PlayerArray[m_CurrentPlayerSelectID].GetComponent<WeaponParents>();
        Transform parent;
        if (m_CurrentWeaponID <= 1)
            parent = wps.ShortGunParent;
        else
            parent = wps.LongGunParent;

        if (m_GameManager.CurrentInstanceWeapon)
            Destroy(m_GameManager.CurrentInstanceWeapon);
        // The id is appended as one digit after the 0, so weapon 3 loads Gun/3CR_Gun_03.
        GameObject gun = Instantiate(Resources.Load("Gun/3CR_Gun_0" + m_CurrentWeaponID)) as GameObject;
        string CurrentGunaction;
        if (m_CurrentWeaponID <= 1)
            CurrentGunaction = "3CR_Wait";
        else
            CurrentGunaction = "3CR_WaitLongGun";

        Animation gunAni = PlayerArray[m_CurrentPlayerSelectID].GetComponent<WeaponParents>().PlayerAni;
        gunAni.clip = gunAni.GetClip(CurrentGunaction);
        gunAni.Play();

        gun.transform.FindChild("muzzleFlash").GetComponent<Light>().enabled = false;
        gun.transform.parent = parent;
        // Zeroing the local transform lets the mount point alone decide the gun's pose.
        gun.transform.localPosition = Vector3.zero;
        gun.transform.localScale = Vector3.one;
        gun.transform.localEulerAngles = Vector3.zero;
        m_GameManager.CurrentInstanceWeapon = gun;
        Gun g = gun.GetComponent<Gun>();
        g.ShotEffect.renderer.enabled = false;
    }

    //显示小玩家
    IEnumerator IEShowSmallPlayers()
    {
        // Starts from the carried weapon and shows the weapon list only after the ToWeapons clip
        // has run its full length.
        m_CurrentWeaponID = m_GameManager.GetCurrentWeaponID();
        WeaponInstance();
        float time = m_PlayerCameraAni["ToWeapons"].length;
        m_PlayerCameraAni["ToWeapons"].speed = 1;
        m_PlayerCameraAni.Play("ToWeapons");
        yield return new WaitForSeconds(time);

        WeaponsGroup.SetActiveRecursively(true);
        UpdateGroup.SetActiveRecursively(false);
        ShowPlayers();
    }

    void ShowBigPlayers()
    {
        StartCoroutine(IEShowBigPlayers());
    }
    //显示大玩家
    IEnumerator IEShowBigPlayers()
    {
        // Waits for the ToPlayers clip, then swaps to the character panel and fills in its price
        // and name.
        float time = m_PlayerCameraAni["ToPlayers"].length;
        m_PlayerCameraAni["ToPlayers"].speed = 1;
        m_PlayerCameraAni.Play("ToPlayers");
        yield return new WaitForSeconds(time);
        WeaponsGroup.SetActiveRecursively(false);
        PlayerSelectGroup.SetActiveRecursively(true);
        PlayerInfoInit();
    }
    void BackToWeapons()
    {
        StartCoroutine(IEBackToWeapons());
    }
    IEnumerator IEBackToWeapons()
    {
        m_CurrentWeaponID = m_GameManager.GetCurrentWeaponID();
        float time = m_PlayerCameraAni["ToPlayers"].length;
        // Starting at the clip's end with speed -1 plays ToPlayers backwards, returning the camera
        // to the weapon view.
        m_PlayerCameraAni["ToPlayers"].time = time;
        m_PlayerCameraAni["ToPlayers"].speed = -1;
        m_PlayerCameraAni.Play("ToPlayers");
        yield return new WaitForSeconds(time);
        WeaponsGroup.SetActiveRecursively(true);
        PlayerSelectGroup.SetActiveRecursively(false);
        UpdateGroup.SetActiveRecursively(false);
        // Reloads the selection from GameManager, so a browsed character that was not carried is
        // no longer shown.
        m_CurrentPlayerSelectID = m_GameManager.GetCurrentPlayerID();
        ShowPlayers();
        WeaponInstance();
    }

    /// <summary>
    /// Steps to the previous of the three characters, wrapping from 0 to 2.
    /// </summary>
    void PrePlayer()
    {
        if (m_CurrentPlayerSelectID > 0)
            -- m_CurrentPlayerSelectID;
        else
            m_CurrentPlayerSelectID = 2;

		ShowPlayers ();
		PlayerInfoInit();
        WeaponInstance();
    }
    void NextPlayer()
    {
		// Indices 0 and 1 advance, and 2 wraps back to 0.
		if (m_CurrentPlayerSelectID <= 1)
            ++ m_CurrentPlayerSelectID;
        else
            m_CurrentPlayerSelectID = 0;
        ShowPlayers();
        PlayerInfoInit();
        WeaponInstance();
    }
    /// <summary>
    /// Activates only the model at m_CurrentPlayerSelectID; the loop covers exactly three models.
    /// </summary>
    void ShowPlayers()
    {
        for (int i = 0; i < 3; i++)
        {
            PlayerArray[i].SetActiveRecursively(i == m_CurrentPlayerSelectID);
        }
    }

	/// <summary>
	/// Character 0 is marked owned on every call. Owned characters hide the price and show the
	/// carry button. Others show the price from m_PlayInfoList with the yuan unit, plus the buy
	/// button. Ownership is keyed as PlayerBuyKey[id] + "Bought" + id.
	/// </summary>
	void PlayerInfoInit()
	{
        //默认的玩家

        PlayerPrefsX.SetBoolArray(m_GameManager.PlayerBuyKey[0] + "Bought" + 0,
        new bool[] { true });

        if (m_CurrentPlayerSelectID == 0 || PlayerPrefs.HasKey(m_GameManager.PlayerBuyKey[m_CurrentPlayerSelectID] + "Bought" +
			m_CurrentPlayerSelectID))
		{
			PlayerPriceLabel.text = string.Empty;
			PlayerPriceTeam.SetActiveRecursively(false);
			Button_BuyPlayer.SetActiveRecursively(false);
			Button_CarryOnPlayer.SetActiveRecursively(true);
		}
		else
		{
			PlayerPriceLabel.text = m_PlayInfoList[m_CurrentPlayerSelectID].PlayerPrice + "元";
			PlayerPriceTeam.SetActiveRecursively(true);
			Button_BuyPlayer.SetActiveRecursively(true);
			Button_CarryOnPlayer.SetActiveRecursively(false);
		}
		PlayerNameLabel.text = PlayerNameString[m_CurrentPlayerSelectID];
	}
	/// <summary>
	/// Buys the shown character with coins at its PlayerPrice and marks it owned; with too few
	/// coins nothing happens.
	/// </summary>
	void BuyPlayer()
	{
        Debug.Log("BuyPlayer");
		int coin = m_GameManager.GetPlayerTotalCoin();
		int needprice = m_PlayInfoList[m_CurrentPlayerSelectID].PlayerPrice;
        Debug.Log(coin + "|||" + needprice);
		//解锁角色
		if (coin >= needprice)
		{
			coin -= needprice;
			m_GameManager.SetPlayerTotalCoin(coin);
			PlayerCoinLabel.text = m_GameManager.GetPlayerTotalCoin().ToString();
			PlayerPrefsX.SetBoolArray(m_GameManager.PlayerBuyKey[m_CurrentPlayerSelectID] + "Bought" +
				m_CurrentPlayerSelectID, new bool[]{true});

			PlayerInfoInit();
		}
	}

    /// <summary>
    /// Starts a real-money purchase of the shown character; on success ZombieJavaManager calls
    /// BuyPlayerSuccess.
    /// </summary>
    void BuyPlayerByMoney()
    {
        ZombieJavaManager.Instance.ShowBuyNewPlayer(m_CurrentPlayerSelectID);
    }


    /// <summary>
    /// Marks whichever character is shown at callback time as owned, so the selection must not
    /// change while the payment is open.
    /// </summary>
    public void BuyPlayerSuccess()
    {
        PlayerPrefsX.SetBoolArray(m_GameManager.PlayerBuyKey[m_CurrentPlayerSelectID] + "Bought" +
                m_CurrentPlayerSelectID, new bool[] { true });
       
        PlayerInfoInit();
    }
	/// <summary>
	/// Saves the shown character as selected and plays the camera back to the weapons.
	/// </summary>
	void CarryOnPlayer()
	{
		PlayerPrefsX.SetIntArray(GlobalVariables.PlayerSelectedID, 
			new int[]{m_CurrentPlayerSelectID});
		BackToWeapons();
	}
	
	/// <summary>
	/// When coins are below the amount, tags the shop as opened from the weapon shop and has
	/// GameManager show it. It does not stop the caller, so callers check the coins again.
	/// </summary>
	public void CheckToShowShop(int coin)
	{
		int playercoin = m_GameManager.GetPlayerTotalCoin();
		if(playercoin < coin)
		{
            GlobalVariables.GameShowShopType = ShowShopType.WeaponShopToShop;
			m_GameManager.NotMoneyShowShop();
			return;
		}	
		
		
	}


}
