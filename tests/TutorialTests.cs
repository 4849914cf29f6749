/*
 * Exercises the tutorial scripts: trigger zones that show hint labels and buttons, the shooting
 * tutorial's slow motion, tip paging and finish, and the mummy hit by a shuriken. A Player-tagged
 * collider is pushed in through OnTriggerEnter, and Engine.Run advances time before the checks.
 */
using System.Linq;
using AIBehavior;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class TutorialTests : EngineTest {
	/// <summary>
	/// Builds a zone whose hidden label holds six child hints, with a hidden Button, a Button2
	/// whose Animator receives the blink flag, and a hidden pozadi.
	/// </summary>
	static tutorial Zone (string name) {
		var label = Go ("TypLabel").AddComponent<Text> ();
		for (int i = 0; i < 6; i++)
			Go ("Napoveda" + i).transform.parent = label.transform;
		label.gameObject.SetActive (false);
		var t = Go (name).AddComponent<tutorial> ();
		t.TypLabel = label;
		t.Button = Hidden ("Button");
		t.Button2 = Go ("Button2");
		t.Button2.AddComponent<Animator> ();
		t.pozadi = Hidden ("Pozadi");
		return t;
	}

	/// <summary>
	/// The entering object is named _Ninja unless told otherwise; a Player tag alone is not enough,
	/// as the Mumie entry shows.
	/// </summary>
	static void Enter (Component zone, string who = "_Ninja") {
		zone.SendMessage ("OnTriggerEnter", Go (who, "Player").AddComponent<Collider> ());
	}

	[Fact]
	public void ZoneShowsHintAndBlinksButton () {
		var t = Zone ("Typ0");
		t.Hlavni = true;
		// After one frame, child 0, which carries a Button, is expected to be active while child 1
		// is hidden.
		t.TypLabel.transform.GetChild (0).gameObject.AddComponent<Button> ();
		Engine.Frame ();
		Assert.True (t.TypLabel.transform.GetChild (0).gameObject.activeSelf);
		Assert.False (t.TypLabel.transform.GetChild (1).gameObject.activeSelf);
		Enter (t);
		Assert.True (t.TypLabel.gameObject.activeSelf);
		Assert.Equal ("提示:靠近墙壁，按这个按钮往上爬", t.TypLabel.text);
		Assert.True (t.Button.activeSelf);
		Engine.Run (1);
		Assert.True (t.Button2.GetComponent<Animator> ().GetBool ("Blikat"));
	}

	[Fact]
	public void VypnoutZoneHidesHintAndOnlyTheNinjaCounts () {
		var t = Zone ("Doprava");
		Enter (t, "Mumie");
		Assert.False (t.TypLabel.gameObject.activeSelf);
		Enter (t);
		Assert.Equal ("提示:按箭头 》侧面往上爬", t.TypLabel.text);
		// Konec shares the first zone's label and pozadi, so its vypnout entry must hide that
		// label and all six hints it did not create.
		var konec = Go ("Konec").AddComponent<tutorial> ();
		konec.vypnout = true;
		konec.TypLabel = t.TypLabel;
		konec.pozadi = t.pozadi;
		Enter (konec);
		Assert.False (t.TypLabel.gameObject.activeSelf);
		Assert.All (t.TypLabel.transform.Cast<Transform> (), c => Assert.False (c.gameObject.activeSelf));
	}

	[Fact]
	public void EnemyZoneShowsBackgroundThenHidesHint () {
		var t = Zone ("Enemy");
		Enter (t);
		Assert.True (t.pozadi.activeSelf);
		Assert.True (t.TypLabel.gameObject.activeSelf);
		// The Enemy zone deactivates itself on entry, yet its pozadi and label are hidden again
		// within ten seconds.
		Assert.False (t.gameObject.activeSelf);
		Engine.Run (10);
		Assert.False (t.pozadi.activeSelf);
		Assert.False (t.TypLabel.gameObject.activeSelf);
	}

	[Fact]
	public void SplhaniHandsClimbingHintToChild () {
		var t = Zone ("Vylest1");
		t.okno = true;
		var child = Zone ("Splhani");
		child.transform.parent = t.transform;
		Enter (t);
		// With okno set, splhani hides this zone's Button and shows the hint and Button of the
		// Splhani child instead.
		t.splhani ();
		Assert.False (t.Button.activeSelf);
		Assert.True (child.TypLabel.gameObject.activeSelf);
		Assert.Equal ("提示:按下这个按钮往上爬", child.TypLabel.text);
		Assert.True (child.Button.activeSelf);
	}

	[Fact]
	public void CheckboxSwitchesTutorialOffAndOn () {
		var t = Zone ("Typ0");
		t.Checkbox = Go ("Checkbox").AddComponent<Toggle> ();
		Engine.Frame ();
		// With no stored tutorial value the box starts on; each UplneVypnout call flips the stored
		// value between 1 and 0 and the zone's active state with it.
		Assert.True (t.Checkbox.isOn);
		t.UplneVypnout ();
		Assert.Equal (1, PlayerPrefs.GetInt ("tutorial"));
		Assert.False (t.gameObject.activeSelf);
		t.UplneVypnout ();
		Assert.Equal (0, PlayerPrefs.GetInt ("tutorial"));
		Assert.True (t.gameObject.activeSelf);

		// A later zone reading the stored 1 turns the box off and deactivates itself on its first
		// frame.
		PlayerPrefs.SetInt ("tutorial", 1);
		var dalsi = Zone ("Typ0");
		dalsi.Checkbox = t.Checkbox;
		Engine.Frame ();
		Assert.False (dalsi.Checkbox.isOn);
		Assert.False (dalsi.gameObject.activeSelf);
	}

	/// <summary>
	/// Six guarded targets and six tips, of which only the first is shown; Akce2[1] holds the
	/// camera that slow motion disables.
	/// </summary>
	static tutorialShoot ShootTutorial () {
		GameObject[] Many (string name, int count) { return Enumerable.Range (0, count).Select (i => Go (name + i)).ToArray (); }
		var t = Go ("TutorialShoot").AddComponent<tutorialShoot> ();
		t.Akce = Many ("Akce", 3);
		t.Akce2 = Many ("Akce2", 3);
		t.Akce2[1].AddComponent<Camera> ();
		t.Akce3 = new[] { Hidden ("Akce3") };
		t.hlida = Many ("Cil", 6);
		t.Tips = Many ("Tip", 6);
		foreach (var tip in t.Tips.Skip (1))
			tip.SetActive (false);
		return t;
	}

	[Fact]
	public void ShurikenSlowMotionLastsGameTime () {
		var t = ShootTutorial ();
		Engine.Press ("weaponShurikenTutorial");
		Engine.Frame ();
		Assert.Equal (0.15f, Time.timeScale);
		Assert.False (t.Akce[1].activeSelf);
		Assert.True (t.Akce[2].activeSelf);
		Assert.False (t.Akce2[1].GetComponent<Camera> ().enabled);
		// Dividing by 0.15 turns 1.09 seconds of game time into wall time at that scale, so the
		// effect is still running at 1.09 game seconds and ends within the next 0.2 seconds.
		Engine.Run (1.09f / 0.15f);
		Assert.False (t.Akce3[0].activeSelf);
		Engine.Run (0.2f);
		Assert.Equal (1, Time.timeScale);
		Assert.True (t.Akce3[0].activeSelf);
		Assert.False (t.Akce2[2].activeSelf);
		Assert.True (t.Akce2[1].GetComponent<Camera> ().enabled);
	}

	[Fact]
	public void NextPagesTips () {
		var t = ShootTutorial ();
		t.Tips[1].SetActive (true);
		Engine.Press ("Next");
		Engine.Frame ();
		Assert.False (t.Tips[1].activeSelf);
		Assert.True (t.Tips[2].activeSelf);
		Engine.Press ("Next");
		Engine.Frame ();
		Assert.False (t.Tips[0].activeSelf);
		Assert.False (t.Tips[2].activeSelf);
		t.Tips[4].SetActive (true);
		// Next from tip 4 hides it and starts the same 0.15 slow motion as the shuriken press.
		Engine.Press ("Next");
		Engine.Frame ();
		Assert.False (t.Tips[4].activeSelf);
		Assert.Equal (0.15f, Time.timeScale);
	}

	[Fact]
	public void GuardedTargetsGoneLoadsCampaign () {
		tutorialShoot t = null;
		Engine.AddScene ("1_skala", () => { });
		Scene ("tutorial", () => t = ShootTutorial ());
		t.Akce[0].SetActive (false);
		foreach (var cil in t.hlida.Take (5))
			Object.Destroy (cil);
		Engine.Run (3);
		Assert.False (t.Akce[0].activeSelf);
		// Only the last of the six targets ends the wait: Akce[0] shows by 3.1 seconds, and
		// 1_skala loads between 7.0 and 7.2 seconds after it.
		Object.Destroy (t.hlida[5]);
		Engine.Run (3.1f);
		Assert.True (t.Akce[0].activeSelf);
		Engine.Run (3.9f);
		Assert.Equal ("tutorial", SceneManager.GetActiveScene ().name);
		Engine.Run (0.2f);
		Assert.Equal ("1_skala", SceneManager.GetActiveScene ().name);
	}

	[Fact]
	public void MummyTakesShurikenThenDiesAndBowAppears () {
		var mumie = Go ("Mumie");
		var fsm = mumie.AddComponent<AIBehaviors> ();
		var t = mumie.AddComponent<tutorialmumie> ();
		var telo = Go ("Telo");
		t.Pelvis = Go ("Pelvis").transform;
		t.Pelvis.parent = telo.transform;
		t.Unhide = new[] { Hidden ("Sipy") };
		t.GUIskript = Go ("GUI").AddComponent<guiskript> ();
		t.GUIskript.luk = Hidden ("Luk");
		Engine.Frame ();
		var shuriken = Go ("Shuriken");
		var hrot = Go ("Hrot", "shurikenHozenej");
		hrot.transform.parent = shuriken.transform;
		// The shuriken is hung on Telo, the parent of Pelvis, rather than on Pelvis itself.
		mumie.SendMessage ("OnTriggerEnter", hrot.AddComponent<Collider> ());
		Assert.Same (telo.transform, shuriken.transform.parent);
		Engine.Run (0.5f);
		Assert.Equal ("Patrol", fsm.activeState);
		Engine.Run (3);
		Assert.False (t.Unhide[0].activeSelf);
		// With health set to 4, the second hit shows the Sipy object and the GUI's bow within
		// three seconds.
		fsm.health = 4;
		mumie.SendMessage ("OnTriggerEnter", hrot.GetComponent<Collider> ());
		Engine.Run (3);
		Assert.True (t.Unhide[0].activeSelf);
		Assert.True (t.GUIskript.luk.activeSelf);
	}
}
