/*
 * Holds a character's long and short gun mount points and the animation used for its weapon idle
 * poses.
 */
using UnityEngine;

public class WeaponParents : MonoBehaviour {
	//武器挂载点
	public Transform LongGunParent;
	public Transform ShortGunParent;
    public Animation PlayerAni;

	void Start () {
	
	}
	

}
