/*
 * Schedules the angel/demon flyer during play. Puzzle levels always qualify, while a normal level
 * qualifies only when its number ends in 9 or is above 39. When the flyer is idle and nothing is
 * pending, an appearance is queued with Invoke after LJ_Appear_Time seconds. Level completion
 * cancels any pending appearance.
 */
using UnityEngine;

public class LJ_Angel_Demon_Control : MonoBehaviour {
	
	public gameManager LJ_gameManager_CS;
	public LJ_Scene_Control_Center LJ_Scene_Control_Center_CS;
	private LJ_SaveData_Game lj_SaveData_Game_CS;
	public LJ_Angel_Demon LJ_Angel_Demon_CS;
	/// <summary>
	/// True while an appearance is queued, so Update does not queue it again every frame.
	/// </summary>
	private bool LJ_Appear_BOO;
	private float LJ_Appear_Time = 10;
	
	// Use this for initialization
	void Start () {

		LJ_Appear_BOO = false;	
		
		if(GameObject.Find("LJ_SaveData"))
		{
			lj_SaveData_Game_CS	= GameObject.Find("LJ_SaveData").GetComponent<LJ_SaveData_Game>();
		}
	}
	
	// Update is called once per frame
	void Update () {
				
		switch(LJ_gameManager_CS.gameState) 
		{
		case GameStates.game:
			if(lj_SaveData_Game_CS.LJ_Is_Puzzle_Level == false)
			{
				// For example, level 19 qualifies, level 25 does not, and level 40 does.
				if(LJ_Scene_Control_Center_CS.LJ_Level_Now % 10 != 9 && LJ_Scene_Control_Center_CS.LJ_Level_Now <= 39)
				{
					break;
				}
			}
			
			if(LJ_Angel_Demon_CS.LJ_Action == false)
			{
				if(LJ_Appear_BOO == false)
				{
					LJ_Appear_BOO = true;	
					
					Invoke("lj_Angel_Or_Demon_Appear_FUN", LJ_Appear_Time);				
				}
			}			
			break;			
		case GameStates.levelComplete:
			LJ_Cancel_Appear_FUN();
			break;
		}
	}
	
	private void lj_Angel_Or_Demon_Appear_FUN()
	{
		LJ_Angel_Demon_CS.LJ_Create_ReShoot_Item = false;
		
		// Random.value lies in [0, 1], so angel and demon are about equally likely.
		if(Random.value * 100 > 50)
		{
			LJ_Angel_Demon_CS.LJ_Start_Setting_FUN(true);	
		}
		else
		{
			LJ_Angel_Demon_CS.LJ_Start_Setting_FUN(false);
		}
		
		LJ_Appear_BOO = false;
	}
	
	public void LJ_Cancel_Appear_FUN()
	{
		CancelInvoke("lj_Angel_Or_Demon_Appear_FUN");
		
		LJ_Appear_BOO = false;
	}
	
	public void LJ_Ball_Touch_Too_Much_FUN()
	{
		// An idle flyer is launched at once as an angel carrying a ReShoot item, replacing any
		// queued appearance. A flyer already in the air is only told to drop ReShoot, which
		// matters only if it has not dropped yet.
		if(LJ_Angel_Demon_CS.LJ_Action == false)
		{			
			CancelInvoke("lj_Angel_Or_Demon_Appear_FUN");
			
			LJ_Angel_Demon_CS.LJ_Create_ReShoot_Item = true;
			
			LJ_Angel_Demon_CS.LJ_Start_Setting_FUN(true);
			
			LJ_Appear_BOO = false;
		}
		else if(LJ_Angel_Demon_CS.LJ_Create_ReShoot_Item == false)
		{
			LJ_Angel_Demon_CS.LJ_Create_ReShoot_Item = true;	
		}
	}	
}
