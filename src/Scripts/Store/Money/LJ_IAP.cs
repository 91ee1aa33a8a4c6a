/*
 * Sells coin packs: buying money_pack_ plus the pack index adds that pack's coins, and a failed
 * purchase opens the network-error tip page.
 */
using UnityEngine;
using Billing;

public class LJ_IAP : MonoBehaviour {

	public LJ_SaveData_Player LJ_SaveData_Player_CS;
	private LJ_Common_UI lj_Common_UI_CS;

	// 每種金幣包的金幣數 (LJ_BTN_BuyMoney.LJ_Buy_Type 為索引)
	public int[] LJ_Money_Pack_Count = { 100, 300, 600, 1200 };

	void Start () {
		if(GameObject.Find("Common_UI")!=null)
		{
			lj_Common_UI_CS=GameObject.Find("Common_UI").GetComponent<LJ_Common_UI>();
		}
	}

	// 購買金幣包: 付款成功就加金幣, 沒有付款就開提示頁
	public void LJ_Buy_Money_FUN (int lj_buy_type)
	{
		if(BillingStore.Buy("money_pack_" + lj_buy_type.ToString()))
		{
			// The buy type indexes the array, so type 2 adds 600 coins; a type outside 0–3 makes
			// the index throw.
			LJ_SaveData_Player_CS.lj_Add_Game_Money_FUN(LJ_Money_Pack_Count[lj_buy_type]);
		}
		else
		{
			lj_Common_UI_CS.LJ_Open_Tip_Page(Tip_Page.Network_Error);
		}
	}
}
