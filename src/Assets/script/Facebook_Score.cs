using UnityEngine;

/// <summary>
/// Pairs a score with a user id. The id stays null until it is set.
/// </summary>
public class Facebook_Score {

	/// <summary>
	/// The score.
	/// 分數
	/// </summary>
    public int score { get;set; }

	/// <summary>
	/// The identifier.
	/// 使用者ＵＩＤ
	/// </summary>
    public string id { get; set; }
}
