/*
 * Tests the weapon and player screen. Start's before action writes saves such as coins, farthest
 * distance and bought flags. The test then taps screen methods and checks labels, which buttons
 * exist, saved levels and coins, and the carried weapon. Keys such as Gun00 and Gun30 hold int
 * arrays that Game.Prefs reads back as a single level.
 */
using UnityEngine;
using Xunit;

public class WeaponScreenTests
{
	[Fact]
	public void OpeningShowsCoinsBestDistanceWeaponStatesAndTheCarriedGun()
	{
		GameManager gm = Game.Start(() =>
		{
			Game.Save(GlobalVariables.PlayerLastCoins, 1200);
			Game.Save(GlobalVariables.PlayerFarthestDistance, 1500);
			PlayerPrefsX.SetStringArray("Gun2Bought", new string[] { "HasBought" });
		});
		Assert.Equal("1200", Game.Label("PlayerCoinLabel"));
		Assert.Equal("1500", Game.Label("PlayerBestDisLabel"));
		// Price labels carry NGUI [RRGGBB] colour prefixes. Weapon 1 shows its price of 1000,
		// bought weapon 2 shows nothing, and weapon 3 shows a 2000M distance mark, since only 1500
		// is saved.
		Assert.Equal("[E0CDCD]1000", Game.Label("WeaponPrice1"));
		Assert.Equal("", Game.Label("WeaponPrice2"));
		Assert.Equal("[F90506]2000M", Game.Label("WeaponPrice3"));
		Assert.Null(Game.Find("UpdateGroup"));
		Assert.Equal("ShortGunParent", gm.CurrentInstanceWeapon.transform.parent.gameObject.name);
		Assert.Same(gm.PlayerArray[0].transform, gm.CurrentInstanceWeapon.transform.root);
		Assert.True(gm.PlayerArray[0].animation.IsPlaying("3CR_Wait"));
	}

	[Fact]
	public void WeaponPropertyShowsUpgradesOnlyForABoughtWeapon()
	{
		Game.Start(() => Game.Save(GlobalVariables.PlayerFarthestDistance, 600));
		Game.Tap("WeaponAndPlayer", "ShowWeaponProperty", 0);
		Assert.Equal("100", Game.Label("UpgradePrice0"));
		Assert.Equal("80", Game.Label("UpgradePrice2"));
		// With no save for weapon 0, the slider is expected at 1/6, to three decimals.
		Assert.Equal(1 / 6f, Game.Find("UpgradeSlider0").GetComponent<UISlider>().sliderValue, 3);
		Assert.NotNull(Game.Find("Button_Upgrade3"));
		Assert.Null(Game.Find("Button_WeaponBuy"));
		Game.Tap("WeaponAndPlayer", "ShowWeaponProperty", 1);
		Assert.NotNull(Game.Find("Button_WeaponBuy"));
		Assert.Null(Game.Find("Button_Upgrade0"));
		Game.Near(new Vector3(80, -60, 0), Game.Find("Button_WeaponView").transform.localPosition);
		// Weapon 3, with only 600 m saved, offers neither buying nor upgrades.
		Game.Tap("WeaponAndPlayer", "ShowWeaponProperty", 3);
		Assert.Null(Game.Find("Button_WeaponBuy"));
		Assert.Null(Game.Find("Button_Upgrade0"));
		Game.Tap("WeaponAndPlayer", "HideWeaponProperty");
		Assert.Null(Game.Find("UpdateGroup"));
	}

	[Fact]
	public void UpgradePaysOneLevelButNotAtTheTopNorWithoutCoins()
	{
		GameManager gm = Game.Start();
		GameObject screen = Game.Find("WeaponAndPlayer");
		gm.SetPlayerTotalCoin(150);
		screen.SendMessage("ShowWeaponProperty", 0);
		// The upgrade raises the saved level to 2 and costs the shown 100, leaving 50 of 150; the
		// next price reads 200.
		screen.SendMessage("WeaponUpgrade", 0);
		Assert.Equal(2, Game.Prefs("Gun00"));
		Assert.Equal(50, gm.GetPlayerTotalCoin());
		Assert.Equal("200", Game.Label("UpgradePrice0"));

		screen.SendMessage("SetWeaponFullLevle");
		Assert.Equal(6, Game.Prefs("Gun30"));
		Assert.Equal("MAX", Game.Label("UpgradePrice3"));
		// At level 6 the label reads MAX, and a further upgrade changes neither the level nor the
		// coins.
		screen.SendMessage("WeaponUpgrade", 3);
		Assert.Equal(6, Game.Prefs("Gun30"));
		Assert.Equal(50, gm.GetPlayerTotalCoin());

		Game.Save("Gun10", 3);
		// At level 3 with only 50 coins the upgrade fails: the level and coins stay, the weapon
		// screen is left, and the coin label shows 50.
		screen.SendMessage("WeaponUpgrade", 1);
		Assert.Equal(3, Game.Prefs("Gun10"));
		Assert.Equal(50, gm.GetPlayerTotalCoin());
		Assert.Null(Game.Find("WeaponAndPlayer"));
		Assert.Equal("50", Game.Label("CoinText"));
	}

	[Fact]
	public void BuyingAWeaponPaysAndCarriesItOrOpensTheShop()
	{
		GameManager gm = Game.Start(() => Game.Save(GlobalVariables.PlayerFarthestDistance, 1500));
		GameObject screen = Game.Find("WeaponAndPlayer");
		gm.SetPlayerTotalCoin(2500);
		screen.SendMessage("ShowWeaponProperty", 1);
		// 2500 − 1000 leaves 1500. Weapon 1 becomes bought, so its price label empties, and it is
		// now carried.
		screen.SendMessage("WeaponBuy");
		Assert.Equal(1500, gm.GetPlayerTotalCoin());
		Assert.Equal("", Game.Label("WeaponPrice1"));
		Assert.Equal(1, gm.GetCurrentWeaponID());
		Assert.Equal("3CR_Gun_01(Clone)", gm.CurrentInstanceWeapon.name);

		screen.SendMessage("ShowWeaponProperty", 2);
		// Buying weapon 2 with 1500 coins must pay and save nothing and bring up PropManager
		// instead.
		screen.SendMessage("WeaponBuy");
		Assert.Equal(1500, gm.GetPlayerTotalCoin());
		Assert.False(PlayerPrefs.HasKey("Gun2Bought"));
		Assert.NotNull(Game.Find("PropManager"));
	}

	[Fact]
	public void PlayersGoInARingAndTheChosenOneIsCarriedBackToTheWeapons()
	{
		GameManager gm = Game.Start();
		Game.Tap("WeaponAndPlayer", "WeaponView");
		Engine.Run(0.5f);
		Assert.Null(Game.Find("WeaponsGroup"));
		Assert.Equal("大兵", Game.Label("PlayerNameLabel"));
		Game.Tap("WeaponAndPlayer", "PrePlayer");
		// PrePlayer goes from the first player to the previous one in the ring, showing its name
		// and price, and hides PlayerModel0.
		Assert.Equal("屠夫", Game.Label("PlayerNameLabel"));
		Assert.Equal("3元", Game.Label("PlayerPriceLabel"));
		Assert.Null(Game.Find("PlayerModel0"));
		Game.Tap("WeaponAndPlayer", "NextPlayer");
		Assert.Equal("大兵", Game.Label("PlayerNameLabel"));
		Game.Tap("WeaponAndPlayer", "NextPlayer");
		Game.Tap("WeaponAndPlayer", "BuyPlayer");
		Assert.NotNull(Game.Find("Button_BuyPlayer"));
		gm.SetPlayerTotalCoin(5);
		Game.Tap("WeaponAndPlayer", "BuyPlayer");
		// Without coins the button stays; with 5 coins this player costs 2, leaving 3.
		Assert.Equal(3, gm.GetPlayerTotalCoin());
		Assert.Null(Game.Find("Button_BuyPlayer"));

		Game.Tap("WeaponAndPlayer", "CarryOnPlayer");
		// Carrying on plays the camera's ToPlayers clip backwards at speed −1. After 0.5 s, player
		// 1 is current and holds the weapon.
		Assert.Equal(-1, Camera.mainCamera.animation["ToPlayers"].speed);
		Engine.Run(0.5f);
		Assert.Equal(1, gm.GetCurrentPlayerID());
		Assert.Null(Game.Find("PlayerSelectGroup"));
		Assert.NotNull(Game.Find("WeaponsGroup"));
		Assert.Same(gm.PlayerArray[1].transform, gm.CurrentInstanceWeapon.transform.root);
	}
}
