/*
 * Builds the road piece by piece. Start places the first piece at the manager's own pose. SetRoad
 * places the next piece, or one or both turned branches, at the far end of the piece passed in,
 * and first destroys every other tracked piece when asked to. m_Roads tracks the pieces and
 * m_RoadCount gives them their running names.
 */
using UnityEngine;
using System.Collections.Generic;

public class RoadManager : MonoBehaviour {

	public GameObject RoadPrefab;
	//路段长度
	public float RoadLength = 60;

	//已放置的路段
	private List<GameObject> m_Roads = new List<GameObject>();
	private int m_RoadCount = 0;

	void Start () {
		CreateRoad(transform.position, transform.eulerAngles.y);
	}

	//在玩家所在路段(current)的尽头放置下一段
	public void SetRoad(RoadDirection direction, bool isDeleteRoad, Transform current)
	{
		if (isDeleteRoad)
		{
			//只留下玩家所在的路段(分岔时另一条也删掉)
			m_Roads.Remove(current.gameObject);
			// Re-adding current puts it last, so the loop below, which deletes from the front,
			// leaves only it, even if it was not tracked before.
			m_Roads.Add(current.gameObject);
			while (m_Roads.Count > 1)
			{
				m_Roads[0].GetComponent<Road>().DestroyObjects();
				Destroy(m_Roads[0]);
				m_Roads.RemoveAt(0);
			}
		}
		Vector3 end = current.position + current.rotation * Vector3.forward * RoadLength;
		float angle = current.eulerAngles.y;
		if (direction == RoadDirection.Forward)
			CreateRoad(end, angle);
		if (direction == RoadDirection.Left || direction == RoadDirection.LeftAndRight)
			CreateRoad(end, angle - 90);
		if (direction == RoadDirection.Right || direction == RoadDirection.LeftAndRight)
			CreateRoad(end, angle + 90);
	}

	void CreateRoad(Vector3 position, float angle)
	{
		GameObject road = Instantiate(RoadPrefab, position, Quaternion.Euler(0, angle, 0)) as GameObject;
		road.name = "Road" + (++m_RoadCount);
		road.GetComponent<Road>().CreateObjects();
		m_Roads.Add(road);
	}
}
