/*
 * Plays one clip picked at random from klipy on the attached AudioSource at start.
 */
using UnityEngine;

public class music : MonoBehaviour {
	public AudioClip[] klipy;
	// Use this for initialization
	void Start () {
		GetComponent<AudioSource>().clip = klipy[Random.Range (0, klipy.Length)];
		GetComponent<AudioSource>().Play ();
	}
}
