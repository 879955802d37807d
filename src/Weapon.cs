using UnityEngine;

/// <summary>
/// Plain data, not a component, so it is made with new.
/// </summary>
public class Weapon {

	//最高等级
	public int Level;
	//Price[level]: 升到下一级的价格
	public int[] Price;
}
