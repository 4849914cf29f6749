/*
 * Sets up one level-select button from saved progress. It first hides every star, then reads the
 * time stored under "cas" plus the configured level number. That time is shown as minutes and
 * seconds, and as many stars are lit as the count stored under the bare level number. Levels 2 to
 * 20 are also locked or unlocked by whether the previous level's time differs from 999999, which
 * switches the padlock, the number label and the Button component together. Everything runs once
 * in Start, and a level outside 1 to 20 leaves all stars hidden and the other references
 * untouched.
 */
using UnityEngine;
using UnityEngine.UI;

public class setStars : MonoBehaviour 
{
	/// <summary>
	/// Chooses which branch of Start runs; only 1 to 20 have one, and each branch builds its
	/// PlayerPrefs keys from this number.
	/// </summary>
	public int level;
	/// <summary>
	/// Star objects in display order; aktivace lights them from index 0 upward, so a count of 2
	/// shows hvezdy[0] and hvezdy[1].
	/// </summary>
	public GameObject[] hvezdy;
	/// <summary>
	/// Receives the time as minutes:seconds, for example 0:00 when the stored value is 999999.
	/// </summary>
	public Text text;
	/// <summary>
	/// Shown together with the enabled Button when the level is unlocked and hidden when locked;
	/// level 1 never touches it.
	/// </summary>
	public GameObject cislovka;
	/// <summary>
	/// Always the opposite of cislovka in every branch that sets both: visible while locked, hidden
	/// once unlocked.
	/// </summary>
	public GameObject zamek;
	/// <summary>
	/// Whole minutes and leftover seconds, split from the stored seconds by integer division and
	/// remainder.
	/// </summary>
	int minuty;
	int sekundy;

	// Use this for initialization
	void Start () 
	{
		// Every star starts hidden so that only the count activated by aktivace ends up visible,
		// which also covers a count of 0.
		for (int i = 0; i < hvezdy.Length; i++) 
		{
			hvezdy [i].SetActive (false);
		}
	
		// Level 1 has no previous level, so it is never locked and its zamek, cislovka and Button
		// keep whatever state the scene gave them.
		if (level == 1) 
		{
			// The value 999999 in cas1 makes the time read 0:00; a key never saved reads as 0 from
			// GetInt and also shows 0:00, but through the other branch.
			if (	PlayerPrefs.GetInt("cas1") != 999999	) // nastavení času
			{
				// For example, 125 stored seconds give 2 minutes and 5 seconds.
				minuty = PlayerPrefs.GetInt("cas1") / 60;
				sekundy = PlayerPrefs.GetInt("cas1") % 60;
			}
			else
			{
				minuty = 0;
				sekundy = 0;
			}
			// Seconds below 10 get a leading zero, so 2 and 5 become "2:05" while 2 and 37 become
			// "2:37"; minutes are never padded.
			text.text = minuty + ":" + (sekundy >= 10 ? sekundy.ToString() : "0"+sekundy.ToString()) ;  // zápis času do textBoxu
			// The star count for level 1 lives under key "1", separate from the time key "cas1".
			aktivace ("1");  // započítání hvězdiček

		}

		else if (level == 2)
		{
			// Level 2 opens when cas1 holds anything other than 999999, including the 0 that
			// GetInt returns when cas1 was never saved.
			if (PlayerPrefs.GetInt("cas1") != 999999) 
			{
				zamek.SetActive(false);
				cislovka.SetActive(true);
				// Needs a Button component on this same object; it is switched on and off together
				// with the padlock.
				GetComponent<Button>().enabled = true;
			} 
			else 
			{
				// Locked state: padlock shown, number hidden and button component disabled.
				zamek.SetActive(true);
				cislovka.SetActive(false);
				GetComponent<Button>().enabled = false;
			}
			// From here on each branch repeats level 1's time display with its own key; for
			// example, cas2 = 61 shows 1:01.
			if (	PlayerPrefs.GetInt("cas2") != 999999	) 
			{
				minuty = PlayerPrefs.GetInt("cas2") / 60;
				sekundy = PlayerPrefs.GetInt("cas2") % 60;
			}
			else
			{
				minuty = 0;
				sekundy = 0;
			}
			text.text = minuty + ":" + (sekundy >= 10 ? sekundy.ToString() : "0"+sekundy.ToString()) ;
			aktivace ("2");
		} 

		else if (level == 3) 
		{
			// Level 3 depends on level 2's time, so unlocking forms a chain in which each level N
			// from 2 to 20 checks the time of level N-1.
			if (PlayerPrefs.GetInt("cas2") != 999999) 
			{
				zamek.SetActive(false);
				cislovka.SetActive(true);
				GetComponent<Button>().enabled = true;
			} 
			else 
			{
				zamek.SetActive(true);
				cislovka.SetActive(false);
				GetComponent<Button>().enabled = false;
			}
			if (	PlayerPrefs.GetInt("cas3") != 999999	) 
			{
				minuty = PlayerPrefs.GetInt("cas3") / 60;
				sekundy = PlayerPrefs.GetInt("cas3") % 60;
			}
			else
			{
				minuty = 0;
				sekundy = 0;
			}
			text.text = minuty + ":" + (sekundy >= 10 ? sekundy.ToString() : "0"+sekundy.ToString()) ;
			aktivace ("3");
		}

		else if (level == 4) 
		{
			// A level can look unlocked while its own time is 999999 and reads 0:00, because the
			// lock looks only at cas3.
			if (PlayerPrefs.GetInt("cas3") != 999999) 
			{
				zamek.SetActive(false);
				cislovka.SetActive(true);
				GetComponent<Button>().enabled = true;
			} 
			else 
			{
				zamek.SetActive(true);
				cislovka.SetActive(false);
				GetComponent<Button>().enabled = false;
			}
			if (	PlayerPrefs.GetInt("cas4") != 999999	) 
			{
				// For example, cas4 = 600 gives 10 and 0, displayed as 10:00.
				minuty = PlayerPrefs.GetInt("cas4") / 60;
				sekundy = PlayerPrefs.GetInt("cas4") % 60;
			}
			else
			{
				minuty = 0;
				sekundy = 0;
			}
			text.text = minuty + ":" + (sekundy >= 10 ? sekundy.ToString() : "0"+sekundy.ToString()) ;
			aktivace ("4");
		}

		else if (level == 5) 
		{
			// Same check one step later: cas4 differing from 999999 unlocks level 5 no matter how
			// many stars key "4" holds.
			if (PlayerPrefs.GetInt("cas4") != 999999) 
			{
				zamek.SetActive(false);
				cislovka.SetActive(true);
				GetComponent<Button>().enabled = true;
			} 
			else 
			{
				zamek.SetActive(true);
				cislovka.SetActive(false);
				GetComponent<Button>().enabled = false;
			}
			if (	PlayerPrefs.GetInt("cas5") != 999999	) 
			{
				minuty = PlayerPrefs.GetInt("cas5") / 60;
				sekundy = PlayerPrefs.GetInt("cas5") % 60;
			}
			else
			{
				minuty = 0;
				sekundy = 0;
			}
			text.text = minuty + ":" + (sekundy >= 10 ? sekundy.ToString() : "0"+sekundy.ToString()) ;
			aktivace ("5");
		}

		else if (level == 6) 
		{
			if (PlayerPrefs.GetInt("cas5") != 999999) 
			{
				zamek.SetActive(false);
				cislovka.SetActive(true);
				GetComponent<Button>().enabled = true;
			} 
			else 
			{
				zamek.SetActive(true);
				cislovka.SetActive(false);
				GetComponent<Button>().enabled = false;
			}
			// Time and stars do not depend on the lock, so a locked level still fills in its text
			// and stars from cas6 and key "6".
			if (	PlayerPrefs.GetInt("cas6") != 999999	) 
			{
				minuty = PlayerPrefs.GetInt("cas6") / 60;
				sekundy = PlayerPrefs.GetInt("cas6") % 60;
			}
			else
			{
				minuty = 0;
				sekundy = 0;
			}
			text.text = minuty + ":" + (sekundy >= 10 ? sekundy.ToString() : "0"+sekundy.ToString()) ;
			aktivace ("6");
		}

		else if (level == 7) 
		{
			// The lock is decided again on every Start, so a changed cas6 in PlayerPrefs takes
			// effect the next time this object starts.
			if (PlayerPrefs.GetInt("cas6") != 999999) 
			{
				zamek.SetActive(false);
				cislovka.SetActive(true);
				GetComponent<Button>().enabled = true;
			} 
			else 
			{
				zamek.SetActive(true);
				cislovka.SetActive(false);
				GetComponent<Button>().enabled = false;
			}
			if (	PlayerPrefs.GetInt("cas7") != 999999	) 
			{
				// For example, 3599 seconds give 59 minutes and 59 seconds, shown as 59:59.
				minuty = PlayerPrefs.GetInt("cas7") / 60;
				sekundy = PlayerPrefs.GetInt("cas7") % 60;
			}
			else
			{
				minuty = 0;
				sekundy = 0;
			}
			text.text = minuty + ":" + (sekundy >= 10 ? sekundy.ToString() : "0"+sekundy.ToString()) ;
			aktivace ("7");
		}

		else if (level == 8) 
		{
			if (PlayerPrefs.GetInt("cas7") != 999999) 
			{
				zamek.SetActive(false);
				cislovka.SetActive(true);
				GetComponent<Button>().enabled = true;
			} 
			else 
			{
				zamek.SetActive(true);
				cislovka.SetActive(false);
				GetComponent<Button>().enabled = false;
			}
			if (	PlayerPrefs.GetInt("cas8") != 999999	) 
			{
				minuty = PlayerPrefs.GetInt("cas8") / 60;
				sekundy = PlayerPrefs.GetInt("cas8") % 60;
			}
			else
			{
				minuty = 0;
				sekundy = 0;
			}
			text.text = minuty + ":" + (sekundy >= 10 ? sekundy.ToString() : "0"+sekundy.ToString()) ;
			// Stars for level 8 come from key "8"; a value of 3 activates hvezdy[0] through
			// hvezdy[2].
			aktivace ("8");
		}

		else if (level == 9) 
		{
			if (PlayerPrefs.GetInt("cas8") != 999999) 
			{
				zamek.SetActive(false);
				cislovka.SetActive(true);
				GetComponent<Button>().enabled = true;
			} 
			else 
			{
				zamek.SetActive(true);
				cislovka.SetActive(false);
				GetComponent<Button>().enabled = false;
			}
			if (	PlayerPrefs.GetInt("cas9") != 999999	) 
			{
				// For example, 9 seconds give 0 and 9, padded to 0:09.
				minuty = PlayerPrefs.GetInt("cas9") / 60;
				sekundy = PlayerPrefs.GetInt("cas9") % 60;
			}
			else
			{
				minuty = 0;
				sekundy = 0;
			}
			text.text = minuty + ":" + (sekundy >= 10 ? sekundy.ToString() : "0"+sekundy.ToString()) ;
			aktivace ("9");
		}

		else if (level == 10) 
		{
			// Level 10 opens on cas9 and switches the same three objects as every other locked or
			// unlocked branch.
			if (PlayerPrefs.GetInt("cas9") != 999999) 
			{
				zamek.SetActive(false);
				cislovka.SetActive(true);
				GetComponent<Button>().enabled = true;
			} 
			else 
			{
				zamek.SetActive(true);
				cislovka.SetActive(false);
				GetComponent<Button>().enabled = false;
			}
			if (	PlayerPrefs.GetInt("cas10") != 999999	) 
			{
				// Large times only grow in minutes, so 3661 seconds show as 61:01 with no hours
				// part.
				minuty = PlayerPrefs.GetInt("cas10") / 60;
				sekundy = PlayerPrefs.GetInt("cas10") % 60;
			}
			else
			{
				minuty = 0;
				sekundy = 0;
			}
			text.text = minuty + ":" + (sekundy >= 10 ? sekundy.ToString() : "0"+sekundy.ToString()) ;
			aktivace ("10");

		}

		else if (level == 11)
		{
			// Writes the raw cas10 value to the console before the lock check; nothing else
			// depends on it.
			print (PlayerPrefs.GetInt("cas10"));
			if (PlayerPrefs.GetInt("cas10") != 999999) 
			{
				zamek.SetActive(false);
				cislovka.SetActive(true);
				GetComponent<Button>().enabled = true;
			} 
			else 
			{
				zamek.SetActive(true);
				cislovka.SetActive(false);
				GetComponent<Button>().enabled = false;
			}
			if (	PlayerPrefs.GetInt("cas11") != 999999	) 
			{
				minuty = PlayerPrefs.GetInt("cas11") / 60;
				sekundy = PlayerPrefs.GetInt("cas11") % 60;
			}
			else
			{
				minuty = 0;
				sekundy = 0;
			}
			text.text = minuty + ":" + (sekundy >= 10 ? sekundy.ToString() : "0"+sekundy.ToString()) ;
			aktivace ("11");

		}

		else if (level == 12) 
		{
			if (PlayerPrefs.GetInt("cas11") != 999999) 
			{
				zamek.SetActive(false);
				cislovka.SetActive(true);
				GetComponent<Button>().enabled = true;
			} 
			else 
			{
				zamek.SetActive(true);
				cislovka.SetActive(false);
				GetComponent<Button>().enabled = false;
			}
			if (	PlayerPrefs.GetInt("cas12") != 999999	) 
			{
				// For example, cas12 = 70 gives 1:10, since 10 seconds needs no padding.
				minuty = PlayerPrefs.GetInt("cas12") / 60;
				sekundy = PlayerPrefs.GetInt("cas12") % 60;
			}
			else
			{
				minuty = 0;
				sekundy = 0;
			}
			text.text = minuty + ":" + (sekundy >= 10 ? sekundy.ToString() : "0"+sekundy.ToString()) ;
			aktivace ("12");

		}

		else if (level == 13) 
		{
			// Level 13 unlocks from cas12; every key name is just "cas" followed by the level
			// number.
			if (PlayerPrefs.GetInt("cas12") != 999999) 
			{
				zamek.SetActive(false);
				cislovka.SetActive(true);
				GetComponent<Button>().enabled = true;
			} 
			else 
			{
				zamek.SetActive(true);
				cislovka.SetActive(false);
				GetComponent<Button>().enabled = false;
			}
			if (	PlayerPrefs.GetInt("cas13") != 999999	) 
			{
				minuty = PlayerPrefs.GetInt("cas13") / 60;
				sekundy = PlayerPrefs.GetInt("cas13") % 60;
			}
			else
			{
				minuty = 0;
				sekundy = 0;
			}
			text.text = minuty + ":" + (sekundy >= 10 ? sekundy.ToString() : "0"+sekundy.ToString()) ;
			aktivace ("13");

		}

		else if (level == 14) 
		{
			if (PlayerPrefs.GetInt("cas13") != 999999) 
			{
				zamek.SetActive(false);
				cislovka.SetActive(true);
				GetComponent<Button>().enabled = true;
			} 
			else 
			{
				zamek.SetActive(true);
				cislovka.SetActive(false);
				GetComponent<Button>().enabled = false;
			}
			if (	PlayerPrefs.GetInt("cas14") != 999999	) 
			{
				minuty = PlayerPrefs.GetInt("cas14") / 60;
				sekundy = PlayerPrefs.GetInt("cas14") % 60;
			}
			else
			{
				minuty = 0;
				sekundy = 0;
			}
			text.text = minuty + ":" + (sekundy >= 10 ? sekundy.ToString() : "0"+sekundy.ToString()) ;
			// If key "14" holds 0 or was never saved, all stars stay hidden because the aktivace
			// loop does not run.
			aktivace ("14");

		}

		else if (level == 15) 
		{
			// Level 15 follows the same rule, locked only while cas14 equals 999999.
			if (PlayerPrefs.GetInt("cas14") != 999999) 
			{
				zamek.SetActive(false);
				cislovka.SetActive(true);
				GetComponent<Button>().enabled = true;
			} 
			else 
			{
				zamek.SetActive(true);
				cislovka.SetActive(false);
				GetComponent<Button>().enabled = false;
			}
			if (	PlayerPrefs.GetInt("cas15") != 999999) 
			{
				minuty = PlayerPrefs.GetInt("cas15") / 60;
				sekundy = PlayerPrefs.GetInt("cas15") % 60;
			}
			else
			{
				minuty = 0;
				sekundy = 0;
			}
			text.text = minuty + ":" + (sekundy >= 10 ? sekundy.ToString() : "0"+sekundy.ToString()) ;
			aktivace ("15");

		}
		else if (level == 16) 
		{
			// Level 16 checks cas15; the lock and the display of this level's own time are
			// independent steps.
			if (PlayerPrefs.GetInt("cas15") != 999999) 
			{
				zamek.SetActive(false);
				cislovka.SetActive(true);
				GetComponent<Button>().enabled = true;
			} 
			else 
			{
				zamek.SetActive(true);
				cislovka.SetActive(false);
				GetComponent<Button>().enabled = false;
			}
			if (	PlayerPrefs.GetInt("cas16") != 999999) 
			{
				minuty = PlayerPrefs.GetInt("cas16") / 60;
				sekundy = PlayerPrefs.GetInt("cas16") % 60;
			}
			else
			{
				minuty = 0;
				sekundy = 0;
			}
			text.text = minuty + ":" + (sekundy >= 10 ? sekundy.ToString() : "0"+sekundy.ToString()) ;
			aktivace ("16");
		
		}
			
		else if (level == 17) 
		{
			// Level 17 checks cas16, with the padlock, number and button switched as a group.
			if (PlayerPrefs.GetInt("cas16") != 999999) 
			{
				zamek.SetActive(false);
				cislovka.SetActive(true);
				GetComponent<Button>().enabled = true;
			} 
			else 
			{
				zamek.SetActive(true);
				cislovka.SetActive(false);
				GetComponent<Button>().enabled = false;
			}
			if (	PlayerPrefs.GetInt("cas17") != 999999) 
			{
				minuty = PlayerPrefs.GetInt("cas17") / 60;
				sekundy = PlayerPrefs.GetInt("cas17") % 60;
			}
			else
			{
				minuty = 0;
				sekundy = 0;
			}
			text.text = minuty + ":" + (sekundy >= 10 ? sekundy.ToString() : "0"+sekundy.ToString()) ;
			aktivace ("17");
		
		}

		else if (level == 18) 
		{
			// Level 18 checks cas17 in the same way.
			if (PlayerPrefs.GetInt("cas17") != 999999) 
			{
				zamek.SetActive(false);
				cislovka.SetActive(true);
				GetComponent<Button>().enabled = true;
			} 
			else 
			{
				zamek.SetActive(true);
				cislovka.SetActive(false);
				GetComponent<Button>().enabled = false;
			}
			if (	PlayerPrefs.GetInt("cas18") != 999999) 
			{
				minuty = PlayerPrefs.GetInt("cas18") / 60;
				sekundy = PlayerPrefs.GetInt("cas18") % 60;
			}
			else
			{
				minuty = 0;
				sekundy = 0;
			}
			text.text = minuty + ":" + (sekundy >= 10 ? sekundy.ToString() : "0"+sekundy.ToString()) ;
			aktivace ("18");
		
		}

		else if (level == 19) 
		{
			// Level 19 checks cas18 in the same way.
			if (PlayerPrefs.GetInt("cas18") != 999999) 
			{
				zamek.SetActive(false);
				cislovka.SetActive(true);
				GetComponent<Button>().enabled = true;
			} 
			else 
			{
				zamek.SetActive(true);
				cislovka.SetActive(false);
				GetComponent<Button>().enabled = false;
			}
			if (	PlayerPrefs.GetInt("cas19") != 999999) 
			{
				minuty = PlayerPrefs.GetInt("cas19") / 60;
				sekundy = PlayerPrefs.GetInt("cas19") % 60;
			}
			else
			{
				minuty = 0;
				sekundy = 0;
			}
			text.text = minuty + ":" + (sekundy >= 10 ? sekundy.ToString() : "0"+sekundy.ToString()) ;
			aktivace ("19");
		
		}

		else if (level == 20) 
		{
			// Level 20 checks cas19; it is the last branch, so any other level value skips all of
			// them.
			if (PlayerPrefs.GetInt("cas19") != 999999) 
			{
				zamek.SetActive(false);
				cislovka.SetActive(true);
				GetComponent<Button>().enabled = true;
			} 
			else 
			{
				zamek.SetActive(true);
				cislovka.SetActive(false);
				GetComponent<Button>().enabled = false;
			}
			// cas20 is read here for display only; no branch in this script uses it to unlock
			// anything.
			if (	PlayerPrefs.GetInt("cas20") != 999999) 
			{
				minuty = PlayerPrefs.GetInt("cas20") / 60;
				sekundy = PlayerPrefs.GetInt("cas20") % 60;
			}
			else
			{
				minuty = 0;
				sekundy = 0;
			}
			text.text = minuty + ":" + (sekundy >= 10 ? sekundy.ToString() : "0"+sekundy.ToString()) ;
			aktivace ("20");


		}

	}

	/// <summary>
	/// Reads the star count saved under key j and activates that many stars from index 0 upward; a
	/// count of 0, a negative count or a missing key (read as 0) activates none.
	/// </summary>
	void aktivace(string j){   // spočítání hvězdiček

		// GetInt runs again at every loop test, so the count is read from PlayerPrefs on each
		// iteration.
		for (int i = 0; i < PlayerPrefs.GetInt(j); i++) 
		{
			hvezdy[i].SetActive(true);

		}
	}	





}
