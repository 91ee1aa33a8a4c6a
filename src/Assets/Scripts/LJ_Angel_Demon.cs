/*
 * Drives one flyer that crosses the screen once per activation and drops at most one skill item on
 * the way. LJ_Start_Setting_FUN picks angel or demon, shows the matching image, places it
 * off-screen and sets LJ_Action. Update then moves it each frame by the scene controller's delta
 * times LJ_MoveSpeed until it passes the far edge, calling lj_Create_Item_FUN as it goes.
 * LJ_Create_Item acts as a once-per-flight latch that both methods share.
 */
using UnityEngine;

public class LJ_Angel_Demon : MonoBehaviour {
	
	public gameManager LJ_gameManager_CS;
	public bool LJ_Action = false;
	private bool Is_Angel = true;
	public LJ_Scene_Control_Center LJ_Scene_Control_Center_CS;
	public GameObject LJ_Skill_Item_GO;
	/// <summary>
	/// Random x at which the item drops, chosen anew for each flight.
	/// </summary>
	private float lj_Create_Item_X;	
	public bool LJ_Create_Item = false;
	public GameObject[] LJ_Image_GO;
	public bool LJ_Create_ReShoot_Item = false;
	public float LJ_MoveSpeed = 10;
	
	// Use this for initialization
	void Start () {
		
		LJ_Action = false;
	}
	
	// Update is called once per frame
	void Update () {
		
		
		if(LJ_Action)
		{
			// If the game leaves the play state before the drop, the latch is set so no item
			// appears for the rest of this flight.
			if(LJ_Create_Item == false)
			{
				if(LJ_gameManager_CS.gameState != GameStates.game)
				{
					LJ_Create_Item = true;	
				}
			}
			
			
			lj_Create_Item_FUN();
			
			
			if(Is_Angel)
			{
				transform.position = new Vector3(transform.position.x - LJ_Scene_Control_Center_CS.LJ_DeltaTime * LJ_MoveSpeed,transform.position.y,transform.position.z);				
				// Angels fly from x = 10 toward -10; demons go the other way.
				if(transform.position.x <= -10)
				{
					LJ_Action = false;
				}
			}
			else
			{
				transform.position = new Vector3(transform.position.x + LJ_Scene_Control_Center_CS.LJ_DeltaTime * LJ_MoveSpeed,transform.position.y,transform.position.z);					
				if(transform.position.x >= 10)
				{
					LJ_Action = false;
				}
			}
		}	
	}
	
	private void lj_Create_Item_FUN()
	{
		if(LJ_Create_Item == true)
		{
			return;
		}		
		
		// The drop happens on the first frame the flyer reaches lj_Create_Item_X in its travel
		// direction. The item spawns at the flyer's x and y, uses the game manager's LJ_Born_Z
		// depth, and is registered with the game manager.
		if(Is_Angel)
		{
			if(transform.position.x <= lj_Create_Item_X)
			{
				LJ_Create_Item = true;		
				
				// Angels give a ReShoot item when asked to, and otherwise a positive pick. Demons
				// give a negative pick, and a PowerType.none pick drops nothing.
				if(LJ_Create_ReShoot_Item)
				{
					GameObject LJ_temp = Instantiate(LJ_Skill_Item_GO, new Vector3(transform.position.x,transform.position.y,LJ_gameManager_CS.LJ_Born_Z), Quaternion.identity) as GameObject;
					LJ_temp.GetComponent<LJ_SKill_Item_Controller>().LJ_Setting_SKill_Item_FUN(PowerType.ReShoot);
					
					LJ_gameManager_CS.LJ_Add_Skill_Item_To_List_FUN(LJ_temp);					
				}
				else
				{
					PowerType lj_PowerType = LJ_Scene_Control_Center_CS.LJ_Appear_Skill_Item_Average_Positive_FUN();
					
					if(lj_PowerType != PowerType.none)
					{
						GameObject LJ_temp = Instantiate(LJ_Skill_Item_GO, new Vector3(transform.position.x,transform.position.y,LJ_gameManager_CS.LJ_Born_Z), Quaternion.identity) as GameObject;
						LJ_temp.GetComponent<LJ_SKill_Item_Controller>().LJ_Setting_SKill_Item_FUN(lj_PowerType);
						
						LJ_gameManager_CS.LJ_Add_Skill_Item_To_List_FUN(LJ_temp);
					}
				}
			}
		}
		else
		{
			if(transform.position.x >= lj_Create_Item_X)
			{
				LJ_Create_Item = true;
				
				PowerType lj_PowerType = LJ_Scene_Control_Center_CS.LJ_Appear_Skill_Item_Average_Negative_FUN();
				
				if(lj_PowerType != PowerType.none)
				{
					GameObject LJ_temp = Instantiate(LJ_Skill_Item_GO, new Vector3(transform.position.x,transform.position.y,LJ_gameManager_CS.LJ_Born_Z), Quaternion.identity) as GameObject;
					LJ_temp.GetComponent<LJ_SKill_Item_Controller>().LJ_Setting_SKill_Item_FUN(lj_PowerType);
					
					LJ_gameManager_CS.LJ_Add_Skill_Item_To_List_FUN(LJ_temp);
				}
			}
		}
	}
	
	public void LJ_Stop_Setting_FUN()
	{
		LJ_Action = false;
		
		transform.position = new Vector3(10,transform.position.y,transform.position.z);
	}
	
	public void LJ_Start_Setting_FUN(bool lj_is_angel)
	{
		// LJ_Image_GO needs at least two entries: index 0 is the angel image and index 1 the demon
		// image.
		LJ_Image_GO[0].SetActive(false);
		LJ_Image_GO[1].SetActive(false);
		
		Is_Angel = lj_is_angel;
		
		// The integer overload of Random.Range is used, so the drop point is a whole number from
		// -6 to 5.
		lj_Create_Item_X = Random.Range(-6, 6);
		
		LJ_Create_Item = false;
		
		if(Is_Angel)
		{
			LJ_Image_GO[0].SetActive(true);
			transform.position = new Vector3(10,transform.position.y,transform.position.z);			
		}
		else
		{
			LJ_Image_GO[1].SetActive(true);
			transform.position = new Vector3(-10,transform.position.y,transform.position.z);
		}
		
		LJ_Action = true;
	}
}
