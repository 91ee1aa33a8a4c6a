/*
 * Plays the clip for each requested sound unless sound is off; the open and close requests instead
 * set the off flag, stopping playback on close, and pass the flag to LJ_Music_All.
 */
using UnityEngine;

public class LJ_Sound : MonoBehaviour {

	public LJ_Music_All LJ_Music_All_CS;
	public AudioSource LJ_AudioSource;
	// 每個 Sound_Enum 一個音效 (依 Sound_Enum 的順序)
	public AudioClip[] LJ_Sound_AC;
	public bool LJ_Sound_Close;

	// 播放音效
	public void LJ_Play_FUN (Sound_Enum lj_sound_Enum) {

		switch (lj_sound_Enum) {
			case Sound_Enum.Open_Sound:
				// 開啟 音效
				LJ_Sound_Close = false;
				LJ_Music_All_CS.LJ_Save_Sound_FUN (LJ_Sound_Close);
				break;
			case Sound_Enum.Close_Sound:
				// 關閉 音效
				LJ_Sound_Close = true;
				LJ_AudioSource.Stop ();
				LJ_Music_All_CS.LJ_Save_Sound_FUN (LJ_Sound_Close);
				break;
			default:
				// 其他音效
				if (LJ_Sound_Close) {return;}
				// The enum's int value is the clip's index.
				LJ_AudioSource.clip = LJ_Sound_AC[(int)lj_sound_Enum];
				LJ_AudioSource.Play ();
				break;
		}
	}
}
