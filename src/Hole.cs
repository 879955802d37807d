/*
 * Plays the hole's default clip; ResetAni instead samples that clip at time 0 with full weight and
 * then disables it, which leaves the first-frame pose without playing.
 */
using UnityEngine;

public class Hole : MonoBehaviour {

	public void InitHoleAni()
	{
		animation.Play();
	}

	//回到第一帧
	public void ResetAni()
	{
		AnimationState state = animation[animation.clip.name];
		state.time = 0;
		state.enabled = true;
		state.weight = 1;
		animation.Sample();
		state.enabled = false;
	}
}
