/*
 * On Awake, activates the postavy entry indexed by the saved "postava" preference, 0 if unset.
 */
using UnityEngine;
using UnityEngine.UI;

public class vyberPostavu : MonoBehaviour {

	public GameObject[] postavy;

	// Use this for initialization
	void Start () {

	}
	

	void Awake (){

		postavy[PlayerPrefs.GetInt("postava")].SetActive(true);


}


}
