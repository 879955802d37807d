/*
 * Tracks the distance run: in each Update, while the player is alive and GameManager is not
 * paused, it adds RunSpeed times the frame time to CurrentMeters, so 10 m/s over 0.02 s adds 0.2;
 * ContinueRun restarts the default clip.
 */
using UnityEngine;

public class CharacterControl : MonoBehaviour {

	//奔跑速度(米/秒)
	public float RunSpeed = 10;
	[HideInInspector]
	public float CurrentMeters = 0;
	[HideInInspector]
	public bool IsDead = false;

	public bool IsAlive()
	{
		return !IsDead;
	}

	void Update () {
		if (IsAlive() && !GameManager.Instance.IsPaused)
			CurrentMeters += RunSpeed * Time.deltaTime;
	}

	//倒计时结束, 继续奔跑
	void ContinueRun()
	{
		animation.Play();
	}
}
