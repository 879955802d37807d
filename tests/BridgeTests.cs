/*
 * Checks the game's side of the Android bridge through the stubbed AndroidJavaObject. Each test
 * starts a game and taps a method on a named object such as ZombieJavaManager. It then plays the
 * user's dialog button with Answer, or the device's network with SetNetwork, and reads the game
 * state or the printed device output. Billing reports paid only after a test sets Paid.
 */
using UnityEngine;
using Xunit;

public class BridgeTests
{
	[Fact]
	public void TheExitWindowQuitsOnlyWhenConfirmed()
	{
		Game.Start();
		Game.Tap("ZombieJavaManager", "ShowExitWindow");
		// Answer(false) sends "cancel" to the dialog's callback, so no quit may be requested.
		AndroidJavaObject.Answer(false);
		Assert.False(Application.quitRequested);
		Game.Tap("ZombieJavaManager", "ShowExitWindow");
		AndroidJavaObject.Answer(true);
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void LeavingTheRaceReloadsTheLevelWhenConfirmed()
	{
		GameManager gm = Game.Start();
		Game.Tap("ZombieJavaManager", "ShowGamePause");
		AndroidJavaObject.Answer(false);
		Assert.True(gm != null);
		Game.Tap("ZombieJavaManager", "ShowGamePauseNet");
		AndroidJavaObject.Answer(true);
		// gm still holds the old reference; it compares equal to null because the reload destroyed
		// that manager.
		Assert.True(gm == null);
		Engine.Run(1);
		Assert.True(GameManager.Instance != null);
		Assert.NotNull(Game.Find("WeaponsGroup"));
	}

	[Fact]
	public void WithoutNetworkTheSettingsAreOfferedAndOpened()
	{
		Game.Start();
		Assert.DoesNotContain("[dialog]", Game.Output(() => AndroidJavaObject.SetNetwork(true)));
		Assert.Contains("[dialog] 通知", Game.Output(() => AndroidJavaObject.SetNetwork(false)));
		Assert.Contains("[network settings opened]", Game.Output(() => AndroidJavaObject.Answer(true)));
	}

	[Fact]
	public void TipsAreShownOnTheDevice()
	{
		Game.Start();
		Assert.Contains("[tip] 你好", Game.Output(() => Game.Tap("ZombieJavaManager", "ShowTips", "你好")));
	}

	[Fact]
	public void ANewPlayerIsBoughtWithMoneyOnlyWhenPaid()
	{
		Game.Start();
		Game.Tap("WeaponAndPlayer", "WeaponView");
		Engine.Run(0.5f);
		Game.Tap("WeaponAndPlayer", "PrePlayer");
		Assert.Contains("只需3元即可拥有屠夫", Game.Output(() => Game.Tap("WeaponAndPlayer", "BuyPlayerByMoney")));
		// With Paid false the stub logs the pay code as cancelled and sends "cancel", so the buy
		// button must remain.
		Assert.Contains("YOUR_PAYCODE_06 cancelled", Game.Output(() => AndroidJavaObject.Answer(true)));
		Assert.NotNull(Game.Find("Button_BuyPlayer"));

		Game.Tap("WeaponAndPlayer", "PrePlayer");
		AndroidJavaObject.Paid = true;
		Game.Tap("WeaponAndPlayer", "BuyPlayerByMoney");
		Assert.Contains("YOUR_PAYCODE_05 paid", Game.Output(() => AndroidJavaObject.Answer(true)));
		Assert.Null(Game.Find("Button_BuyPlayer"));
		Assert.Equal("艾莉丝", Game.Label("PlayerNameLabel"));
	}

	[Fact]
	public void CoinsAreAddedOnlyWhenPaid()
	{
		GameManager gm = Game.Start();
		Game.Tap("ZombieJavaManager", "BuyCoins", 2);
		Assert.Equal(0, gm.GetPlayerTotalCoin());
		AndroidJavaObject.Paid = true;
		Game.Tap("ZombieJavaManager", "BuyCoins", 2);
		// The paid BuyCoins(2) must add 25000 coins and update the coin label to match.
		Assert.Equal(25000, gm.GetPlayerTotalCoin());
		Assert.Equal("25000", gm.m_PropManager.CoinText.text);
	}
}
