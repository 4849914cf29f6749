/*
 * Handles thrown-shuriken hits on an AIBehaviors enemy: the first hit reparents the shuriken and
 * switches to Patrol after 0.5 s; health under 5 schedules revealing objects and a GUI call.
 */
using UnityEngine;
using AIBehavior;

public class tutorialmumie : MonoBehaviour {

	AIBehavior.AIBehaviors fsm;
	public GameObject[] Unhide;
	bool prvniRana;
	public Transform Pelvis;
	bool dead;

	public guiskript GUIskript;
	// Use this for initialization
	void Start () {
	
		fsm = GetComponent<AIBehaviors>();
	}
	
	void OnTriggerEnter (Collider col) {

		if (col.tag =="shurikenHozenej"){
			if (!prvniRana){
				col.transform.root.parent = Pelvis.transform.parent;
				prvniRana = true;
				Invoke("Reakce", 0.5f);
			}
			// This is checked on every hit including the first, and dead keeps Reakce2 from being
			// scheduled twice.
			if (fsm.health < 5 && ! dead){
				print("dead");
				dead = true;
				Invoke("Reakce2", 3f);
			}
		}
	
	}

	void Reakce2 () {

		for(int i=0;i < Unhide.Length;i++)
		{
			
			if(Unhide[i] != null)
			{
				Unhide[i].SetActive(true);
			}
		}

		if (GUIskript != null){

			GUIskript.vytahnoutLuk();
		}

	}

	void Reakce () {

		fsm.ChangeActiveStateByName("Patrol");

	}
}
