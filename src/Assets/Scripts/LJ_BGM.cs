/*
 * Plays one background clip at a time on a single AudioSource and keeps an on/off switch that is
 * saved through LJ_Music_All. LJ_Play_FUN takes either a track value or Open_BGM/Close_BGM. A
 * track value is recorded in LJ_BGM_Enum_Now even while the music is off, while Open_BGM and
 * Close_BGM flip the switch. Reopening replays the last recorded track.
 */
using UnityEngine;

public class LJ_BGM : MonoBehaviour {
	
	public LJ_Music_All LJ_Music_All_CS;
	public AudioSource LJ_AudioSource;
	public AudioClip LJ_Login_SelectLevel_AC, LJ_InGame_AC, LJ_InGame_Boss_AC;
	public BGM_Enum LJ_BGM_Enum_Now;
	public bool LJ_BGM_Close;

	void Start () {
	}

	void Update () {
	}

	// 播放BGM
	public void LJ_Play_FUN (BGM_Enum lj_bgm_Enum) {

		// 設定現在在跑甚麼BGM
		if (lj_bgm_Enum != BGM_Enum.Close_BGM && lj_bgm_Enum != BGM_Enum.Open_BGM) {
			// Asking for the track already playing at full volume does nothing, so it does not
			// restart. Close sets volume to 0, so after reopening this check fails and the track
			// plays again.
			if (LJ_BGM_Enum_Now == lj_bgm_Enum && LJ_AudioSource.volume == 1.0f) {return;}
			LJ_BGM_Enum_Now = lj_bgm_Enum;
		}
		// While the music is closed, only Open_BGM gets past here; other requests just update the
		// remembered track.
		if (LJ_BGM_Close && lj_bgm_Enum != BGM_Enum.Open_BGM) {return;}

		switch (lj_bgm_Enum) {
			case BGM_Enum.Open_BGM:
				// 開啟 BGM
				if (LJ_BGM_Close) {
					LJ_BGM_Close = false;
					// This recursion goes one level deep, because LJ_BGM_Close is already false
					// and the argument is a track value.
					LJ_Play_FUN (LJ_BGM_Enum_Now);
					LJ_Music_All_CS.LJ_Save_BGM_FUN (LJ_BGM_Close);
				}
				break;
			case BGM_Enum.Close_BGM:
				// 關閉 BGM
				LJ_BGM_Close = true;
				LJ_AudioSource.volume = 0;
				LJ_AudioSource.Stop ();
				LJ_Music_All_CS.LJ_Save_BGM_FUN (LJ_BGM_Close);
				break;
			case BGM_Enum.Login_SelectLevel:
				// Login_SelectLevel
				LJ_AudioSource.volume = 0;
				LJ_AudioSource.Stop ();
				LJ_AudioSource.clip = LJ_Login_SelectLevel_AC;
				LJ_AudioSource.Play ();
				LJ_AudioSource.volume = 1;
				break;
			case BGM_Enum.InGame:
				// InGame
				LJ_AudioSource.volume = 0;
				LJ_AudioSource.Stop ();
				LJ_AudioSource.clip = LJ_InGame_AC;
				LJ_AudioSource.Play ();
				LJ_AudioSource.volume = 1;
				break;
			case BGM_Enum.InGame_Boss:
				// InGame_Boss
				LJ_AudioSource.volume = 0;
				LJ_AudioSource.Stop ();
				LJ_AudioSource.clip = LJ_InGame_Boss_AC;
				LJ_AudioSource.Play ();
				LJ_AudioSource.volume = 1;
				break;
		}
	}
}
