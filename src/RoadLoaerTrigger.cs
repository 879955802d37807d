/*
 * When a living object with CharacterControl enters, asks RoadManager to set up the road in
 * RoadDirection. RoadSetting.IsLoadedRoad on the root limits this to once per root.
 */
using UnityEngine;

public class RoadLoaerTrigger : MonoBehaviour {
	
	
	
	//留给重置地图的trigger,isDeleteRoad=true
	public bool isDeleteRoad = false;
	void Start()
	{
		m_RoadManager = GameObject.Find("RoadManager").GetComponent<RoadManager>();
		m_RoadSetting = transform.root.GetComponent<RoadSetting>();
	}
	void OnTriggerEnter(Collider other)
	{
		if(m_RoadSetting.IsLoadedRoad)
		{
			return;
		}
		
		CharacterControl tmpControl = other.gameObject.GetComponent<CharacterControl>();

		if(tmpControl == null)
		{
			return;
		}
		if(!tmpControl.IsAlive())
		{
			return;
		}
		
		m_RoadManager.SetRoad( RoadDirection, isDeleteRoad, transform.root);

		
		// Set after SetRoad. Every trigger under the same root shares this RoadSetting, so later
		// entries return early.
		m_RoadSetting.IsLoadedRoad = true;
		
	}
	
	
	
	//最终确定的道路方向
	public RoadDirection RoadDirection;
	

	#region Private Members
	private RoadManager m_RoadManager;
	private RoadSetting m_RoadSetting;
	#endregion
}
