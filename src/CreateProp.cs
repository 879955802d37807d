/*
 * Spawns one copy of PropPrefab at this point's position and rotation.
 */
using UnityEngine;

public class CreateProp : MonoBehaviour {

	public GameObject PropPrefab;

	public GameObject CreateObject()
	{
		return Instantiate(PropPrefab, transform.position, transform.rotation) as GameObject;
	}
}
