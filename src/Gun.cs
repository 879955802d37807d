/*
 * Gives an object one assignable GameObject slot, ShotEffect, and nothing else.
 */
using UnityEngine;

public class Gun : MonoBehaviour {

	//枪口火焰
	public GameObject ShotEffect;
}
