/*
 * Fills a road segment with obstacles, zombies, a prop, a boss and coins in CreateObjects, and
 * removes them in DestroyObjects. Returned objects are tracked in m_DestroyObjectList, and
 * BigCoinList is filled by other code. Coin points and holes reset their own state through their
 * components. Obstacle density BarrierLv rises with the player's distance.
 */
using UnityEngine;
using System.Collections.Generic;

public class Road : MonoBehaviour {
	
	[HideInInspector]
	public bool IsEnter = false;
	
	// 道的边缘，两个角作为出生处
	public Transform[] StartRoadPoints;
	// 复活点
	public Transform RelivePointTransform;
	//障碍出生点
	public GameObject[] BarrierPoints;
	//金币出生点
	public GameObject[] CoinPoints;
	//僵尸出生点
	public GameObject[] ZombiePoints;
	//道具出生点
	public GameObject PropPoints;
	//怪兽出生点
	public GameObject BossPoint;
	//洞穴
	public Hole[] HolePoints;
	
	//用于销毁创建的障碍与道具
	private List<GameObject> m_DestroyObjectList = new List<GameObject>();
	
	//用于销毁大金币
	[HideInInspector]
	public List<GameObject> BigCoinList = new List<GameObject>();
	
	//标识该路段可能的转弯方向
	public AllowTurnDirection CanTurnDirection = AllowTurnDirection.None;
	
	// Use this for initialization
	void Start () {
		RelivePointTransform.gameObject.active=false;
	}
	
	// 创建游戏对象
	public void CreateObjects()
	{
		//由玩家根据奔跑的距离而增加
		int BarrierLv = 20;
		
		// With no player, BarrierLv stays at its default of 20.
		if(GameManager.Instance.Player != null)
		{
			float distance = GameManager.Instance.Player.GetComponent<CharacterControl>().CurrentMeters;
			
			// BarrierLv is a percentage that rises from 20 to 30 over 0–1500 m, 30 to 40 up to
			// 4000 m, and 40 to 60 up to 8000 m, then is random in 70–90. For example, 750 m gives
			// Lerp(0.2, 0.3, 0.5) = 0.25, which becomes 25; the int cast truncates.
			if(distance <= 1500)
			{
				BarrierLv = (int)(Mathf.Lerp(0.2f, 0.3f, distance / 1500 ) * 100);
			}else if(distance > 1500 && distance <= 4000){
				BarrierLv = (int)(Mathf.Lerp(0.3f, 0.4f, (distance - 1500) / 2500) * 100);
			}else if(distance > 4000 && distance <= 8000){
				BarrierLv = (int)(Mathf.Lerp(0.4f, 0.6f, (distance - 4000) / 4000) * 100);
			}else{
				BarrierLv = (int)(Random.Range(0.7f,0.9f) * 100);
			}
		}

		foreach(GameObject bpoint in BarrierPoints)
		{
			// CreateObject can return null when nothing is spawned, and only real objects are
			// tracked.
			GameObject o = bpoint.GetComponent<CreateBarrier>().CreateObject(BarrierLv);
			if(o!=null)
			{
				m_DestroyObjectList.Add(o);
			}
		}
		
        foreach (GameObject zpoint in ZombiePoints)
        {
			// A zombie point can return several objects, so the whole batch is tracked.
			m_DestroyObjectList.AddRange(zpoint.GetComponent<CreateZombie>().CreateObject());
        }
		
		
		if(PropPoints != null)
		{
			m_DestroyObjectList.Add(PropPoints.GetComponent<CreateProp>().CreateObject());
		}
		
		if(BossPoint != null)
		{
			m_DestroyObjectList.Add(BossPoint.GetComponent<CreateBoss>().CreateObject());
		}
		
        foreach (GameObject cpoint in CoinPoints)
        {
            // Coin objects are not tracked here; CreateCoins.DestroyObject removes them in
            // DestroyObjects.
            cpoint.GetComponent<CreateCoins>().CreateObject();
        }
		
		//初始化洞穴信息
		foreach(Hole h in HolePoints)
		{
			h.InitHoleAni();
		}
	}
	
	/// <summary>
	/// 获取不重复的道具出生点
	/// </summary>
	/// <param name="createCount">要生成的道具个数</param>
	/// <param name="allPointList">存放道具出生点对象列表</param>
	/// <returns></returns>
	private List<GameObject> GetObjectList(int createCount, List<GameObject> allPointList)
	{
		List<GameObject> ret = new List<GameObject>();
		List<GameObject> tmpList = new List<GameObject>(allPointList);
		
		int count = tmpList.Count;
		int randId = 0; 
		for(int i = 0; i < createCount && i < count; i++)
		{
			randId = Random.Range(0, tmpList.Count);
			
			ret.Add(tmpList[randId]);
			
			tmpList.Remove(tmpList[randId]);
		}
		
		return ret;
	}
	
	/// <summary>
	/// Returns a shuffled copy. Each pick removes one equal entry, so duplicate values keep their
	/// count.
	/// </summary>
	private List<int> GetRandList(List<int> randList)
	{
		List<int> ret = new List<int>();
		List<int> tmpList = new List<int>(randList);
		
		int size = tmpList.Count;
		for(int i = size; i > 0; i --)
		{
			int rand = Random.Range(0, tmpList.Count);
			int val = tmpList[rand];
			ret.Add(val);
			
			tmpList.Remove(val);
		}
		
		return ret;
	}
	
	public void DestroyObjects()
	{
		//销毁道具，障碍等对象
		for(int i = 0; i < m_DestroyObjectList.Count; i++)
		{
			// The Unity null check skips objects that were already destroyed elsewhere.
			if(m_DestroyObjectList[i])
			{
				Destroy (m_DestroyObjectList[i]);
			}
		}
		
		//销毁大金币
		for(int i = 0; i < BigCoinList.Count; i++)
		{
			if(BigCoinList[i])
			{
				Destroy(BigCoinList[i]);
			}
		}
		
		foreach(Hole h in HolePoints)
		{
			h.ResetAni();
		}
		
		foreach(GameObject cpoint in CoinPoints)
        {
            cpoint.GetComponent<CreateCoins>().DestroyObject();
        }
		
		// Clearing the list lets the next CreateObjects start with fresh tracking.
		m_DestroyObjectList.Clear();
	}
	
	//返回当前已存储的障碍个数
	private int GetPlayerPrefsValue(string barrierNames)
	{
		if(PlayerPrefs.HasKey(barrierNames))
		{
			// The value is the first element of the int array stored under the key, or 0 when the
			// key is absent.
			return PlayerPrefsX.GetIntArray(barrierNames)[0];
		}
		return 0;
	}
	
	// 获取剩余道具可出生点
	private List<GameObject> GetAvailablePoints(GameObject[] allPoints, List<GameObject> propPoints)
	{
		// Starts from all points and removes one match for each point already used by a prop.
		List<GameObject> ret = new List<GameObject>(allPoints);
		
		for(int i = 0; i < propPoints.Count; i++)
		{
			GameObject tmp = ret.Find(item=>item.Equals(propPoints[i]));
			ret.Remove(tmp);
		}
		
		return ret;
	}
}
