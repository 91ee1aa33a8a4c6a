using UnityEngine;

public class LJ_Rotation : MonoBehaviour 
{
	/// <summary>
	/// The LJ_ Speed.
	/// 旋轉速度
	/// </summary>
	public float LJ_Speed = 10f;

	/// <summary>
	/// Start this instance.
	/// 啟動事件
	/// </summary>
	void Start () 
	{

	}

	/// <summary>
	/// Update this instance.
	/// 執行續
	/// </summary>
	void Update () 
	{
		// Turns about the Z axis by LJ_Speed degrees per second, whatever the frame rate.
		transform.Rotate (Vector3.back * Time.deltaTime * LJ_Speed);
	}
}
