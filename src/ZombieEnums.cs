/*
 * Enumerations shared across the game: turning, obstacles, roads, characters, props, monster
 * states, causes of death, shop entry points and tutorial steps.
 */
using UnityEngine;


public enum PlayerTurnState
{
	/// <summary>
	/// None starts at 1, so Left is 2 and Right is 3, and a default value of zero matches no
	/// member.
	/// </summary>
	None = 1,
	Left,
	Right,
}

public enum BarrierDirectTypes
{
	Jump,
	Glide,
	Wave,
	TurnLeft,
	TurnRight,
}
public enum CharacterTypes
{
	Boy,
	Girl,
	Cat,
	Robot,
	Uncle,
}

public enum AllowTurnDirection
{
	None = 1,
	Left,
	Right,
	Both
}

public enum PropType
{
    吸铁石,
    金币包,
	短加速,
	长加速,
	火箭,
	保护罩,
    沙漏,
    None,
}
public enum RoadDirection
{
	Forward,
	Left,
	Right,
	LeftAndRight,
    None,
	
}

public enum MonsterState
{
	Run,
	Eat,
    Wait,
    Dead,
    Attack,
}
public enum Character
{
	/// <summary>
	/// Boy_01 starts at 1, so Boy_02 is 2.
	/// </summary>
	Boy_01 = 1,
	Boy_02
	
	
}

public enum BarrierNames
{
	Fence,
	FireChicken,
	Furnace,
	Hammer,
	Magma,
	Pillars,
	Sickle,
	Spiked,
}

public enum DeadType
{
	DeapFall,
	HitHall,
	BarrierHit,
	HitZombie,
	WaterFall,
}

public enum ShowShopType
{
  MainToShop,
  NotMoneyToShop,
  ResultToShop,
  WeaponShopToShop
}

public enum NewerGuides
{
    Guide_Wave,//挥刀
    Guide_Jump,//跳跃
    Guide_Down//滑行
}
