using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class LevelSelectTests : EngineTest {
	/// <summary>
	/// Builds a level button carrying a Button, plus the text, cislovka, zamek and three hvezdy
	/// objects that setStars is given.
	/// </summary>
	static setStars LevelButton (int level) {
		var button = Go ("Level" + level);
		button.AddComponent<Button> ();
		var s = button.AddComponent<setStars> ();
		s.level = level;
		s.text = Go ("Cas").AddComponent<Text> ();
		s.cislovka = Go ("Cislovka");
		s.zamek = Go ("Zamek");
		s.hvezdy = new[] { Go ("Hvezda1"), Go ("Hvezda2"), Go ("Hvezda3") };
		return s;
	}

	[Fact]
	public void LevelButtonShowsStoredTimeAndStars () {
		// 75 seconds is shown as 1:15, and the 2 stored under key "1" leaves only the first two of
		// the three hvezdy active.
		PlayerPrefs.SetInt ("cas1", 75);
		PlayerPrefs.SetInt ("1", 2);
		var s = LevelButton (1);
		Engine.Frame ();
		Assert.Equal ("1:15", s.text.text);
		Assert.Equal (new[] { true, true, false }, s.hvezdy.Select (h => h.activeSelf));
	}

	[Fact]
	public void LevelLocksWhileThePreviousIsUnplayedAndPadsSeconds () {
		// 999999 counts as an unplayed time and shows as 0:00. Level 2 locks because level 1 holds
		// it, level 4 opens because level 3 holds 600, and 9 seconds is padded to 0:09.
		PlayerPrefs.SetInt ("cas1", 999999);
		PlayerPrefs.SetInt ("cas2", 999999);
		PlayerPrefs.SetInt ("cas3", 600);
		PlayerPrefs.SetInt ("cas4", 9);
		var locked = LevelButton (2);
		var open = LevelButton (4);
		Engine.Frame ();
		Assert.Equal ("0:00", locked.text.text);
		Assert.True (locked.zamek.activeSelf);
		Assert.False (locked.cislovka.activeSelf);
		Assert.False (locked.GetComponent<Button> ().enabled);
		Assert.Equal ("0:09", open.text.text);
		Assert.False (open.zamek.activeSelf);
		Assert.True (open.GetComponent<Button> ().enabled);
	}

	[Fact]
	public void WeaponButtonStoresChoiceAndLoadsShop () {
		Engine.AddScene ("shop", () => { });
		Engine.AddScene ("mainMenu", () => { });
		var zbrane = Go ("VyberZbrani").AddComponent<vyberZbrani> ();
		zbrane.LoadingText = Hidden ("Loading");
		zbrane.back ();
		Assert.True (zbrane.LoadingText.activeSelf);
		Assert.Equal ("mainMenu", SceneManager.GetActiveScene ().name);
		// zbran3 stores 2, so the stored choice is zero-based.
		zbrane.zbran3 ();
		Assert.Equal (2, PlayerPrefs.GetInt ("vyber"));
		Assert.Equal ("shop", SceneManager.GetActiveScene ().name);
	}

	[Fact]
	public void CharacterSelectShowsStoredCharacter () {
		// The stored 1 switches on the second of the two hidden characters once the scene loads.
		PlayerPrefs.SetInt ("postava", 1);
		GameObject[] postavy = null;
		Scene ("predvyber", () => {
			postavy = new[] { Hidden ("Ninja"), Hidden ("Kunoichi") };
			Go ("VyberPostavu").AddComponent<vyberPostavu> ().postavy = postavy;
		});
		Assert.False (postavy[0].activeSelf);
		Assert.True (postavy[1].activeSelf);
	}

	[Fact]
	public void LoadingBarFollowsProgressIntoStart () {
		Slider slider = null;
		Engine.AddScene ("Start", () => { });
		Scene ("Loading", () => slider = Go ("Loading").AddComponent<Loading> ().loadingUI = Go ("Bar").AddComponent<Slider> ());
		// After three frames the bar reads 0.5 and the scene is still Loading; two more frames
		// reach Start.
		Engine.Run (3f / Engine.FramesPerSecond);
		Assert.Equal (0.5f, slider.value);
		Assert.Equal ("Loading", SceneManager.GetActiveScene ().name);
		Engine.Run (2f / Engine.FramesPerSecond);
		Assert.Equal ("Start", SceneManager.GetActiveScene ().name);
	}
}
