/*
 * Fills the frame arrays of a linked LJ_Animation from Resources when the component wakes.
 * LJ_Load_Texture_Type picks which set of files to use, and only the groups whose flags are on are
 * loaded. Each slot is loaded only while it is still null, so frames assigned in the Inspector are
 * kept. Because this runs in Awake, the arrays are filled before Start runs on objects already in
 * the scene. Some slots share one texture so a frame repeats inside a loop. The arrays must
 * already exist with enough slots for every index written here.
 */
using UnityEngine;
public class LJ_Animation_LoadTexture : MonoBehaviour {

	public LJ_Animation LJ_Animation_CS;
	public Load_Texture LJ_Load_Texture_Type;

	/// <summary>
	/// Each flag gates one group of frames. A cleared flag leaves that array untouched, so its
	/// frames must come from somewhere else.
	/// </summary>
	public bool LJ_Load_Idle_BOO, LJ_Load_Walk_BOO, LJ_Load_Hurt_BOO, LJ_Load_Dead_BOO, LJ_Load_Attack_BOO;


	void Awake () {
		LJ_Load_Texture_FUN ();
	}

	/// <summary>
	/// Resources.Load returns null for a missing path, and the as-cast gives null for an asset that
	/// is not a Texture. Either way the slot stays empty and no error is raised.
	/// </summary>
	void LJ_Load_Texture_FUN () {
		// An enum value with no case here loads nothing.
		switch (LJ_Load_Texture_Type) {
			case Load_Texture.Blue_Animation:
				if (LJ_Load_Idle_BOO) {
					if (LJ_Animation_CS.LJ_Texture_Idle[0] == null) {LJ_Animation_CS.LJ_Texture_Idle[0] = Resources.Load ("Role_Texture/兔子Idle/rabbit_idle_001") as Texture;}
					if (LJ_Animation_CS.LJ_Texture_Idle[1] == null) {LJ_Animation_CS.LJ_Texture_Idle[1] = Resources.Load ("Role_Texture/兔子Idle/rabbit_idle_002") as Texture;}
				}

				if (LJ_Load_Walk_BOO) {
					// The chained assignment puts rabbit_move_001 in slots 0 and 2, so the four
					// walk slots read 001, 002, 001, 004. Slot 2 is written only when slot 0 was
					// empty.
					if (LJ_Animation_CS.LJ_Texture_Walk[0] == null) {LJ_Animation_CS.LJ_Texture_Walk[0] = LJ_Animation_CS.LJ_Texture_Walk[2] = Resources.Load ("Role_Texture/兔子移動/rabbit_move_001") as Texture;}
					if (LJ_Animation_CS.LJ_Texture_Walk[1] == null) {LJ_Animation_CS.LJ_Texture_Walk[1] = Resources.Load ("Role_Texture/兔子移動/rabbit_move_002") as Texture;}
					if (LJ_Animation_CS.LJ_Texture_Walk[3] == null) {LJ_Animation_CS.LJ_Texture_Walk[3] = Resources.Load ("Role_Texture/兔子移動/rabbit_move_004") as Texture;}
				}

				if (LJ_Load_Hurt_BOO) {
					if (LJ_Animation_CS.LJ_Texture_Hurt[0] == null) {LJ_Animation_CS.LJ_Texture_Hurt[0] = Resources.Load ("Role_Texture/兔子擊球/rabbit_hit_001") as Texture;}
					// Slots 1 and 2 share hit_002, so slots 0 to 2 read 001, 002, 002.
					if (LJ_Animation_CS.LJ_Texture_Hurt[1] == null) {LJ_Animation_CS.LJ_Texture_Hurt[1] = LJ_Animation_CS.LJ_Texture_Hurt[2] = Resources.Load ("Role_Texture/兔子擊球/rabbit_hit_002") as Texture;}
				}

				if (LJ_Load_Dead_BOO) {
					// The five dead files fill slots 0 to 4 in order, one file per slot.
					if (LJ_Animation_CS.LJ_Texture_Dead[0] == null) {LJ_Animation_CS.LJ_Texture_Dead[0] = Resources.Load ("Role_Texture/兔子掉球/rabbit_miss_001") as Texture;}
					if (LJ_Animation_CS.LJ_Texture_Dead[1] == null) {LJ_Animation_CS.LJ_Texture_Dead[1] = Resources.Load ("Role_Texture/兔子掉球/rabbit_miss_002") as Texture;}
					if (LJ_Animation_CS.LJ_Texture_Dead[2] == null) {LJ_Animation_CS.LJ_Texture_Dead[2] = Resources.Load ("Role_Texture/兔子掉球/rabbit_miss_003") as Texture;}
					if (LJ_Animation_CS.LJ_Texture_Dead[3] == null) {LJ_Animation_CS.LJ_Texture_Dead[3] = Resources.Load ("Role_Texture/兔子掉球/rabbit_miss_004") as Texture;}
					if (LJ_Animation_CS.LJ_Texture_Dead[4] == null) {LJ_Animation_CS.LJ_Texture_Dead[4] = Resources.Load ("Role_Texture/兔子掉球/rabbit_miss_005") as Texture;}
				}
				break;


			// Same layout as the Blue case except for walking, where four distinct files fill
			// slots 0 to 3 instead of sharing one.
			case Load_Texture.Pink_Animation:
				if (LJ_Load_Idle_BOO) {
					if (LJ_Animation_CS.LJ_Texture_Idle[0] == null) {LJ_Animation_CS.LJ_Texture_Idle[0] = Resources.Load ("Role_Texture/粉粉Idle/fenfen_idle_001") as Texture;}
					if (LJ_Animation_CS.LJ_Texture_Idle[1] == null) {LJ_Animation_CS.LJ_Texture_Idle[1] = Resources.Load ("Role_Texture/粉粉Idle/fenfen_idle_002") as Texture;}
				}

				if (LJ_Load_Walk_BOO) {
					if (LJ_Animation_CS.LJ_Texture_Walk[0] == null) {LJ_Animation_CS.LJ_Texture_Walk[0] = Resources.Load ("Role_Texture/粉粉移動/fenfen_move_001") as Texture;}
					if (LJ_Animation_CS.LJ_Texture_Walk[1] == null) {LJ_Animation_CS.LJ_Texture_Walk[1] = Resources.Load ("Role_Texture/粉粉移動/fenfen_move_002") as Texture;}
					if (LJ_Animation_CS.LJ_Texture_Walk[2] == null) {LJ_Animation_CS.LJ_Texture_Walk[2] = Resources.Load ("Role_Texture/粉粉移動/fenfen_move_003") as Texture;}
					if (LJ_Animation_CS.LJ_Texture_Walk[3] == null) {LJ_Animation_CS.LJ_Texture_Walk[3] = Resources.Load ("Role_Texture/粉粉移動/fenfen_move_004") as Texture;}
				}

				if (LJ_Load_Hurt_BOO) {
					if (LJ_Animation_CS.LJ_Texture_Hurt[0] == null) {LJ_Animation_CS.LJ_Texture_Hurt[0] = Resources.Load ("Role_Texture/粉粉擊球/fenfen_hit_001") as Texture;}
					if (LJ_Animation_CS.LJ_Texture_Hurt[1] == null) {LJ_Animation_CS.LJ_Texture_Hurt[1] = LJ_Animation_CS.LJ_Texture_Hurt[2] = Resources.Load ("Role_Texture/粉粉擊球/fenfen_hit_002") as Texture;}
				}

				if (LJ_Load_Dead_BOO) {
					if (LJ_Animation_CS.LJ_Texture_Dead[0] == null) {LJ_Animation_CS.LJ_Texture_Dead[0] = Resources.Load ("Role_Texture/粉粉掉球/fenfen_miss_001") as Texture;}
					if (LJ_Animation_CS.LJ_Texture_Dead[1] == null) {LJ_Animation_CS.LJ_Texture_Dead[1] = Resources.Load ("Role_Texture/粉粉掉球/fenfen_miss_002") as Texture;}
					if (LJ_Animation_CS.LJ_Texture_Dead[2] == null) {LJ_Animation_CS.LJ_Texture_Dead[2] = Resources.Load ("Role_Texture/粉粉掉球/fenfen_miss_003") as Texture;}
					if (LJ_Animation_CS.LJ_Texture_Dead[3] == null) {LJ_Animation_CS.LJ_Texture_Dead[3] = Resources.Load ("Role_Texture/粉粉掉球/fenfen_miss_004") as Texture;}
					if (LJ_Animation_CS.LJ_Texture_Dead[4] == null) {LJ_Animation_CS.LJ_Texture_Dead[4] = Resources.Load ("Role_Texture/粉粉掉球/fenfen_miss_005") as Texture;}
				}
				break;


			case Load_Texture.Black_Animation:
				if (LJ_Load_Idle_BOO) {
					if (LJ_Animation_CS.LJ_Texture_Idle[0] == null) {LJ_Animation_CS.LJ_Texture_Idle[0] = Resources.Load ("Role_Texture/豪酷Idle/cruel_idle_001") as Texture;}
					// Slots 1 and 3 share cruel_idle_002, so the four idle slots read 001, 002,
					// 003, 002.
					if (LJ_Animation_CS.LJ_Texture_Idle[1] == null) {LJ_Animation_CS.LJ_Texture_Idle[1] = LJ_Animation_CS.LJ_Texture_Idle[3] = Resources.Load ("Role_Texture/豪酷Idle/cruel_idle_002") as Texture;}
					if (LJ_Animation_CS.LJ_Texture_Idle[2] == null) {LJ_Animation_CS.LJ_Texture_Idle[2] = Resources.Load ("Role_Texture/豪酷Idle/cruel_idle_003") as Texture;}
				}

				if (LJ_Load_Walk_BOO) {
					// The file order is swapped here. Slots 0 and 2 take cruel_move_002, slot 1
					// takes 001 and slot 3 takes 003, giving 002, 001, 002, 003.
					if (LJ_Animation_CS.LJ_Texture_Walk[0] == null) {LJ_Animation_CS.LJ_Texture_Walk[0] = LJ_Animation_CS.LJ_Texture_Walk[2] = Resources.Load ("Role_Texture/豪酷移動/cruel_move_002") as Texture;}
					if (LJ_Animation_CS.LJ_Texture_Walk[1] == null) {LJ_Animation_CS.LJ_Texture_Walk[1] = Resources.Load ("Role_Texture/豪酷移動/cruel_move_001") as Texture;}
					if (LJ_Animation_CS.LJ_Texture_Walk[3] == null) {LJ_Animation_CS.LJ_Texture_Walk[3] = Resources.Load ("Role_Texture/豪酷移動/cruel_move_003") as Texture;}
				}

				if (LJ_Load_Hurt_BOO) {
					if (LJ_Animation_CS.LJ_Texture_Hurt[0] == null) {LJ_Animation_CS.LJ_Texture_Hurt[0] = Resources.Load ("Role_Texture/豪酷擊球/cruel_hit_001") as Texture;}
					if (LJ_Animation_CS.LJ_Texture_Hurt[1] == null) {LJ_Animation_CS.LJ_Texture_Hurt[1] = LJ_Animation_CS.LJ_Texture_Hurt[2] = Resources.Load ("Role_Texture/豪酷擊球/cruel_hit_002") as Texture;}
					// This set has a fourth hurt frame, hit_003 in slot 3, after the shared
					// hit_002 in slots 1 and 2.
					if (LJ_Animation_CS.LJ_Texture_Hurt[3] == null) {LJ_Animation_CS.LJ_Texture_Hurt[3] = Resources.Load ("Role_Texture/豪酷擊球/cruel_hit_003") as Texture;}
				}

				if (LJ_Load_Dead_BOO) {
					// Only two dead frames are loaded for this set, so slots past 1 are not
					// touched.
					if (LJ_Animation_CS.LJ_Texture_Dead[0] == null) {LJ_Animation_CS.LJ_Texture_Dead[0] = Resources.Load ("Role_Texture/豪酷掉球/cruel_miss_001") as Texture;}
					if (LJ_Animation_CS.LJ_Texture_Dead[1] == null) {LJ_Animation_CS.LJ_Texture_Dead[1] = Resources.Load ("Role_Texture/豪酷掉球/cruel_miss_002") as Texture;}
				}
				break;
		}
	}
}
