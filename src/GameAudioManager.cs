/*
 * A plain serializable settings object that holds the sound on/off switch and is kept as a field
 * of GameManager.
 */
using UnityEngine;

[System.Serializable]
public class GameAudioManager {

	//音效开关
	public bool isSoundOn = true;
}
