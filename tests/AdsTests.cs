/*
 * Plays short sessions of the banner and ad scripts and checks what they show. Launch sets up a
 * mainMenu with a Poutac script, three banners and three game IDs. Shown steps 12 frames and
 * reports the index of the visible banner. The tests compare that index over repeated launches,
 * preset PlayerPrefs keys and the amazon and tizen flags. Output redirects the console so that the
 * store link printed by OpenURL can be read.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class AdsTests : EngineTest {
	Poutac poutac;
	GameObject[] bannery;

	void Launch (bool amazon = false, bool tizen = false) {
		Scene ("mainMenu", () => {
			poutac = Go ("Poutac").AddComponent<Poutac> ();
			bannery = new[] { Hidden ("Banner0"), Hidden ("Banner1"), Hidden ("Banner2") };
			poutac.poutac = bannery.ToArray ();
			poutac.ID_hry = new[] { "hra0", "hra1", "hra2" };
			poutac.amazon = amazon;
			poutac.tizen = tizen;
		});
	}

	int Shown () {
		Engine.Run (0.2f);
		// Gives -1 when the Poutac object is inactive, and otherwise the index of the first active
		// banner, which is also -1 if none is active.
		return poutac.gameObject.activeSelf ? Array.FindIndex (bannery, b => b.activeSelf) : -1;
	}

	static StringWriter Output () {
		var output = new StringWriter ();
		Console.SetOut (output);
		return output;
	}

	[Fact]
	public void BannerRotatesAcrossLaunchesAndClickOpensStore () {
		Launch ();
		Assert.False (poutac.gameObject.activeSelf);
		Assert.Equal (0, Shown ());
		Engine.Run (1);
		Launch ();
		Assert.Equal (1, Shown ());
		var output = Output ();
		poutac.Odkliknuto ();
		Assert.Contains ("market://details?id=hra1", output.ToString ());
		Assert.Equal (1, PlayerPrefs.GetInt ("vypnout1"));
		Engine.Run (1);
		Assert.False (poutac.gameObject.activeSelf);
		Launch ();
		Assert.Equal (2, Shown ());
		// The Escape press reads in the next frame, which this Frame runs.
		Engine.Press (KeyCode.Escape);
		Engine.Frame ();
		Assert.False (poutac.gameObject.activeSelf);
	}

	[Fact]
	public void BannerSkipsClickedOneAndWraps () {
		// Preset keys: with vypnout1 set, banner 1 is passed over and the rotation wraps from 2 to
		// 0.
		PlayerPrefs.SetInt ("Updated", 1);
		PlayerPrefs.SetInt ("poutac", 1);
		PlayerPrefs.SetInt ("vypnout1", 1);
		Launch ();
		Assert.Equal (2, Shown ());
		Launch ();
		Assert.Equal (0, Shown ());
	}

	[Fact]
	public void BannerStoreVariantsAndAllClicked () {
		Launch (amazon: true);
		Assert.Equal (-1, Shown ());
		Launch (tizen: true);
		Assert.Equal (0, Shown ());
		var output = Output ();
		poutac.Odkliknuto ();
		Assert.Contains ("tizenstore://ProductDetail/hra0", output.ToString ());
		PlayerPrefs.SetInt ("vypnout1", 1);
		PlayerPrefs.SetInt ("vypnout2", 1);
		Launch ();
		Assert.Equal (-1, Shown ());
	}

	[Fact]
	public void AdShowsAfterLevelLoadAndPausesGame () {
		Reklamaa reklama = null, kopie = null;
		Scene ("mainMenu", () => reklama = Go ("Reklama").AddComponent<Reklamaa> ());
		Scene ("1_skala", () => {
			Go ("GUI", "gui").AddComponent<guiskript> ();
			kopie = Go ("Reklama").AddComponent<Reklamaa> ();
		});
		Engine.Run (0.2f);
		Assert.True (reklama);
		Assert.False (kopie);
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void NoAdInMenuScenes () {
		Scene ("mainMenu", () => Go ("Reklama").AddComponent<Reklamaa> ());
		foreach (var menu in new[] { "shop", "predvyber", "mainMenu" })
			Scene (menu, () => { });
		Engine.Run (0.2f);
		Assert.Equal (1, Time.timeScale);
	}
}
