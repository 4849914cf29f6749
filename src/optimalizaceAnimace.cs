/*
 * Once per second, starting one second after Start, turns this object's animation on or off
 * depending on whether the Player-tagged object is closer than DistanceMax. The Animators on child
 * and on its direct children are switched the same way.
 */
using UnityEngine;

public class optimalizaceAnimace : MonoBehaviour
{

	Animator animator;
	Animation legacyAnimation;
	public Transform child;
	Transform Player;
	float Distance;
	public float DistanceMax = 50;
   
	void Start()
	{
		animator = GetComponent<Animator>();
		legacyAnimation = GetComponent<Animation>();
		Player = GameObject.FindGameObjectWithTag("Player").transform;
		InvokeRepeating("Check", 1, 1);
	}

	void Check()
	{
		Distance = Vector3.Distance(transform.position, Player.position);

		if (Distance < DistanceMax)
		{
			// A legacy Animation component takes precedence, and animator is toggled only when
			// none exists.
			if (legacyAnimation != null)
				legacyAnimation.enabled = true;
			else
				animator.enabled = true;

			if (child != null)
			{
				child.GetComponent<Animator>().enabled = true;
				// Looping over a Transform visits only direct children, not deeper descendants.
				foreach (Transform t in child)
					t.GetComponent<Animator>().enabled = true;
			}
		}
		else
		{
			if (legacyAnimation != null)
				legacyAnimation.enabled = false;
			else
				animator.enabled = false;

			if (child != null)
			{
				child.GetComponent<Animator>().enabled = false;
				foreach (Transform t in child)
					t.GetComponent<Animator>().enabled = false;
			}
		}
	}
}
