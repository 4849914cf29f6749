// The host's part: registers a few of the game's scenes as code, then plays a short session on the engine stand-in
// and prints what the scripts did.
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Set by the scene builders below when a scene loads, then read by the checks that follow.
var buttons = new setStars[3];
vyberZbrani zbrane = null;
GameObject sud = null;
Collider sip = null;

Engine.AddScene ("mainMenu", () => {
	new GameObject ("Reklama").AddComponent<Reklamaa> ();
	for (int i = 0; i < buttons.Length; i++) {
		var button = new GameObject ("Level" + (i + 1));
		button.AddComponent<Button> ();
		buttons[i] = button.AddComponent<setStars> ();
		buttons[i].level = i + 1;
		buttons[i].text = new GameObject ("Cas").AddComponent<Text> ();
		buttons[i].cislovka = new GameObject ("Cislovka");
		buttons[i].zamek = new GameObject ("Zamek");
		buttons[i].hvezdy = new[] { new GameObject ("Hvezda1"), new GameObject ("Hvezda2"), new GameObject ("Hvezda3") };
	}
	zbrane = new GameObject ("VyberZbrani").AddComponent<vyberZbrani> ();
});
Engine.AddScene ("shop", () => new GameObject ("Shop"));
Engine.AddScene ("1_skala", () => {
	var gui = new GameObject ("GUI") { tag = "gui" };
	gui.AddComponent<guiskript> ().luk = new GameObject ("Luk");
	sud = new GameObject ("Sud");
	sud.AddComponent<vybusnySud> ().Partikly = new GameObject ("Vybuch");
	sip = new GameObject ("Sip") { tag = "Arrow" }.AddComponent<Collider> ();
});

// Stored before the menu loads, so the values are in place when its scripts first run.
PlayerPrefs.SetInt ("cas1", 65);
PlayerPrefs.SetInt ("1", 3);
PlayerPrefs.SetInt ("cas2", 999999);
PlayerPrefs.SetInt ("cas3", 999999);
// The scene is built and woken inside this call; the Frame after it runs Start and Update.
Application.LoadLevel ("mainMenu");
Engine.Frame ();
foreach (var b in buttons)
	Debug.Log ("Level " + b.level + ": time " + b.text.text + ", stars " + b.hvezdy.Count (h => h.activeSelf)
		+ (b.GetComponent<Button> ().enabled ? ", open" : ", locked"));

// Called directly rather than through a button; its choice is read back from PlayerPrefs.
zbrane.zbran2 ();
Debug.Log ("Weapon " + PlayerPrefs.GetInt ("vyber") + " chosen, scene " + SceneManager.GetActiveScene ().name);

Application.LoadLevel ("1_skala");
// 0.2 s at 60 frames per second is 12 frames.
Engine.Run (0.2f);
Debug.Log ("Scene " + SceneManager.GetActiveScene ().name + ", time scale " + Time.timeScale);

// The collider is handed to OnTriggerEnter directly, as no physics runs; any Destroy it calls
// waits for the next Frame.
sud.SendMessage ("OnTriggerEnter", sip);
Engine.Frame ();
// A destroyed object converts to false.
Debug.Log (sud ? "The barrel stands" : "The barrel blew up");
