/*
 * Plays a short frame-by-frame effect on a MeshRenderer. At frame index 4 it either asks
 * gameManager to create a brick at the stored grid position or adds a hit to a brick it overlaps.
 * Update advances one frame whenever no wait is pending, and Invoke clears the wait after
 * LJ_Change_Time seconds. The object destroys itself once the frames run out.
 */
using UnityEngine;

public class LJ_Brick_Create : MonoBehaviour {
	
	private LJ_Music_All lj_Music_All_CS;
	public MeshRenderer LJ_Target_MR;
	public Texture[] LJ_Texture_Now;
	public float LJ_Change_Time = 0.1f;
	/// <summary>
	/// Starts at -1 so the first increment shows frame 0.
	/// </summary>
	public int LJ_Now_Number = -1;
	private bool lj_Wait_Change_BOO;
	public blockScript LJ_blockScript_CS;
	private gameManager lj_gameManager_CS;
	public int lj_Create_Position_X, lj_Create_Position_Y;

	void Start () {
		if (GameObject.Find ("LJ_Music_All")) {
			lj_Music_All_CS = GameObject.Find ("LJ_Music_All").GetComponent<LJ_Music_All> ();
			lj_Music_All_CS.LJ_Sound_CS.LJ_Play_FUN (Sound_Enum.Boss_2_Brick_Create);
		}
		if (GameObject.Find ("MainScript")) {lj_gameManager_CS = GameObject.Find ("MainScript").GetComponent<gameManager> ();}
	}

	void Update () {
		if (!lj_Wait_Change_BOO) {
			lj_Animation_FUN () ;
		}
	}

	/// <summary>
	/// Arguments come row first (y, then x), matching the order passed to createBrick below.
	/// </summary>
	public void LJ_Setting_Born_Position_FUN (int y, int x) {
		lj_Create_Position_Y = y;
		lj_Create_Position_X = x;
	}

	private void lj_Animation_FUN () {
		LJ_Now_Number++;
		// This runs before the bounds check, so with exactly four textures the brick is still
		// handled on the step that destroys the object.
		if (LJ_Now_Number == 4) {
			if (LJ_blockScript_CS == null) {
				lj_gameManager_CS.createBrick (lj_Create_Position_Y, lj_Create_Position_X, "2");
			} else {
				LJ_blockScript_CS.LJ_Add_HitCount_FUN ();
			}
		}

		if (LJ_Now_Number >= LJ_Texture_Now.Length) {
			Destroy (gameObject);
		} else {
			// With LJ_Change_Time at 0 or below no wait is set, so a new frame is shown on every
			// Update.
			lj_Wait_Change_BOO = LJ_Change_Time > 0;
			LJ_Target_MR.material.mainTexture = LJ_Texture_Now [LJ_Now_Number];

			if (LJ_Change_Time > 0) {
				Invoke ("lj_Wait_Time_FUN", LJ_Change_Time);
			}
		}
	}

	private void lj_Wait_Time_FUN () {
		lj_Wait_Change_BOO = false;
	}

	void OnTriggerStay (Collider other) {
		// Latches once, from frame 1 on. The first Brick touched is kept and the effect snaps onto
		// it, so frame 4 adds a hit there instead of creating a brick.
		if (LJ_Now_Number < 1 || LJ_blockScript_CS != null) {return;}

		if (other.transform.tag == "Brick") {
			LJ_blockScript_CS = other.GetComponent<blockScript> ();
			transform.position = other.gameObject.transform.position;
		}
	}
}
