/*
 * Drives tutorial hint triggers. When the object named _Ninja enters this trigger, it shows
 * TypLabel with a hint chosen by this object's name, shows Button, and starts a once-per-second
 * Repeating call that makes Button2 blink while Button is visible. A "tutorial" PlayerPrefs value
 * of 1 unchecks the checkbox and deactivates this object at start, and UplneVypnout flips that
 * value. Objects with vypnout set clear the hint on entry instead. Blinking is stopped by clearing
 * the Blikat bool and disabling the Animator half a second later.
 */
using UnityEngine;
using UnityEngine.UI;

public class tutorial : MonoBehaviour 
{
	public Text					TypLabel;
	public GameObject			Button;
	public GameObject			Button2;
	public GameObject[]         vypnoutBlikaniObjekt;
	public bool 				vypnoutBlikani;
	public bool 				okno;
	/// <summary>
	/// Set by the Vylest1 trigger when okno is true, or by a parent's splhani; it lets splhani
	/// either pass the hint down or show it.
	/// </summary>
	bool 						okno2;
	public bool 				vypnout;
	public Toggle 				Checkbox;
	/// <summary>
	/// Starts false, so the first UplneVypnout call writes 1 and hides the tutorial, and the next
	/// writes 0.
	/// </summary>
	bool 						on;
	public bool 				Hlavni;
	public GameObject 			pozadi;
	// Use this for initialization
	void Start ()
	{
		if (Checkbox != null)
		{
			if (PlayerPrefs.GetInt ("tutorial") == 1) 
			{
				Checkbox.isOn = false;
			} 
			else 
			{
				Checkbox.isOn = true;
			}

			// Only a stored value of 1 unchecks the box; 0 or a missing key leaves it checked and
			// the object active.
			if (!Checkbox.isOn)
				gameObject.SetActive (false);
		}

		if (Hlavni) // vypne objekty textu bez tlačítka
		{
			// Walks the label's direct children and hides those without a Button component.
			foreach (Transform t in TypLabel.transform)
			{
				if (!t.GetComponent<Button>())
					t.gameObject.SetActive (false);
			} 
		}

	}
		

	///<summary>
	/// Vypne celý tutorial tak že změní v registru hodnotu 0/1 
	/// </summary>
	public void UplneVypnout()
	{
		if (on)
		{
			PlayerPrefs.SetInt ("tutorial", 0);
			gameObject.SetActive (true);
			on = false;
		} 
		else 
		{
			PlayerPrefs.SetInt ("tutorial", 1);
			zrusit ();
			gameObject.SetActive (false);
			on = true;
		}
	}

	///<summary>
	///Zruší text a opakovaný timer.
	/// </summary>
	public void zrusit() 
	{
		CancelInvoke ("Repeating");
		if (pozadi.activeSelf)
			pozadi.SetActive (false);
		TypLabel.gameObject.SetActive (false);
		// GetComponentInChildren<Transform> returns the label's own Transform first, so this hides
		// the label's first six direct children and needs at least six to exist.
		for (int i = 0; i < 6; i++)
		{
			TypLabel.gameObject.GetComponentInChildren<Transform>().GetChild(i).gameObject.SetActive (false);
		}
	}

	///<summary>
	///Zobrazí nápovědu pro šplhání, případně ji předá prvnímu podřízenému objektu.
	/// </summary>
	public void splhani()
	{
		// A window object holding okno2 clears its own flag, hides Button and hands the flag to
		// its first child, then calls that child's splhani through SendMessage.
		if (okno && okno2)
		{
			okno2 = false;
			Button.SetActive (false);
			gameObject.transform.GetChild (0).GetComponent<tutorial>().okno2 = true;
			gameObject.transform.GetChild (0).SendMessage ("splhani");
		}
		// Only an object named Splhani actually shows the climbing hint, and Repeating starts only
		// when Button2 exists to blink.
		if (okno2 && gameObject.name == "Splhani")
		{
			if (Button2 != null)
			{
				InvokeRepeating ("Repeating", 1f, 1f);
			}
			TypLabel.gameObject.SetActive (true);
			TypLabel.text = "提示:按下这个按钮往上爬";
		
			Button.gameObject.SetActive (true);
		}
	}
	void vypnoutAnimaci() // vypne animace blikajících objektů
	{
		foreach (GameObject s in vypnoutBlikaniObjekt)
		{
			s.GetComponent<Animator> ().enabled = false;
		}
	}

	void vypnoutAnimaciButton() // animace pro blikající button
	{
		Button2.gameObject.GetComponent<Animator> ().enabled = false;
	}

	void zrusitInvoke()
	{
		CancelInvoke ("Repeating");
		if (Button2 != null)
		{
			Button2.gameObject.GetComponent<Animator> ().SetBool ("Blikat", false);
			// The Animator is disabled 0.5 s after Blikat is cleared, not at the same moment.
			Invoke ("vypnoutAnimaciButton", 0.5f);
		}
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player")
		{
			// Only the player object named _Ninja counts; other Player-tagged colliders are
			// ignored.
			if (col.gameObject.name != "_Ninja") return;
			// Both schedules are cancelled first, so entering again does not stack a second
			// Repeating; it then restarts one second later.
			CancelInvoke ("Repeating");
			CancelInvoke ("zrusitInvoke");
			InvokeRepeating ("Repeating", 1f, 1f);
			if (vypnoutBlikani)
			{
				foreach (GameObject s in vypnoutBlikaniObjekt)
				{
					s.GetComponent<Animator> ().SetBool ("Blikat", false);
				}
				Invoke ("vypnoutAnimaci", 0.5f);
			}
			if (vypnout)
			{
				zrusit ();
				if (Button2 != null)
				{
					Button2.gameObject.GetComponent<Animator> ().SetBool ("Blikat", false);
					Invoke ("vypnoutAnimaciButton", 0.5f);
				}
				return;
			} 
			else 
			{
				// Cancels any zrusit still scheduled on this component so it cannot hide the new
				// hint.
				CancelInvoke ("zrusit");
			}

			// Clears the previous hint and its child texts before the new one is shown.
			if (TypLabel.gameObject.activeSelf){
				TypLabel.gameObject.SetActive (false);
				for (int i = 0; i < 6; i++)
				{
					TypLabel.gameObject.GetComponentInChildren<Transform>().GetChild(i).gameObject.SetActive (false);
				}
			}

			TypLabel.gameObject.SetActive(true);
			Button.gameObject.SetActive (true);

			if (gameObject.name == "Typ0")
				TypLabel.text = "提示:靠近墙壁，按这个按钮往上爬";
			else if (gameObject.name == "Vylest0")
				TypLabel.text = "提示:这里，靠近墙壁按下这个按钮";
			else if (gameObject.name == "Vylest1")
			{
				TypLabel.text = "提示:举起箭头继续往上爬";
				// With okno set, reaching Vylest1 sets okno2 so a later splhani call can pass the
				// hint on.
				if (okno) 
				{
					okno2 = true;
				}
			}
			else if (gameObject.name == "Splhani")
				TypLabel.text = "提示:按下这个按钮往上爬";
			else if (gameObject.name == "Doprava")
				TypLabel.text = "提示:按箭头 》侧面往上爬";
			else if (gameObject.name == "Doleva")
				TypLabel.text = "提示:按箭头《 左侧往上爬";
			else if (gameObject.name == "Seno")
				TypLabel.text = "提示:走到横梁上收集星星，然后跳到一堆干草上。";
			else if (gameObject.name == "Enemy") 
			{
				TypLabel.text = "提示: <size=20>寻找 <color=aqua>箭头</color> <color=red>(红色的是更强的)</color> 使用弓或拔出你的剑来杀死敌人. <color=yellow>用弓箭射杀桶利用爆炸杀死周围的敌人.</color></size>";
				// The Enemy hint is scheduled to hide after 10 s, and deactivating this trigger
				// object keeps it from firing again unless it is reactivated.
				Invoke ("zrusit", 10f);
				pozadi.SetActive(true);
				gameObject.SetActive (false);
			}

		}
	}
	/// <summary>
	/// Each tick copies Button's visibility onto Button2: it blinks while Button is active, and
	/// otherwise Blikat is cleared and the Animator is disabled half a second later.
	/// </summary>
	void Repeating () // opakuje se každou sekundu, řídí blikání buttonu
	{
		if (Button2 != null)
		{
			if (Button.gameObject.activeSelf)
			{
				Button2.gameObject.GetComponent<Animator>().enabled = true;
				Button2.gameObject.GetComponent<Animator> ().SetBool ("Blikat", true);
			}
			else
			{
				Button2.gameObject.GetComponent<Animator> ().SetBool ("Blikat", false);
				Invoke ("vypnoutAnimaciButton", 0.5f);
			}
		}
	}



}
