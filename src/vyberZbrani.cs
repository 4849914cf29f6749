/*
 * Menu button handlers: each zbran method stores its index, 0 to 3, under the "vyber" preference
 * and loads the shop scene, while back shows a loading label and loads the main menu.
 */
using UnityEngine;

public class vyberZbrani : MonoBehaviour {

	public GameObject LoadingText;

	
	// Use this for initialization
	void Start () {

	
	}
	
	public void zbran1 (){

		PlayerPrefs.SetInt("vyber", 0);
		Application.LoadLevel("shop");


	}
		public void zbran2 (){
		
		PlayerPrefs.SetInt("vyber", 1);
		Application.LoadLevel("shop");
		
		
	}
		public void zbran3 (){
		
		PlayerPrefs.SetInt("vyber", 2);
		Application.LoadLevel("shop");
		
		
	}
		public void zbran4 (){
		
		PlayerPrefs.SetInt("vyber", 3);
		Application.LoadLevel("shop");
		
		
	}
	public void back () {

		LoadingText.SetActive(true);
		Application.LoadLevel("mainMenu");
	
	}
}
