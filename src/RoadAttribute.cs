/*
 * Holds a reference to a Road so that other code can reach it through this component.
 */
using UnityEngine;

public class RoadAttribute : MonoBehaviour {
	
	public Road RoadMain;
	
}
