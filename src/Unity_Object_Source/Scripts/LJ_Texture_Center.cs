/*
 * Keeps two texture arrays set in the inspector and runs a repeating value, LJ_PingPong_Time, that
 * climbs from 0 to 1 and falls back to 0 at one unit per second, then holds at 0 for half a second
 * before climbing again.
 */
using UnityEngine;

public class LJ_Texture_Center : MonoBehaviour {
  
    public Texture[] LJ_Skill_Item_Textures;
    public Texture[] LJ_Level_Number_Textures;

    public float LJ_PingPong_Time = 0f;
    private bool lj_PingPong_BOO = false;
    private bool lj_PingPong_Wait = false;
  
    void Start () 
    {
    }
   
    void Update () 
    {
        if(!lj_PingPong_Wait)
        {
            if(!lj_PingPong_BOO)
            {
                LJ_PingPong_Time += Time.deltaTime;
                if(LJ_PingPong_Time >= 1f)
                {
                    LJ_PingPong_Time = 1f;
                    lj_PingPong_BOO = true;
                }
            }
            else
            {
                LJ_PingPong_Time -= Time.deltaTime;
                if(LJ_PingPong_Time <= 0f)
                {
                    LJ_PingPong_Time = 0f;
                    lj_PingPong_BOO = false;
                    lj_PingPong_Wait = true;
                    // The wait flag freezes Update until this Invoke clears it 0.5 seconds later.
                    Invoke("LJ_PingPong_Wait_FUN", 0.5f);
                }
            }   
        }
    }

    void LJ_PingPong_Wait_FUN()
    {
        lj_PingPong_Wait = false;
    }
}
