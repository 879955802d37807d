/*
 * Tests the mystery box under Unity's seeded Random. A seed is searched so that the box's draw
 * from LuckyNumber gives the wanted reward, and it is then set again so the game's own draw
 * repeats it. The tests open one box during play, open two boxes at the game end before the result
 * screen, and check what GameResultAction saves.
 */
using UnityEngine;
using Xunit;

public class MysteryBoxTests
{
	[Theory]
	[InlineData(10000)]
	[InlineData(20000)]
	[InlineData(0)]
	public void OpeningTheBoxInTheGameGivesTheLuckyReward(int kind)
	{
		GameManager gm = Game.Start();
		MysteryBox box = Game.Find("MysteryBox").GetComponent<MysteryBox>();
		// kind 0 asks for any reward below 10000. 10000 and 20000 are matched exactly, and by the
		// asserts below they give the first or second prop instead of coins.
		int seed = 0, reward;
		do
		{
			UnityEngine.Random.seed = ++seed;
			reward = box.LuckyNumber[UnityEngine.Random.Range(0, 15)];
		} while (kind == 0 ? reward >= 10000 : reward != kind);

		Game.Tap("MysteryBox", "ShowMysteryBox");
		Assert.False(box.UICam.enabled);
		Engine.Step();
		Assert.Null(Game.Find("TapButton"));
		// 0.45 s is nine more frames, so TapButton must appear within the box's first half second.
		Engine.Run(0.45f);
		Assert.NotNull(Game.Find("TapButton"));
		UnityEngine.Random.seed = seed;
		Game.Tap("MysteryBox", "ShowBoxOpen");
		Engine.Run(2);
		Assert.Equal(kind == 10000 ? "1" : "0", gm.m_PropManager.PropCountText[0].text);
		Assert.Equal(kind == 20000 ? "1" : "0", gm.m_PropManager.PropCountText[1].text);
		Assert.Equal(kind == 0 ? reward : 0, gm.GetPlayerTotalCoin());
		Assert.Equal(gm.GetPlayerTotalCoin().ToString(), gm.m_PropManager.CoinText.text);
		if (kind == 0)
			Assert.Equal("获得" + reward + "金币!", Game.Label("UILabelGetCoin"));

		// A second ShowBoxOpen closes the box: both cameras come back on and TapButton is gone.
		Game.Tap("MysteryBox", "ShowBoxOpen");
		Assert.True(box.UICam.enabled && box.MainCam.enabled);
		Assert.Null(Game.Find("TapButton"));
	}

	[Fact]
	public void AtTheGameEndEachBoxOpensInTurnThenTheResultShows()
	{
		GameManager gm = Game.Start();
		MysteryBox box = Game.Find("MysteryBox").GetComponent<MysteryBox>();
		box.IsGameResultShow = true;
		box.GameResultMysBoxCount = 2;
		box.SetResultValue(100, 1200, 300);
		UnityEngine.Random.seed = 3;
		// The expected total starts at the 300 passed to SetResultValue and adds each box reward
		// below 10000, drawn in the same order from seed 3.
		int coins = 300;
		for (int i = 0; i < 2; i++)
		{
			int reward = box.LuckyNumber[UnityEngine.Random.Range(0, 15)];
			coins += reward < 10000 ? reward : 0;
		}
		UnityEngine.Random.seed = 3;

		Game.Tap("MysteryBox", "ShowMysteryBox");
		// For each box: wait half a second, open it, wait two seconds, then close it. The result
		// screen must not appear until both boxes are done.
		for (int i = 0; i < 2; i++)
		{
			Engine.Run(0.5f);
			Assert.Null(Game.Find("GameResult"));
			Game.Tap("MysteryBox", "ShowBoxOpen");
			Engine.Run(2);
			Game.Tap("MysteryBox", "ShowBoxOpen");
		}
		Assert.Equal("", gm.m_PropManager.CoinText.text);
		Assert.NotNull(Game.Find("GameResult"));
		Assert.Equal("100 1200 300", string.Join(" ", Game.Label("Result0"), Game.Label("Result1"), Game.Label("Result2")));
		Assert.Equal(coins, gm.GetPlayerTotalCoin());
		Assert.Equal(1200, Game.Prefs(GlobalVariables.PlayerFarthestDistance));
	}

	[Fact]
	public void ResultKeepsTheBestAndUnlocksWeaponsByTheFarthestDistance()
	{
		GameManager gm = Game.Start();
		gm.GameResultAction(50, 2000, 40);
		// The last distance is overwritten with 900, but the best 2000 and 40 stay, while coins
		// add up to 40 + 20 = 60.
		gm.GameResultAction(10, 900, 20);
		Assert.Equal(900, Game.Prefs(GlobalVariables.PlayerLastDistance));
		Assert.Equal(2000, Game.Prefs(GlobalVariables.PlayerFarthestDistance));
		Assert.Equal(40, Game.Prefs(GlobalVariables.PlayerBestCoins));
		Assert.Equal(60, gm.GetPlayerTotalCoin());
		Assert.True(PlayerPrefs.HasKey("Gun3CanBUY"));
		Assert.False(PlayerPrefs.HasKey("Gun4CanBUY"));
	}
}
