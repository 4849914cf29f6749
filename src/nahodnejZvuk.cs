/*
 * Assigns a random clip from Klipy to the AudioSource at start and plays it.
 */
using UnityEngine;

public class nahodnejZvuk : MonoBehaviour 
{

	public AudioClip[] Klipy;
	// Use this for initialization
	void Start () 
	{
		GetComponent<AudioSource> ().clip = Klipy [Random.Range (0, Klipy.Length)];
		GetComponent<AudioSource> ().Play ();
	}
}
