/*
 * Runs a tutorial scene. A repeating check watches six guarded objects and loads the "1_skala"
 * scene after all are destroyed. Button presses step through tip panels and can trigger a brief
 * slow-motion shuriken sequence.
 */
using UnityEngine;

public class tutorialShoot : MonoBehaviour {
	public GameObject[] Akce;
	public GameObject[] Akce2;
	public GameObject[] Akce3;
	public GameObject[] hlida;
	public GameObject[] Tips;
	
	private bool konec1;

	// Use this for initialization
	void Start () {

		InvokeRepeating("Hlidacka", 3, 3);
	
	}

	void Hlidacka () {
		// Unity's overloaded == makes destroyed objects equal null, so this passes once all six
		// are gone; entries past index 5 are ignored.
		if (hlida[0] == null && hlida[1] == null && hlida[2] == null && hlida[3] == null && hlida[4] == null && hlida[5] == null) {
			if(!konec1){
				konec1 = true;
				Akce[0].SetActive(true);
				Invoke("LoadKampan", 4);
			}

	}
}


	public void LoadKampan () {

		Application.LoadLevelAsync("1_skala");
		
	
	}

	// Update is called once per frame
	void Update () {

		if (ETCInput.GetButtonDown("Next"))
		{
			// Only the first active tip in this order is handled per press; Tips[1] advances to
			// Tips[2], later tips also close the Tips[0] panel.
			if (Tips[1].activeSelf){
				Tips[1].SetActive(false);
				Tips[2].SetActive(true);
			}
			else if (Tips[2].activeSelf){
				Tips[0].SetActive(false);
				Tips[2].SetActive(false);
			}
			else if (Tips[3].activeSelf){
				Tips[0].SetActive(false);
				Tips[3].SetActive(false);
			}
			else if (Tips[4].activeSelf){
				Tips[0].SetActive(false);
				Tips[4].SetActive(false);
				hvezdiceON();
			}
			else if (Tips[5].activeSelf){
				Tips[0].SetActive(false);
				Tips[5].SetActive(false);
			}
		
		}

		if (ETCInput.GetButtonDown("weaponShurikenTutorial"))
		{

			hvezdiceON();

		
		}
	
	}

	void hvezdiceON () {

		Time.timeScale = 0.15f;
		Tips[4].SetActive(false);
		Tips[0].SetActive(false);
		Akce[1].SetActive(false);
		Akce[2].SetActive(true);
		Akce2[0].SetActive(true);
		Akce2[1].GetComponent<Camera>().enabled = false;
		// Invoke counts scaled time, so at timeScale 0.15 this 1.1-second delay lasts about 7.3
		// real seconds (1.1 / 0.15).
		Invoke("hvezdiceOFF", 1.1f);

	}

	void hvezdiceOFF () {

		Akce3[0].SetActive(true);
		Time.timeScale = 1;
		Akce2[2].SetActive(false);
		Akce2[1].GetComponent<Camera>().enabled = true;
	}


}
