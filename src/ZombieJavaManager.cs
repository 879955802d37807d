/*
 * Bridges UI actions to the Android layer through ZombieUnionIns. It asks for native dialogs and
 * payments and names one of its own methods as the callback, which receives a string. Awake
 * registers this object's name on the Android side and stores itself as the shared instance that
 * Instance returns. Dialog callbacks compare the string with the token given when the dialog
 * opened, and payment callbacks treat anything other than "cancel" as success.
 */
using UnityEngine;

public class ZombieJavaManager : MonoBehaviour {
   
    [SerializeField]
    private GameGUIManager mGameGUIManager;

    [SerializeField]
    private GameManager mGameManager;

	private GameObject mReceiver;
	private static ZombieJavaManager mZombieJavaManager = null;
    public static ZombieJavaManager Instance
    {
        get
        {
            if ( null == mZombieJavaManager )
            {
                mZombieJavaManager = new ZombieJavaManager();
            }
            return mZombieJavaManager;
        }
    }
	private void Awake()
	{
		mZombieJavaManager = this;
		ZombieUnionIns.Instance.InitMotoUnionIns ( gameObject.name );
		
	}

	void Start () {
		
	}

	public void ShowTips( string tips )
	{
		ZombieUnionIns.Instance.ShowTips ( tips );
	}

	/// <summary>
	/// 主界面退出时确认
	/// </summary>
	public void ShowExitWindow()
	{
		// The last argument is the token that ExitGame checks for when the dialog calls back.
		ZombieUnionIns.Instance.ShowDialog ( "退出游戏？" , "确定要立即退出游戏吗？", "ExitGame", "确定", "取消" , "exit");
	}

	/// <summary>
	/// 游戏内某些页面点击退出时确认是否退出比赛
	/// </summary>
	public void ShowGamePause(  )
	{
		ZombieUnionIns.Instance.ShowDialog ( "退出比赛？" , "游戏暂停中，是否退出比赛？","ExitRacing" ,"确定退出","继续比赛","quitgame" );
	}

    public void ShowGamePauseNet()
    {
        ZombieUnionIns.Instance.ShowDialog("退出比赛？", "游戏进行中，是否退出比赛？", "ExitRacing", "确定退出", "继续比赛", "quitgame");
    }
	/// <summary>
	/// 网络未开启时 提示开启网络
	/// </summary>
	public void ShowNetSettingTips()
	{
		ZombieUnionIns.Instance.ShowDialog ( "通知" , "您的终端没有开启网络连接，您将不能登陆游戏，是否立即开启网络连接？","SetNetworkStateSetting" ,"是","否","networkset" );
	}

	/// <summary>
	/// 检测网络是否开启 android唯一调用
	/// </summary>
	/// <param name="data"></param>
	public void NetOn ( string data )
	{
        Debug.Log("NetOn check and data is " + data);
		// Only the exact string "true" counts as connected; anything else opens the network
		// settings dialog.
		bool result = data.Equals ( "true" );
		if ( !result )
			ShowNetSettingTips ();
		
	}

	/// <summary>
	/// 确认退出
	/// </summary>
	/// <param name="exit"></param>
	private void ExitGame ( string exit )
	{
		// Quits only when the callback string matches the "exit" token passed in ShowExitWindow.
		if ( exit.Equals ( "exit" ) )
		{
			Application.Quit ();
		}
	}

    public void ExitRacing(string quitgame)
    {
        // Leaves the race by reloading the current scene, only when the "quitgame" token matches.
        if (quitgame.Equals("quitgame"))
            Application.LoadLevel(Application.loadedLevel);
    }

	public void SetNetworkStateSetting ( string code )
	{
		if ( code.Equals ( "networkset" ) )
		{
			ZombieUnionIns.Instance.SetNetWorkState ();
		}
		else
		{

		}
	}


    public void ShowBuyNewPlayer(int playerid)
    {
        // Any id other than 1 gets the second name and price 3. The id string becomes the dialog
        // token that BuyNewPlayer receives.
        string name = playerid == 1 ? "艾莉丝" : "屠夫";
        string price = playerid==1 ? "2" : "3";
        ZombieUnionIns.Instance.ShowDialog("角色购买",
            "只需"+price+"元即可拥有" + name + "，是否立即购买？", "BuyNewPlayer", "立即购买", "囊中羞涩",playerid.ToString());
    }

    public void BuyNewPlayer(string buyplayer)
    {
        if (!buyplayer.Equals("cancel"))
        {
            // "1" maps to the Alice pay code; every other id buys PigKiller.
            string paycode = buyplayer.Equals("1") ? MobileMmUnionPayCode.Alice
                 : MobileMmUnionPayCode.PigKiller;

            // The player id rides along as the result, and BuyPlayerResultFromMMIAP handles the
            // outcome.
            MMIAPPays(paycode, string.Empty, "BuyPlayerResultFromMMIAP", buyplayer);
        
        
        
        }
    }
    public void BuyPlayerResultFromMMIAP(string result)
    {
        Debug.Log("BuyPlayerResultFromMMIAP result is " + result);

        if (!result.Equals("cancel"))
        {
            // Unlocks the character selected on the open WeaponAndPlayer screen, not the id in
            // result, so the current GUI must carry that component.
            mGameGUIManager.CurrentGUI.GetComponent<WeaponAndPlayer>().BuyPlayerSuccess();
        }



    }
    public void BuyCoins(int id)
	{
		string paycode = string.Empty;
		int golds = 0;
		// Maps pack index 0-3 to its coin amount and pay code; any other id leaves an empty pay
		// code and 0 coins.
		switch(id)
		{
			//1-5000金币
		case 0:
			golds = 5000;
			paycode = MobileMmUnionPayCode.COINS5000;
		break;
		
		//2-10000金币
		case 1:
			golds = 10000;
			paycode = MobileMmUnionPayCode.COINS10000;
		break;
		//3-25000金币
		case 2:
			golds = 25000;
			 paycode = MobileMmUnionPayCode.COINS25000;
		break;
		//4-60000金币
		case 3:
			golds = 60000;
			paycode = MobileMmUnionPayCode.COINS60000;
		break;
		
		}

        Debug.Log("paycode is " + paycode);
		// The coin amount rides along as the result string, which BuyCoinsResultFromMMIAP parses
		// back; id 2 sends "25000".
		MMIAPPays(paycode , string.Empty, "BuyCoinsResultFromMMIAP", golds.ToString());
	}

    public void BuyCoinsResultFromMMIAP(string result)
    {
        Debug.Log("BuyCoinsResultFromMMIAP result is " + result);
        if (!result.Equals("cancel"))
        {
            int oldcoin = mGameManager.GetPlayerTotalCoin();
            // int.Parse throws if the result is neither "cancel" nor an integer.
            int moreMoney = int.Parse(result);
            mGameManager.SetPlayerTotalCoin(oldcoin + moreMoney);
            // Refreshes the prop manager's coin label after saving the new total.
            mGameManager.m_PropManager.CoinText.text =
                mGameManager.GetPlayerTotalCoin().ToString();
        }


		
	}
	
	public void MMIAPPays(string paycode, string userid, string resultfunction, string result)
	{
		ZombieUnionIns.Instance.MMIAPPays( paycode, userid, resultfunction, result );
	}
}
