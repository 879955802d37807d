/*
 * Pause and resume for the run screen, called by message. Pausing sets the shared IsPaused flag,
 * which stops CharacterControl from counting meters; it also disables the pause button and stops
 * the player's animation. Resuming copies the countdown prefab under this object and hands it this
 * object, the player's name and "ContinueRun".
 */
using UnityEngine;

public class PlayingShow : MonoBehaviour {

	public Collider Button_PauseCollider;
	//倒计时标签
	public GameObject TimeCountDownPrefab;

	//暂停
	void Button_Pause()
	{
		GameManager.Instance.IsPaused = true;
		Button_PauseCollider.enabled = false;
		GameManager.Instance.Player.animation.Stop();
	}

	//继续: 倒计时后玩家继续奔跑
	void Button_Continue()
	{
		GameObject label = Instantiate(TimeCountDownPrefab) as GameObject;
		label.transform.parent = transform;
		label.GetComponent<TimeCountDownAction>().StartCount(gameObject, GameManager.Instance.Player.name, "ContinueRun");
	}
}
