/*
 * Swaps pages on button release. It deactivates all LJ_Close_Target_Page_GO objects, activates all
 * LJ_Open_Target_Page_GO objects, then calls the ad banner component with true.
 */
using UnityEngine;

public class LJ_ButtonEvent_Page_Close_Then_Open : MonoBehaviour
{
	public GameObject[] LJ_Close_Target_Page_GO;

	public GameObject[] LJ_Open_Target_Page_GO;

	private LJ_Admob_Banner lj_Admob_Banner_CS;

	private LJ_Music_All lj_Music_All_CS;

	private void Start()
	{
		if (GameObject.Find("LJ_Music_All"))
		{
			this.lj_Music_All_CS = GameObject.Find("LJ_Music_All").GetComponent<LJ_Music_All>();
		}
		if (GameObject.Find("LJ_SaveData"))
		{
			this.lj_Admob_Banner_CS = GameObject.Find("LJ_SaveData").GetComponent<LJ_Admob_Banner>();
		}
	}

	private void OnMouseUpAsButton()
	{
		if (this.lj_Music_All_CS != null)
		{
			this.lj_Music_All_CS.LJ_Sound_CS.LJ_Play_FUN(Sound_Enum.Button_Touch);
		}
		foreach (GameObject g in this.LJ_Close_Target_Page_GO)
		{
			g.SetActive(false);
		}
		// Opening runs after closing, so an object listed in both arrays ends up active.
		foreach (GameObject g2 in this.LJ_Open_Target_Page_GO)
		{
			g2.SetActive(true);
		}
		if (this.lj_Admob_Banner_CS != null)
		{
			this.lj_Admob_Banner_CS.LJ_Open_Close_AD_FUN(true);
		}
	}
}
