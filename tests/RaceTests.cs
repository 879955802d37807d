/*
 * Drives the race scene by sending OnTriggerEnter to road pieces with a chosen collider, setting
 * fields on scene components and running frames. It then checks where pieces land, which spawned
 * objects stay, barrier odds under a seeded Random, pausing, the monster's chase and the UI
 * anchors. Count tallies active objects by exact name, so clones are matched as "Name(Clone)"
 * across all pieces.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RaceTests
{
	static int Count(string name) { return Engine.Objects.Count(o => o.name == name && o.active); }
	static Collider Collider(string name) { return Game.Find(name).GetComponent<Collider>(); }

	[Fact]
	public void ThePlayerEnteringARoadsTriggerPlacesTheNextPieceOnce()
	{
		Game.Start();
		GameObject road1 = Game.Find("Road1");
		road1.SendMessage("OnTriggerEnter", Collider("Monster"));
		Assert.Null(Game.Find("Road2"));
		// Only the Player's collider counts. Road2 must appear one piece length along Road1's
		// facing, at (0, 0, 60), and the counts below are totals over both pieces.
		road1.SendMessage("OnTriggerEnter", Collider("Player"));
		Game.Near(new Vector3(0, 0, 60), Game.Find("Road2").transform.position);
		Assert.Equal(2, Count("Zombie(Clone)"));
		Assert.Equal(2, Count("Prop(Clone)"));
		Assert.Equal(2, Count("Boss(Clone)"));
		Assert.Equal(10, Count("Coin(Clone)"));
		Assert.True(Game.Find("Road2").transform.FindChild("Hole").animation.IsPlaying("HoleOpen"));
		road1.SendMessage("OnTriggerEnter", Collider("Player"));
		Assert.Null(Game.Find("Road3"));
	}

	[Fact]
	public void TurnsAndTheResetTriggerRemoveOlderPiecesWithTheirObjects()
	{
		Game.Start();
		Game.Find("Road1").GetComponent<RoadLoaerTrigger>().RoadDirection = RoadDirection.LeftAndRight;
		Game.Find("Road1").SendMessage("OnTriggerEnter", Collider("Player"));
		// Left is yaw 0 − 90, read back as 270; right is 0 + 90.
		Assert.Equal(270, Game.Find("Road2").transform.eulerAngles.y, 2);
		Assert.Equal(90, Game.Find("Road3").transform.eulerAngles.y, 2);
		// One frame lets the new pieces start before the test sets isDeleteRoad on Road2's
		// trigger.
		Engine.Step();
		//走左边的分岔: 右边那条与之前的路删掉, 下一段接在左边
		Game.Find("Road2").GetComponent<RoadLoaerTrigger>().isDeleteRoad = true;
		Game.Find("Road2").SendMessage("OnTriggerEnter", Collider("Player"));
		Assert.Null(Game.Find("Road1"));
		Assert.Null(Game.Find("Road3"));
		// Road2 sits at (0, 0, 60) facing −x, so its far end, and so Road4, is at (−60, 0, 60).
		Game.Near(new Vector3(-60, 0, 60), Game.Find("Road4").transform.position);
		Assert.Equal(10, Count("Coin(Clone)"));
		Assert.Equal(2, Count("Zombie(Clone)"));
	}

	//障碍按等级(百分比)的几率出现: 随机数为 level-1 时有, 为 level 时没有
	[Theory]
	[InlineData(1500, 30)]
	[InlineData(3000, 36)]
	[InlineData(6000, 50)]
	public void BarrierChanceGrowsWithTheDistanceRun(float meters, int level)
	{
		Game.Start();
		Game.Find("Player").GetComponent<CharacterControl>().CurrentMeters = meters;
		Road road = Game.Find("Road1").GetComponent<Road>();
		Assert.True(Barrier(road, level - 1));
		Assert.False(Barrier(road, level));
	}

	/// <summary>
	/// Finds the first seed whose first Range(0, 100) equals draw and sets it again so that value
	/// is drawn next. It then reports whether CreateObjects added a barrier, on the expectation
	/// that the barrier roll uses that draw.
	/// </summary>
	static bool Barrier(Road road, int draw)
	{
		int seed = 0;
		do
			UnityEngine.Random.seed = ++seed;
		while (UnityEngine.Random.Range(0, 100) != draw);
		UnityEngine.Random.seed = seed;
		int before = Count("Barrier(Clone)");
		road.CreateObjects();
		return Count("Barrier(Clone)") > before;
	}

	[Fact]
	public void PauseStopsThePlayerAndTheCountdownResumesIt()
	{
		GameManager gm = Game.Start();
		CharacterControl player = Game.Find("Player").GetComponent<CharacterControl>();
		player.animation.Play();
		float meters = player.CurrentMeters;
		Engine.Run(1);
		// Twenty frames in one second must add 10 meters while running.
		Assert.Equal(meters + 10, player.CurrentMeters, 1);

		Game.Tap("PlayingShow", "Button_Pause");
		Assert.True(gm.IsPaused);
		Assert.False(Collider("Button_Pause").enabled);
		Assert.False(player.animation.IsPlaying("Run"));
		meters = player.CurrentMeters;
		Engine.Run(1);
		Assert.Equal(meters, player.CurrentMeters);

		Game.Tap("PlayingShow", "Button_Continue");
		GameObject label = Game.Find("TimeCountDown(Clone)");
		Assert.Same(Game.Find("PlayingShow").transform, label.transform.parent);
		// After 1.5 s the countdown reads 4; by 5.5 s the label is destroyed, and a destroyed
		// object tests as false.
		Engine.Run(1.5f);
		Assert.Equal("4", label.GetComponent<UILabel>().text);
		Engine.Run(4);
		Assert.False(label);
		Assert.False(gm.IsPaused);
		Assert.True(Collider("Button_Pause").enabled);
		Assert.True(player.animation.IsPlaying("Run"));
	}

	[Fact]
	public void TheMonsterFollowsBehindThePlayerAndEatsWithSound()
	{
		GameManager gm = Game.Start();
		Transform player = Game.Find("Player").transform;
		MonsterFollow monster = Game.Find("Monster").GetComponent<MonsterFollow>();
		player.position = new Vector3(5, 0, 10);
		player.eulerAngles = new Vector3(0, 90, 0);
		Engine.Run(0.5f);
		// The player is at x 5 facing +x, so 2.4 behind is x 2.6, with the same yaw.
		Game.Near(new Vector3(2.6f, 0, 10), monster.transform.position);
		Assert.Equal(90, monster.transform.eulerAngles.y, 1);
		Assert.True(monster.animation.IsPlaying("Run"));

		int reached = 0;
		monster.SetFollowDistance(2.4f, 6, () => reached++);
		Engine.Run(3);
		Assert.True(reached > 0);
		// After SetFollowDistance the monster settles 6 behind, at x 5 − 6 = −1, and its callback
		// has run.
		Game.Near(new Vector3(-1, 0, 10), monster.transform.position);

		gm.GameAudioManager.isSoundOn = false;
		monster.SetMonsterState(MonsterState.Eat);
		// With sound off, the Eat state must leave the monster's audio silent; with sound on, it
		// plays looping one frame later.
		Assert.False(monster.Audio.isPlaying);
		gm.GameAudioManager.isSoundOn = true;
		monster.SetMonsterState(MonsterState.Eat);
		Engine.Step();
		Assert.True(monster.Audio.isPlaying && monster.Audio.loop);
		Assert.True(monster.animation.IsPlaying("Eat"));
	}

	[Fact]
	public void AnchorsGetTheUICameraThreeLevelsUpAndDepthZero()
	{
		Game.Start();
		foreach (UIAnchor a in Game.Find("Anchors").GetComponent<SetAnchorUICamera>().Anchors)
		{
			Assert.Same(Game.Find("UI Camera").GetComponent<Camera>(), a.uiCamera);
			Game.Near(new Vector3(10, 20, 0), a.transform.localPosition);
		}
	}
}
