using UnityEngine;

public class lightScript : MonoBehaviour {
    bool Impact;
    public float Sqr;

	
	/// <summary>
	/// Sqr keeps the sign of intensity while squaring it, so 7 gives 49, and intensity 7 fades out
	/// in about 0.4 s.
	/// </summary>
	void Start () {
        Impact = true;
        GetComponent<Light>().intensity = 7;
        Sqr= GetComponent<Light>().intensity * GetComponent<Light>().intensity * (GetComponent<Light>().intensity < 0 ? -1 : 1);
    }
   void Update() {
        if (Impact)
        {
            // 49 * 0.36 = 17.64 per second, so 0.294 per frame at 60 fps.
            GetComponent<Light>().intensity -= Time.deltaTime *Sqr*0.36f;
            if (GetComponent<Light>().intensity <= 0)
                Destroy(gameObject);
        }
    }
}
