/*
 * An Arrow trigger spawns the particle prefab 1.5 units up and destroys this object.
 */
using UnityEngine;

public class vybusnySud : MonoBehaviour {

	public GameObject Partikly;
	bool bum;
	
	void OnTriggerEnter (Collider col){

		if (col.tag == "Arrow"){
			// Destroy is deferred to frame end, so this keeps a second arrow from spawning
			// particles twice.
			if (bum) return;
			bum = true;
			Instantiate(Partikly, transform.position + new Vector3(0,1.5f,0), Quaternion.identity);
			Destroy(gameObject);

		}
	
	
	}
}
