/*
 * Pay code strings that the purchase methods pass to the billing layer: four coin packs and two
 * buyable characters.
 */
using UnityEngine;

public class MobileMmUnionPayCode {

	//id:计费点编号.1-5000金币，2-10000金币，3-25000金币，4-60000金币,5,艾利丝，6,杀猪佬
	public const string COINS5000 = "YOUR_PAYCODE_01";
	public const string COINS10000 = "YOUR_PAYCODE_02";
	public const string COINS25000 = "YOUR_PAYCODE_03";
	public const string COINS60000 = "YOUR_PAYCODE_04";
	public const string Alice =	"YOUR_PAYCODE_05";
	public const string PigKiller = "YOUR_PAYCODE_06";
	
	
	
	
}
