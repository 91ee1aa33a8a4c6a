using UnityEngine;

public class LJ_Once_Animation : MonoBehaviour 
{
	/// <summary>
	/// The lj_ now_ number.
	/// 持續計數
	/// </summary>
	int lj_Now_Number;

	/// <summary>
	/// The LJ_ texture_ now.
	/// 現在圖片
	/// </summary>
	public Texture[] LJ_Texture_Now;
	/// <summary>
	/// The LJ_ Change_ time.
	/// 換圖時間
	/// </summary>
	public float LJ_Change_Time = 0.1f;
	/// <summary>
	/// The lj_ is_ wait_ change_ BO.
	/// 是否可換圖
	/// </summary>
	bool lj_Wait_Change_BOO;
	/// <summary>
	/// The LJ_ Target_ MR.
	/// 爆炸材質物件
	/// </summary>
	public MeshRenderer LJ_Target_MR;
	//是否需要摧毀
	public bool LJ_Need_Destroy = true;

	/// <summary>
	/// Start this instance.
	/// 啟動事件
	/// </summary>
	void Start () 
	{
		// Starts at -1 so the first Update shows index 0. At least one texture is needed, or the
		// next line throws.
		lj_Now_Number = -1;
		LJ_Target_MR.material.mainTexture = LJ_Texture_Now[0];
	}

	/// <summary>
	/// Update this instance.
	/// 執行續
	/// </summary>
	void Update () 
	{
		lj_Update_FUN ();
	}

	/// <summary>
	/// Lj_s the update_ FU.
	/// 動畫執行區
	/// </summary>
	void lj_Update_FUN()
	{
		if (!lj_Wait_Change_BOO) 
		{
			lj_Now_Number++;

			// Past the last frame the last texture stays shown. When destroy is off, every later
			// Update keeps counting up and returns here.
			if (lj_Now_Number >= LJ_Texture_Now.Length) 
			{
				if (LJ_Need_Destroy) 
				{
					// Destroy takes effect at the end of the frame, so the return still runs.
					Destroy (this.gameObject);
				}

				return;
			}

			lj_Wait_Change_BOO = LJ_Change_Time > 0;
			LJ_Target_MR.material.mainTexture = LJ_Texture_Now[lj_Now_Number];

			if (LJ_Change_Time > 0) 
			{
				Invoke ("lj_Wait_Time_FUN", LJ_Change_Time);
			}
		}
	}

	/// <summary>
	/// Lj_s the wait_ time_ FU.
	/// 換圖時間
	/// </summary>
	void lj_Wait_Time_FUN()
	{
		lj_Wait_Change_BOO = false;
	}
}
