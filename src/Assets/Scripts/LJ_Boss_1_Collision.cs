/*
 * Boss_1 takes two ball hits. The first hides LJ_Equipment_GO[0]. The second hides entries 1 to 3,
 * marks LJ_Boss_1_Action dead, turns this collider off and multiplies its speed by ten, so the
 * death rise runs faster.
 */
using UnityEngine;

//角色魔物 光球碰撞處理
public class LJ_Boss_1_Collision : MonoBehaviour {
public LJ_Boss_1_Action LJ_Boss_1_Action_CS;
public int hitCount;
public GameObject[] LJ_Equipment_GO;

void Start () {
		this.hitCount=2;
	}

void Update () {
	
	}
void OnCollisionEnter(Collision target){
	GameObject t=target.gameObject;
	if(t.transform.tag=="Ball"){
			hitCount--;	
		if(hitCount==1){
			if(LJ_Equipment_GO.Length>0){
			LJ_Equipment_GO[0].SetActive(false);
			}
			}else if(hitCount==0){
			if(LJ_Equipment_GO.Length>1){
			LJ_Equipment_GO[1].SetActive(false);
			}
			if(LJ_Equipment_GO.Length>2){
			LJ_Equipment_GO[2].SetActive(false);
			}
			if(LJ_Equipment_GO.Length>3){
			LJ_Equipment_GO[3].SetActive(false);
			}
			LJ_Boss_1_Action_CS.LJ_Dead=true;
			this.collider.enabled=false;
			LJ_Boss_1_Action_CS.LJ_All_Action_Speed*=10;
			}
		}
	}
}
