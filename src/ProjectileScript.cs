using UnityEngine;

public class ProjectileScript : MonoBehaviour {
	//Define the Unity variables
	public GameObject impactParticle;
	public GameObject projectileParticle;
	public GameObject[] trailParticles;
	[HideInInspector]
	public Vector3 impactNormal; //Used to rotate impactparticle.
	public bool raycastKolize;
	
	/// <summary>
	/// The prefab field is replaced by its instance, so later Find paths use the instance name.
	/// </summary>
	void Start () {

		//Spawn a projectile particle object that is located at the position of the script container
		//and in the rotation determined by the rotation of the script container
		projectileParticle = Instantiate(projectileParticle, transform.position, transform.rotation);
				
		//Child the object to the Projectile object that the script is attached to so that is moves along with it
		projectileParticle.transform.parent = transform;
	}

	void OnCollisionEnter (Collision hit) {
        // When raycastKolize is true, collisions are ignored and the impact runs through kolize
        // instead.
        if (!raycastKolize)
        {

            //Spawn an impact effect
            impactParticle = Instantiate(impactParticle, transform.position, Quaternion.FromToRotation(Vector3.up, impactNormal));

            //If the projectile collides with an object with the tag 'Destructible',
            //destroy the object that was hit.
            if (hit.gameObject.tag == "Destructible")
                Destroy(hit.gameObject);
            
            //Loop through all the trails, disconnect them from their parent (ie. the main body of the projectile)
            //and destroy them after a delay.
            
            foreach (GameObject trail in trailParticles) {
                // Each trail must be a direct child of the projectile particle with the same name;
                // otherwise Find returns null and this throws.
                GameObject curTrail = transform.Find(projectileParticle.name+"/"+trail.name).gameObject;
                // Detached trails keep fading for 3 seconds after the projectile is gone.
                curTrail.transform.parent = null;
                Destroy(curTrail,3f);
            }


            //Delete the projectile
            Destroy(projectileParticle,3f);
            Destroy(impactParticle,5f);
            Destroy (gameObject);
        }

    }

    /// <summary>
    /// The same impact sequence as OnCollisionEnter, except that it never destroys the hit object.
    /// </summary>
    public void kolize() {
        //Spawn an impact effect
        impactParticle = Instantiate(impactParticle, transform.position, Quaternion.FromToRotation(Vector3.up, impactNormal));

        //Loop through all the trails, disconnect them from their parent (ie. the main body of the projectile)
        //and destroy them after a delay.

        foreach (GameObject trail in trailParticles)
        {
            GameObject curTrail = transform.Find(projectileParticle.name + "/" + trail.name).gameObject;
            curTrail.transform.parent = null;
            Destroy(curTrail, 3f);
        }


        //Delete the projectile
        Destroy(projectileParticle, 3f);
        Destroy(impactParticle, 5f);
        Destroy(gameObject);
    }
}
