/*
 * Spawns one randomly chosen barrier prefab at this point, with a chance of level percent.
 */
using UnityEngine;

public class CreateBarrier : MonoBehaviour {

	public GameObject[] BarrierPrefabs;

	//按障碍等级(百分比)的几率创建障碍
	public GameObject CreateObject(int level)
	{
		// Range(0, 100) gives 0 to 99, so level 30 spawns on 30 of the 100 values; a level of 100
		// or more always spawns, and 0 or less never does.
		if (Random.Range(0, 100) >= level)
			return null;
		GameObject prefab = BarrierPrefabs[Random.Range(0, BarrierPrefabs.Length)];
		return Instantiate(prefab, transform.position, transform.rotation) as GameObject;
	}
}
