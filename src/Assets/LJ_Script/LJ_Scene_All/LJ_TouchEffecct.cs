/*
 * Moves this persistent particle object to each left-click point and emits particles there.
 */
using UnityEngine;

public class LJ_TouchEffecct : MonoBehaviour {
	public GameObject LJ_Effect_GO;
	public ParticleEmitter LJ_ParticleEmitter_PE;

	void Awake()
	{
		//清空场景 不销毁
		DontDestroyOnLoad(this.gameObject);
	}

	void Start ()
	{
		LJ_Effect_GO = this.gameObject;
	}
	
	void Update () 
	{
		//当按下鼠标左键 产生效果
		if( Input.GetKeyDown( KeyCode.Mouse0 ) )
		{
			// Only x and y come from the click; z is fixed at 100.
			LJ_Effect_GO.transform.position = new Vector3( Camera.main.ScreenToWorldPoint( Input.mousePosition ).x , Camera.main.ScreenToWorldPoint( Input.mousePosition ).y , 100 );
            LJ_ParticleEmitter_PE.Emit();
		}
	}
}
