/*
 * A single instance kept across scene loads initializes Unity Ads. After each scene load other
 * than mainMenu, shop and predvyber, it shows an ad if one is ready and calls Stop on the
 * guiskript found under the "gui" tag.
 */
using UnityEngine;
using UnityEngine.Advertisements;

using UnityEngine.SceneManagement;

public class Reklamaa : MonoBehaviour {
    public guiskript guisSkriptt;
    bool Reklama = true;

   private static Reklamaa instance = null;
    
    void Awake()
    {

        // Destroy is deferred, so a duplicate still reaches the ad initialization below.
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            Destroy(gameObject);
        }

        if (Advertisement.isSupported && !Advertisement.isInitialized)
        {
            Advertisement.Initialize("YOUR_GAME_ID");
        }

    }

     public void OnLevelWasLoaded(int level)
    {


        if (SceneManager.GetActiveScene().name != "mainMenu")
            if (SceneManager.GetActiveScene().name != "shop"){
               if (SceneManager.GetActiveScene().name != "predvyber")
               {
                    // An object destroyed with its old scene compares equal to null, so the lookup
                    // by tag is repeated.
                    if (guisSkriptt == null)
                        guisSkriptt = GameObject.FindGameObjectWithTag("gui").GetComponent<guiskript>();
                    // The ad is shown 0.1 s later rather than inside the load callback.
                    Invoke("Reklam", 0.1f);

                }
            }
      

    }

    public void Reklam() {

        if (Advertisement.IsReady())
        {
            Advertisement.Show();
            
                guisSkriptt.Stop();

        }
    }
    public void reklamaChar()
    {
    }

    public void reklamaFullScreen()
    {
    }



}
