/*
 * Gives an object one bool flag, false at start and hidden from the inspector.
 */
using UnityEngine;

public class RoadSetting : MonoBehaviour {

	//该路段是否已加载下一段
	[HideInInspector]
	public bool IsLoadedRoad = false;
}
