using UnityEngine;

public class screenshots : MonoBehaviour {

    int counter = 0;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

            if (Input.GetKey("space"))
            {
                print("space");
            }


        // GetKeyDown fires once per press. The counter restarts at 0 each run, so the files
        // screen1.png onward are overwritten.
        if (Input.GetKeyDown("space"))
        {
               print("aa");
            counter++;
            Application.CaptureScreenshot("screen" + counter + ".png");
          
        }
    }
}
