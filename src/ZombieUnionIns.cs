/*
 * Wraps the Android activity so that game code can call Java methods on it. InitMotoUnionIns looks
 * up the current activity through UnityPlayer and stores it, and every other method forwards its
 * arguments to a method named on that object. The instance is created on first access and shared,
 * and InitMotoUnionIns must run before any other call, since the others use the stored activity.
 */
using UnityEngine;

public class ZombieUnionIns {

	private static ZombieUnionIns mZombieInstrance = null;
	
	private AndroidJavaObject mZombieJavaObject;
	private AndroidJavaClass mZombieJavaClass;
	
	public static ZombieUnionIns Instance
	{
		get{
			if( mZombieInstrance == null )
			{
				mZombieInstrance = new ZombieUnionIns();	
			}
			return mZombieInstrance;		
		}		
	}
	
	/// <summary>
	/// 初始化
	/// </summary>
	/// <param name="handleName"></param>
	public void InitMotoUnionIns( string handleName )
	{
		// ZombieJavaManager passes its own GameObject name here, and the callback names it gives
		// later are method names on that object.
		mZombieJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");  
		mZombieJavaObject = mZombieJavaClass.GetStatic<AndroidJavaObject> ( "currentActivity" );
		mZombieJavaObject.Call ( "setHandleName" , handleName );
	}
	
	/// <summary>
	/// 显示对话框
	/// </summary>
	/// <param name="title">标题</param>
	/// <param name="msg">内容</param>
	/// <param name="functionback">确认/取消其中之一被点击后回调的函数名</param>
	/// <param name="sure">确认按钮</param>
	/// <param name="cancel">取消按钮 不需要时传空</param>
	/// <param name="result">返回的字符串标识</param>
	public void ShowDialog( string title , string msg , string functionback , string sure , string cancel , string result )
	{
		// functionback names the method called when a button is pressed, and result is the token
		// that method checks.
		mZombieJavaObject.Call ( "showDialog" , title , msg , functionback , sure , cancel ,result );
	}
	
    /// <summary>
    /// 显示输入对话框
    /// </summary>
	public void ShowInputDialog( string title, string msg , string hint , string functionback , string sure , string cancel )
	{
		mZombieJavaObject.Call ( "showInputDialog" , title , msg , hint , functionback , sure ,cancel );	
	}
	
	/// <summary>
	/// 显示提示
	/// </summary>
	/// <param name="tips">提示内容</param>
	public void ShowTips( string tips )
	{
		mZombieJavaObject.Call ("ShowTips" , tips );
	}
	
	public void UpdateNetWorkState()
	{
		mZombieJavaObject.Call( "UpdateNetWorkState" );
	}
	
	public void GetNetWorkState()
	{
		mZombieJavaObject.Call ( "GetNetworkState" );
	}
	
	public void SetNetWorkState()
	{
		mZombieJavaObject.Call ( "SetNetWorkState" );
	}

	

	/// <summary>
	/// 集成后的支付功能接口
	/// </summary>
	/// <param name="paycode">Paycode.</param>
	/// <param name="userid">Userid.</param>
	/// <param name="resultfunction">Resultfunction.</param>
	/// <param name="result">Result.</param>
	public void MMIAPPays ( string paycode, string userid, string resultfunction, string result )
	{
		// resultfunction names the callback method. ZombieJavaManager passes a coin amount or
		// player id as result and reads either a number or "cancel" in its callbacks.
		mZombieJavaObject.Call ( "MmIAPPay" , paycode , userid , resultfunction , result );
	}
	

}
