/*
 * Runs the mystery-box reward sequence. ShowMysteryBox starts IEShowBoxEnable, which turns off the
 * UICamera component and the UI camera, plays the box-appear animation and then shows the tap
 * button. ShowBoxOpen either opens the box through IEShowBoxOpen, which draws a reward from
 * LuckyNumber and grants a prop or coins, or closes the overlay once a reward is on screen.
 * m_IsPlayingAni blocks ShowBoxOpen while animations run, and m_IsToOpenBox chooses between
 * opening and closing. On the result screen GameResultMysBoxCount counts the boxes left, and at
 * zero the stored results go to GameManager.GameResultAction.
 */
using UnityEngine;
using System.Collections;

public class MysteryBox : MonoBehaviour 
{
	public UICamera MainCam;
	public Camera UICam;
	
	[HideInInspector]
	public bool IsGameResultShow = false;
	[HideInInspector]
	public int GameResultMysBoxCount = 0;
	
	public Animation BoxAni;
	public Animation PropOneAni;
	public Animation PropTwoAni;
	public Animation MoneyAni;
	public Animation BlackAni;
	
	public GameObject TapButton;
	
	public UILabel UILabelContinue;
	public UILabel UILabelOpen;
	public UILabel UILabelGetCoin;
	
	//is to open box
	private bool m_IsToOpenBox = false; 
	
	//is plaing animation
	private bool m_IsPlayingAni = false; 
	//幸运数字
	public int[] LuckyNumber;
	//开箱清单
	public AudioClip[] BoxClips;
	[SerializeField]
	private PropManager m_PropManager;
	int m_score;
	int m_distance;
	int m_coin;
	// Use this for initialization
	IEnumerator Start () 
	{
		yield return new WaitForEndOfFrame();
	}
	
	/// <summary>
	/// The run's results are stored until every remaining result-screen box has been shown.
	/// </summary>
	public void SetResultValue(int score, int distance, int coin)
	{
		m_score = score;
		m_distance = distance;
		m_coin = coin;
	}
	
	//当游戏未结束时，点击空白区域显示开宝箱动画
	//游戏结束时，显示开宝箱动画，当宝箱已打开时，
	//通过宝箱剩余次数，判断是否继续显示开宝箱动画，游戏结果界面
	public void ShowMysteryBox()
	{
		// Each call uses up one box. With a count of 2, two calls show boxes (2→1→0) and the third
		// call hands off to the result screen.
		if(IsGameResultShow)
		{
			if(GameResultMysBoxCount > 0)
			{
				GameResultMysBoxCount --;
				StartCoroutine(IEShowBoxEnable());
			}
			else
			{
				IsGameResultShow = false;
				GameResultMysBoxCount = 0;
				MainCam.gameObject.GetComponent<GameManager>().GameResultAction(m_score, m_distance, m_coin);
			}
			
		}else{
			StartCoroutine(IEShowBoxEnable());
		}
	}
	
	private IEnumerator IEShowBoxEnable()
	{
		m_IsPlayingAni = true;
		MainCam.enabled = false;
		
		UICam.enabled = false;
		BlackAni.gameObject.SetActiveRecursively(true);
		BoxAni.gameObject.SetActiveRecursively(true);
		audio.PlayOneShot(BoxClips[0]);
		// The clip length is read before play, so the wait covers one play-through before the tap
		// button appears.
		float time = BoxAni["Baoxiang"].length;
		BoxAni.Play("Baoxiang");
		BlackAni.Play();
		yield return new WaitForSeconds(time);
		TapButton.SetActiveRecursively(true);
		m_IsToOpenBox = true;
		UILabelOpen.enabled = true;
		m_IsPlayingAni = false;
		
	}
	
	
	//显示宝箱动画
	private void ShowBoxOpen()
	{
		// Calls made during an animation are ignored, so a second coroutine never starts over a
		// running one.
		if(m_IsPlayingAni)
		{
			return;
		}
		// True means the box is shown but still closed. False means a reward is on screen and this
		// call closes the overlay.
		if(m_IsToOpenBox)
		{
			Debug.Log("AAAAA");
			StartCoroutine(IEShowBoxOpen());
		}else{
			Debug.Log("BBBBB");
			MainCam.enabled = true;
			UICam.enabled = true;
			PropOneAni.gameObject.SetActiveRecursively(false);
			PropTwoAni.gameObject.SetActiveRecursively(false);
			MoneyAni.gameObject.SetActiveRecursively(false);
			UILabelGetCoin.enabled = false;
			UILabelContinue.enabled = false;
			BlackAni.gameObject.SetActiveRecursively(false);
			TapButton.SetActiveRecursively(false);
			//防止从第三个宝箱跳转到游戏界面
			m_IsToOpenBox = true;
			
			// On the result screen, closing the overlay moves on to the next box or to the
			// results.
			if(IsGameResultShow)
			{
				//继续通过游戏结果跳转程序
				ShowMysteryBox();
			}
		}
	}
	
	private IEnumerator IEShowBoxOpen()
	{
		m_IsPlayingAni = true;
		UILabelOpen.enabled = false;
		float time = BoxAni["Baoxiang_open"].length;
		BoxAni.Play("Baoxiang_open");
		yield return new WaitForSeconds(time);
		TapButton.SetActiveRecursively(false);
		audio.PlayOneShot(BoxClips[1]);
		BoxAni.Play("Baoxiang_Down");
		// Integer Random.Range excludes its upper bound, so range is 0–14 and LuckyNumber needs at
		// least 15 entries. Any value other than 10000 or 20000 is a coin amount.
		int range = Random.Range(0, 15);//神秘宝箱的奖励范围 0-14
		Debug.Log("range is " + range);
		if(LuckyNumber[range] == 10000)//飞行道具为10000
		{
			yield return StartCoroutine(ShowPropOne());
		}else if(LuckyNumber[range] == 20000)//狗道具为20000
		{
			yield return StartCoroutine(ShowPropTwo());
		}else{
			ShowCoins(LuckyNumber[range]);
		}

		// A second wait of the open clip's length gives the reward animation time to play.
		yield return new WaitForSeconds(time);
		// Rewinds the open clip and samples its first frame, so the box model is back in its start
		// pose before it is hidden and reused.
		BoxAni["Baoxiang_open"].time = 0;
		BoxAni["Baoxiang_open"].enabled = true;
		BoxAni["Baoxiang_open"].weight = 1;
		BoxAni["Baoxiang_open"].normalizedTime = 0;
		BoxAni.Sample();
		BoxAni.gameObject.SetActiveRecursively(false);
		// Outside the result screen, the in-game prop panel and the coin label are refreshed with
		// the new totals.
		if(!IsGameResultShow)
		{
			m_PropManager.PropInfoInit();
			m_PropManager.CoinText.text = Camera.mainCamera.GetComponent<GameManager>().GetPlayerTotalCoin().ToString();
		}
		TapButton.SetActiveRecursively(true);
		
		UILabelContinue.enabled = true;
		m_IsPlayingAni = false;
	}
	
	private IEnumerator ShowPropOne()
	{
		PropOneAni.gameObject.SetActiveRecursively(true);
		float time = PropOneAni["Qiandai"].length;
		PropOneAni.Play("Qiandai");
		yield return new WaitForSeconds(time);
		// Cleared only after the prop animation ends, so the next ShowBoxOpen closes the overlay
		// instead of reopening the box.
		m_IsToOpenBox = false;
		//检测当前游戏状态，如果游戏界面，道具数量+1
		Camera.mainCamera.GetComponent<GameManager>().AddPropCount(0);
	}
	
	private IEnumerator ShowPropTwo()
	{
		PropTwoAni.gameObject.SetActiveRecursively(true);
		float time = PropTwoAni["Qiandai"].length;
		PropTwoAni.Play("Qiandai");
		yield return new WaitForSeconds(time);
		m_IsToOpenBox = false;
		
		//检测当前游戏状态，如果游戏界面，道具数量+1
		Camera.mainCamera.GetComponent<GameManager>().AddPropCount(1);
	}
	
	/// <summary>
	/// Unlike the prop paths this does not wait. The coin animation plays during IEShowBoxOpen's
	/// second wait.
	/// </summary>
	private void ShowCoins(int coin)
	{
		MoneyAni.gameObject.SetActiveRecursively(true);
		UILabelGetCoin.text = "获得" + coin.ToString() + "金币!";
		float time = MoneyAni["Qiandai"].length;
		MoneyAni.Play("Qiandai");
		UILabelGetCoin.enabled = true;
		m_IsToOpenBox = false;
		Camera.mainCamera.GetComponent<GameManager>().AddPlayerTotalCoin(coin);
	}
	
}
