/*
 * Fills each prop count label from the saved count of the same index, through
 * GameManager.Instance.
 */
using UnityEngine;

public class PropManager : MonoBehaviour {

	public UILabel CoinText;
	//道具数量: 0 飞行道具, 1 狗
	public UILabel[] PropCountText;

	public void PropInfoInit()
	{
		for (int i = 0; i < PropCountText.Length; i++)
			PropCountText[i].text = GameManager.Instance.GetPropCount(i).ToString();
	}
}
