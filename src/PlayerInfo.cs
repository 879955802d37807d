/*
 * Serializable data for one character, holding only its price, kept in GameManager.PlayerInfoList.
 */
using UnityEngine;

[System.Serializable]
public class PlayerInfo {

	public int PlayerPrice;
}
