using UnityEngine;

/// <summary>
/// Holds one player's name, id, avatar texture and score. Unset members stay null, or zero for the
/// score.
/// </summary>
public class Facebook_Data 
{
	/// <summary>
	/// The name.
	/// 姓名
	/// </summary>
    public string name { get; set; }

	/// <summary>
	/// The identifier.
	/// UID
	/// </summary>
    public string id { get; set; }

	/// <summary>
	/// The picture.
	/// 頭像
	/// </summary>
    public Texture picture { get; set; }

	/// <summary>
	/// The score.
	/// 分數
	/// </summary>
    public int score { get; set; }
}
