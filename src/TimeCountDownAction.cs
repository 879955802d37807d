/*
 * After StartCount, shows a RestTime-second countdown on its UILabel. It then sends the named
 * message to the target, re-enables the pause button, unpauses GameManager and destroys itself.
 */
using UnityEngine;

public class TimeCountDownAction : MonoBehaviour {
	
	public int RestTime = 5;
	
	private float m_StartTime;
	
	private int m_LeftTime;
	
	private GameObject m_Target;
	
	private string m_FunctionName;
	
	private UILabel TimeLabel;
	
	private GameObject fromCallObject;
	
	private GameManager m_GameManager;
	
	// Use this for initialization
	void Start () {
		TimeLabel = GetComponent<UILabel>();
		m_GameManager=Camera.mainCamera.GetComponent<GameManager>();
	}
	
	// Update is called once per frame
	void Update () {
		// StartCount must run before the first Update, because m_LeftTime starts at 0 and 0 sends
		// Update straight to the finish branch.
		if(m_LeftTime > 0)
		{
			// The remaining time is rounded up. With RestTime 5 and 1.2 s elapsed, ceil(3.8) gives
			// 4.
			m_LeftTime = Mathf.CeilToInt(RestTime - (Time.time - m_StartTime));
			TimeLabel.text = m_LeftTime.ToString();
		}else{
			Debug.Log("Time Up!" + m_Target.name);
			m_Target.SendMessage(m_FunctionName, SendMessageOptions.DontRequireReceiver);
			transform.parent.GetComponent<PlayingShow>().Button_PauseCollider.enabled=true;
			m_GameManager.IsPaused=false;
			
			// If a 500-distance notice was held back during the countdown, the caller is asked to
			// show it and the flag is cleared.
			if(m_GameManager.IsShowFiveHundredDis)
			{
				fromCallObject.SendMessage("ShowFivehundredDistance", SendMessageOptions.DontRequireReceiver);
				m_GameManager.IsShowFiveHundredDis=false;
			}
			Destroy(gameObject);
		}
	}
	
	public void StartCount(GameObject callobject, string target, string functionName)
	{
		fromCallObject = callobject;
		// The target is looked up by name once, when the count starts.
		m_Target = GameObject.Find(target);
		m_FunctionName = functionName;
		m_StartTime = Time.time;
		m_LeftTime = RestTime;
	}
}
