using UnityEngine;

public class lightScript : MonoBehaviour {
    bool Impact;
    public float Sqr;

	
	void Start () {
        Impact = true;
        GetComponent<Light>().intensity = 7;
        // Squares the intensity but keeps its sign, so 7 gives 49.
        Sqr= GetComponent<Light>().intensity * GetComponent<Light>().intensity * (GetComponent<Light>().intensity < 0 ? -1 : 1);
    }
   void Update() {
        if (Impact)
        {
            // At 60 fps: 60 * 49 * 0.0001 = 0.294 per frame.
            GetComponent<Light>().intensity -= 1 / Time.deltaTime *Sqr*0.0001f;
            if (GetComponent<Light>().intensity <= 0)
                Destroy(gameObject);
        }
    }
}
