/*
 * Spawns one copy of BossPrefab at this point's position and rotation.
 */
using UnityEngine;

public class CreateBoss : MonoBehaviour {

	public GameObject BossPrefab;

	public GameObject CreateObject()
	{
		return Instantiate(BossPrefab, transform.position, transform.rotation) as GameObject;
	}
}
