using UnityEngine;

public class optimalizaceAnimace : MonoBehaviour
{

	Animator aa;
	Animation a;
	public Transform child;
	Transform Player;
	float Distance;
	public float DistanceMax = 50;
   
	void Start()
	{
		aa = GetComponent<Animator>();
		a = GetComponent<Animation>();
		Player = GameObject.FindGameObjectWithTag("Player").transform;
		InvokeRepeating("Check", 1, 1);
	}

	void Check()
	{
		Distance = Vector3.Distance(transform.position, Player.position);

		if (Distance < DistanceMax)
		{
			if (a != null)
				a.enabled = true;
			else
				aa.enabled = true;

			if (child != null)
			{
				child.GetComponent<Animator>().enabled = true;
				foreach (Transform t in child)
					t.GetComponent<Animator>().enabled = true;
			}
		}
		else
		{
			if (a != null)
				a.enabled = false;
			else
				aa.enabled = false;

			if (child != null)
			{
				child.GetComponent<Animator>().enabled = false;
				foreach (Transform t in child)
					t.GetComponent<Animator>().enabled = false;
			}
		}
	}
}
