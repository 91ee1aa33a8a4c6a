using UnityEngine;

public class LJ_Load_Texture : MonoBehaviour 
{
	/// <summary>
	/// The LJ_ texture_ path_ list.
	/// 圖片路徑
	/// </summary>
	public string[] LJ_Texture_Path_List;
	/// <summary>
	/// The LJ_ texture_ save_ list.
	/// 圖片儲存
	/// </summary>
	public Texture[] LJ_Texture_Save_List;

	/// <summary>
	/// Start this instance.
	/// 啟動事件
	/// </summary>
	void Start () 
	{
		// Resources.Load gives null for a missing path, and the as cast gives null for a
		// non-texture asset, so entries can be null.
		LJ_Texture_Save_List = new Texture[LJ_Texture_Path_List.Length];

		for (int i = 0; i < LJ_Texture_Path_List.Length; i++) 
		{
			LJ_Texture_Save_List[i] = Resources.Load(LJ_Texture_Path_List[i]) as Texture;
		}
	}

	/// <summary>
	/// Update this instance.
	/// 執行續
	/// </summary>
	void Update () 
	{
		
	}
}
