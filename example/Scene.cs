// 游戏的场景, 按 Unity 加载它的方式搭建: 对象, 组件, 面板里设的值, 空白的预制体和动画片段
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Build makes each object at the top level unless a parent is given. Parts the game copies at run
/// time are deactivated as prefabs, and private inspector fields are filled through Set.
/// </summary>
public static class Scene
{
	//新的一局: 清空引擎和存档, 加载场景
	public static void Load()
	{
		Engine.Reset();
		Engine.Level = Build;
		Build();
	}

	static void Build()
	{
		//主摄像机
		GameObject cam = Obj("Main Camera");
		// Camera.mainCamera looks for an active object with this tag.
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		UICamera mainUICam = cam.AddComponent<UICamera>();
		GameManager gm = cam.AddComponent<GameManager>();
		Ani(cam, "ToWeapons", "ToPlayers");
		Camera uiCam = Add<Camera>("UI Camera");

		//武器与角色界面
		WeaponAndPlayer wp = Add<WeaponAndPlayer>("WeaponAndPlayer");
		GameObject screen = wp.gameObject;
		// WeaponPrice is private, so it is set through reflection; its six entries line up by
		// index with the six guns, price labels and coin sprites made below.
		Set(wp, "WeaponPrice", new List<int> { 0, 1000, 2000, 3000, 5000, 8000 });
		wp.PlayerCoinLabel = Add<UILabel>("PlayerCoinLabel", screen);
		wp.PlayerBestDisLabel = Add<UILabel>("PlayerBestDisLabel", screen);
		wp.WeaponsGroup = Obj("WeaponsGroup", screen);
		wp.WeaponPriceLabel = Many<UILabel>("WeaponPrice", wp.WeaponsGroup, 6);
		wp.WeaponPriceCoinSprte = Many<UISprite>("WeaponCoin", wp.WeaponsGroup, 6);
		wp.CarryOnIcon = Obj("CarryOnIcon", wp.WeaponsGroup);
		wp.UpdateGroup = Obj("UpdateGroup", wp.WeaponsGroup);
		// Each upgrade button is made as a collider on its own object, and the array keeps those
		// objects.
		wp.Button_Upgrades = System.Array.ConvertAll(Many<Collider>("Button_Upgrade", wp.UpdateGroup, 4), c => c.gameObject);
		wp.WeaponUpgradePriceLabel = Many<UILabel>("UpgradePrice", wp.UpdateGroup, 4);
		wp.WeaPonUpgradeSlider = Many<UISlider>("UpgradeSlider", wp.UpdateGroup, 8);
		wp.Button_WeaponBuy = Add<Collider>("Button_WeaponBuy", wp.UpdateGroup).gameObject;
		wp.Button_WeaponView = Add<Collider>("Button_WeaponView", wp.UpdateGroup).gameObject;
		wp.BtViewCenterPos = new Vector3(0, -60, 0);
		wp.BtViewRightPos = new Vector3(80, -60, 0);
		wp.PlayerSelectGroup = Obj("PlayerSelectGroup", screen);
		wp.PlayerPriceTeam = Obj("PlayerPriceTeam", wp.PlayerSelectGroup);
		wp.PlayerPriceLabel = Add<UILabel>("PlayerPriceLabel", wp.PlayerPriceTeam);
		wp.PlayerNameLabel = Add<UILabel>("PlayerNameLabel", wp.PlayerSelectGroup);
		wp.Button_BuyPlayer = Add<Collider>("Button_BuyPlayer", wp.PlayerSelectGroup).gameObject;
		wp.Button_CarryOnPlayer = Add<Collider>("Button_CarryOnPlayer", wp.PlayerSelectGroup).gameObject;
		wp.PlayerNameString = new string[] { "大兵", "艾莉丝", "屠夫" };

		//三个角色模型
		gm.PlayerArray = new GameObject[3];
		// Model i goes into PlayerArray[i], which lines up by index with PlayerNameString and
		// PlayerInfoList; 3CR_Wait is each model's default clip.
		for (int i = 0; i < 3; i++)
		{
			WeaponParents wps = Add<WeaponParents>("PlayerModel" + i);
			wps.ShortGunParent = Obj("ShortGunParent", wps.gameObject).transform;
			wps.LongGunParent = Obj("LongGunParent", wps.gameObject).transform;
			wps.PlayerAni = Ani(wps.gameObject, "3CR_Wait", "3CR_WaitLongGun");
			gm.PlayerArray[i] = wps.gameObject;
		}
		gm.PlayerInfoList = new List<PlayerInfo> { new PlayerInfo(), new PlayerInfo { PlayerPrice = 2 }, new PlayerInfo { PlayerPrice = 3 } };

		//六把枪, 在 Resources/Gun 下
		for (int i = 0; i < 6; i++)
		{
			Gun gun = Add<Gun>("3CR_Gun_0" + i);
			Add<Light>("muzzleFlash", gun.gameObject);
			gun.ShotEffect = Add<Renderer>("ShotEffect", gun.gameObject).gameObject;
			// The gun and its child objects are deactivated and registered under the keys
			// Gun/3CR_Gun_00 to Gun/3CR_Gun_05, so only copies taken from there are active.
			Resources.Prefabs["Gun/3CR_Gun_0" + i] = Prefab(gun.gameObject);
		}

		//金币商店, 结果界面, 界面管理
		PropManager shop = Add<PropManager>("PropManager");
		shop.CoinText = Add<UILabel>("CoinText", shop.gameObject);
		shop.PropCountText = Many<UILabel>("PropCount", shop.gameObject, 2);
		// The shop starts hidden; NotMoneyShowShop shows it through GameGUIManager.ShowGUI.
		shop.gameObject.SetActiveRecursively(false);
		gm.ResultGUI = Obj("GameResult");
		gm.ResultLabels = Many<UILabel>("Result", gm.ResultGUI, 3);
		gm.ResultGUI.SetActiveRecursively(false);
		GameGUIManager gui = Add<GameGUIManager>("GameGUIManager");
		// ShowGUI deactivates CurrentGUI before switching, so CurrentGUI has to point at a screen
		// from the start; here that is the weapon screen, which is active.
		gui.CurrentGUI = screen;
		gm.m_GameGUIManager = gui;
		gm.m_PropManager = shop;

		ZombieJavaManager java = Add<ZombieJavaManager>("ZombieJavaManager");
		Set(java, "mGameGUIManager", gui);
		Set(java, "mGameManager", gm);

		//神秘宝箱
		MysteryBox box = Add<MysteryBox>("MysteryBox");
		box.gameObject.AddComponent<AudioSource>();
		box.MainCam = mainUICam;
		box.UICam = uiCam;
		box.BoxAni = Ani(Obj("Box", box.gameObject), "Baoxiang", "Baoxiang_open", "Baoxiang_Down");
		box.PropOneAni = Ani(Obj("PropOne", box.gameObject), "Qiandai");
		box.PropTwoAni = Ani(Obj("PropTwo", box.gameObject), "Qiandai");
		box.MoneyAni = Ani(Obj("Money", box.gameObject), "Qiandai");
		box.BlackAni = Ani(Obj("Black", box.gameObject), "Black");
		box.TapButton = Add<Collider>("TapButton", box.gameObject).gameObject;
		// TapButton is a GameObject, so its transform is listed in its place; each listed object
		// is deactivated on its own, and the box object and its labels stay active.
		foreach (Component c in new Component[] { box.BoxAni, box.PropOneAni, box.PropTwoAni, box.MoneyAni, box.BlackAni, box.TapButton.transform })
			c.gameObject.active = false;
		box.UILabelContinue = Add<UILabel>("UILabelContinue", box.gameObject);
		box.UILabelContinue.text = "点击继续";
		box.UILabelOpen = Add<UILabel>("UILabelOpen", box.gameObject);
		box.UILabelOpen.text = "点击打开宝箱";
		box.UILabelGetCoin = Add<UILabel>("UILabelGetCoin", box.gameObject);
		// The labels sit on active objects but are disabled, so the labels command doesn't print
		// them until they are enabled.
		box.UILabelContinue.enabled = box.UILabelOpen.enabled = box.UILabelGetCoin.enabled = false;
		box.LuckyNumber = new int[] { 100, 200, 10000, 300, 500, 20000, 100, 1000, 200, 10000, 300, 2000, 20000, 500, 5000 };
		box.BoxClips = new AudioClip[] { new AudioClip(), new AudioClip() };
		Set(box, "m_PropManager", shop);

		//比赛: 玩家, 怪兽, 路
		CharacterControl player = Add<CharacterControl>("Player");
		player.gameObject.AddComponent<Collider>();
		// Run becomes the player's default clip, which is the one CharacterControl.ContinueRun
		// plays.
		Ani(player.gameObject, "Run");
		gm.Player = player.gameObject;
		MonsterFollow monster = Add<MonsterFollow>("Monster");
		monster.target = player.transform;
		monster.gameObject.AddComponent<Collider>();
		Animation monsterAni = Ani(monster.gameObject, "Run", "Eat");
		monster.RunClip = monsterAni.GetClip("Run");
		monster.EatClip = monsterAni.GetClip("Eat");
		monster.Audio = monster.gameObject.AddComponent<AudioSource>();

		Road road = Add<Road>("Road");
		road.gameObject.AddComponent<RoadSetting>();
		road.gameObject.AddComponent<RoadLoaerTrigger>().RoadDirection = RoadDirection.Forward;
		road.gameObject.AddComponent<Collider>();
		// The spawn points and the hole are children of the road, so when the road is copied with
		// Instantiate, the copy's Road fields are remapped to its own copied points.
		road.RelivePointTransform = Obj("RelivePoint", road.gameObject).transform;
		CreateBarrier barrier = Add<CreateBarrier>("BarrierPoint", road.gameObject);
		// The Barrier, Zombie, Prop, Boss and Coin prefabs are top-level objects outside the road,
		// so every copy of the road keeps pointing at these same prefabs.
		barrier.BarrierPrefabs = new GameObject[] { Prefab(Obj("Barrier")) };
		road.BarrierPoints = new GameObject[] { barrier.gameObject };
		CreateZombie zombie = Add<CreateZombie>("ZombiePoint", road.gameObject);
		zombie.ZombiePrefabs = new GameObject[] { Prefab(Obj("Zombie")) };
		road.ZombiePoints = new GameObject[] { zombie.gameObject };
		CreateProp prop = Add<CreateProp>("PropPoint", road.gameObject);
		prop.PropPrefab = Prefab(Obj("Prop"));
		road.PropPoints = prop.gameObject;
		CreateBoss boss = Add<CreateBoss>("BossPoint", road.gameObject);
		boss.BossPrefab = Prefab(Obj("Boss"));
		road.BossPoint = boss.gameObject;
		CreateCoins coins = Add<CreateCoins>("CoinPoint", road.gameObject);
		coins.CoinPrefab = Prefab(Obj("Coin"));
		road.CoinPoints = new GameObject[] { coins.gameObject };
		Hole hole = Add<Hole>("Hole", road.gameObject);
		Ani(hole.gameObject, "HoleOpen");
		road.HolePoints = new Hole[] { hole };
		// The road becomes a prefab only after all its children exist, since Prefab deactivates
		// only the objects that are in the tree at that moment.
		Add<RoadManager>("RoadManager").RoadPrefab = Prefab(road.gameObject);

		//比赛界面与倒计时
		PlayingShow hud = Add<PlayingShow>("PlayingShow");
		hud.Button_PauseCollider = Add<Collider>("Button_Pause", hud.gameObject);
		UILabel count = Add<UILabel>("TimeCountDown");
		count.gameObject.AddComponent<TimeCountDownAction>();
		// The countdown label becomes a prefab; PlayingShow.Button_Continue copies it and calls
		// StartCount on the copy.
		hud.TimeCountDownPrefab = Prefab(count.gameObject);

		//UI 锚点, 在 UI 摄像机下第三层
		GameObject anchors = Obj("Anchors", Obj("Panel", Obj("UIRoot", uiCam.gameObject)));
		SetAnchorUICamera setAnchor = anchors.AddComponent<SetAnchorUICamera>();
		setAnchor.Anchors = Many<UIAnchor>("Anchor", anchors, 2);
		foreach (UIAnchor a in setAnchor.Anchors)
			a.transform.localPosition = new Vector3(10, 20, 5);
	}

	/// <summary>
	/// A new object starts at the origin and is added to Engine.Objects. The parent setter keeps
	/// that world position, so its local position becomes the inverse of the parent's offset, which
	/// is zero because every parent built here sits at the origin.
	/// </summary>
	static GameObject Obj(string name, GameObject parent = null)
	{
		GameObject o = new GameObject(name);
		if (parent != null)
			o.transform.parent = parent.transform;
		return o;
	}

	/// <summary>
	/// Every call makes a new object, so each component made this way sits alone on its own object
	/// with the given name.
	/// </summary>
	static T Add<T>(string name, GameObject parent = null) where T : Component, new()
	{
		return Obj(name, parent).AddComponent<T>();
	}

	/// <summary>
	/// Children are named name0 to name(count-1), so count 6 gives six objects ending in 0 to 5.
	/// </summary>
	static T[] Many<T>(string name, GameObject parent, int count) where T : Component, new()
	{
		T[] all = new T[count];
		for (int i = 0; i < count; i++)
			all[i] = Add<T>(name + i, parent);
		return all;
	}

	//动画片段各 0.5 秒, 第一个为默认
	static Animation Ani(GameObject o, params string[] clips)
	{
		Animation ani = o.AddComponent<Animation>();
		foreach (string name in clips)
			ani.clips.Add(new AnimationClip { name = name, length = 0.5f });
		ani.clip = ani.clips[0];
		return ani;
	}

	//预制体: 引擎外不活动的对象, 复制出来的才活动
	static GameObject Prefab(GameObject o)
	{
		o.SetActiveRecursively(false);
		return o;
	}

	//面板里的私有字段 ([SerializeField])
	static void Set(object o, string field, object value)
	{
		o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(o, value);
	}
}
