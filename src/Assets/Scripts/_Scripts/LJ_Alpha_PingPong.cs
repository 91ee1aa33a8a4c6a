/*
 * Each frame sets this renderer's material alpha to LJ_PingPong_Time from the LJ_Texture_Center on
 * LJ_SaveData, keeping the colour channels.
 */
using UnityEngine;

public class LJ_Alpha_PingPong : MonoBehaviour
{
	private LJ_Texture_Center lj_Texture_Center_CS;

	void Awake()
	{
		if(GameObject.Find("LJ_SaveData"))
		{
			lj_Texture_Center_CS = GameObject.Find("LJ_SaveData").GetComponent<LJ_Texture_Center>();
		}
	}
	void Update()
	{
		this.renderer.material.color = new Color(this.renderer.material.color.r,this.renderer.material.color.g,this.renderer.material.color.b,lj_Texture_Center_CS.LJ_PingPong_Time);
	}
}
