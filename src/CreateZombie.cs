/*
 * Spawns one zombie for each entry of ZombiePrefabs, all at this same point, and returns them in
 * prefab order.
 */
using UnityEngine;
using System.Collections.Generic;

public class CreateZombie : MonoBehaviour {

	public GameObject[] ZombiePrefabs;

	public List<GameObject> CreateObject()
	{
		List<GameObject> zombies = new List<GameObject>();
		foreach (GameObject prefab in ZombiePrefabs)
			zombies.Add(Instantiate(prefab, transform.position, transform.rotation) as GameObject);
		return zombies;
	}
}
