/*
 * Lays out CoinCount coins along this point's forward direction and keeps them, so DestroyObject
 * can remove the ones still left.
 */
using UnityEngine;
using System.Collections.Generic;

public class CreateCoins : MonoBehaviour {

	public GameObject CoinPrefab;
	public int CoinCount = 5;
	//金币间距
	public float CoinSpace = 2;

	private List<GameObject> m_Coins = new List<GameObject>();

	//沿路摆放金币
	public void CreateObject()
	{
		for (int i = 0; i < CoinCount; i++)
		{
			// Coin i sits i × CoinSpace ahead, so the defaults 5 and 2 give offsets 0, 2, 4, 6 and
			// 8.
			Vector3 pos = transform.position + transform.rotation * Vector3.forward * (i * CoinSpace);
			m_Coins.Add(Instantiate(CoinPrefab, pos, transform.rotation) as GameObject);
		}
	}

	//销毁未吃掉的金币
	public void DestroyObject()
	{
		foreach (GameObject coin in m_Coins)
		{
			// A coin that is already destroyed tests false and is skipped.
			if (coin)
				Destroy(coin);
		}
		m_Coins.Clear();
	}
}
