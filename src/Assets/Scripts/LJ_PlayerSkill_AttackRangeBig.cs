using UnityEngine;

/// <summary>
/// Holds only a ballController reference.
/// </summary>
public class LJ_PlayerSkill_AttackRangeBig : MonoBehaviour {

    public ballController LJ_ballController_CS;

    
	// Use this for initialization
	void Start ()
    {
	
	}
}
