/*
 * Shows one panel from the poutac array at a time, choosing it from state kept in PlayerPrefs
 * across launches. Awake resets that state on first run, hides everything once every entry is
 * flagged, advances a rotating index and skips flagged entries, then schedules ShowAd. Odkliknuto
 * opens a store page for the shown entry and flags it, so that entry is skipped later. Escape or
 * invisible hides the panel.
 */
using UnityEngine;

public class Poutac : MonoBehaviour {

    public GameObject[] poutac;

    private int Index;
    private int IndexNahoda;
    private int PocetPoutacu;
    private int PoutacIndex;
    public bool amazon;
    public bool reset;
    public bool tizen;
    public string[] ID_hry;
    private int cislo;

	void Awake () {


        invisible();
        if (amazon)
            return;

        // A missing "Updated" key reads as 0, so this is true only on the first run; setting it to
        // 1 keeps the stored state on later runs.
        if (PlayerPrefs.GetInt("Updated") == 0)
        {
            reset = true;
            PlayerPrefs.SetInt("Updated", 1);
        }
        else
        {
            reset = false;
        }

        if (reset){
            for (int i = 0; i < poutac.Length; i++)
            {
                PlayerPrefs.SetInt("vypnout" + i, 0);
            }
            PlayerPrefs.SetInt("poutac", 0);
            PlayerPrefs.SetInt("index", 0);
            PlayerPrefs.SetInt("indexNahoda", 0);
        }


        PocetPoutacu = poutac.Length;


        // If every entry is flagged, the object is switched off and Awake returns before anything
        // is scheduled.
        for (int i = 0; i < poutac.Length; i++)
        {
            if (PlayerPrefs.GetInt("vypnout" + i) == 1)
            {
                cislo++;
                if (cislo == PocetPoutacu)
                {
                    gameObject.SetActive(false);
                    print("vypnuto");
                    return;
                }


            }
        }



        // Once this has run, later launches take case 1 below and rotate through the entries
        // instead of always showing entry 0.
        Invoke("poutacRandom", 1f);
        PoutacIndex = PlayerPrefs.GetInt("poutac");


        switch (PoutacIndex)
        {
            case 0:
                Index= 0;
                PlayerPrefs.SetInt("index", Index);

                break;
            case 1:
                // IndexNahoda cycles 0, 1, 2, 0; Index wraps at the entry count, e.g. with 3
                // entries a stored 2 becomes 0.
                IndexNahoda= PlayerPrefs.GetInt("indexNahoda");
                IndexNahoda++;
                if (IndexNahoda > 2)
                    IndexNahoda = 0;
                PlayerPrefs.SetInt("indexNahoda", IndexNahoda);

                Index = PlayerPrefs.GetInt("index");
                Index++;
                if (Index == PocetPoutacu)
                    Index = 0;
                PlayerPrefs.SetInt("index", Index);
                break;

        }




        // Flagged entries are nulled in this instance's array so Kontrola can step past them.
        for (int i = 0; i < poutac.Length; i++)
        {

            if (PlayerPrefs.GetInt("vypnout" + i) == 1)
            {
                poutac[i] = null;
            }
            
        }
        Kontrola();
        Invoke("ShowAd", 0.2f);


       
    }
    /// <summary>
    /// A single ascending pass moves Index past runs of nulled entries: with entries 1 and 2 nulled
    /// and Index 1, i=1 gives 2, i=2 gives 3, which wraps to 0.
    /// </summary>
    void Kontrola() {
        for (int i = 0; i < poutac.Length; i++)
        {
            if (poutac[i] == null && Index == i)
                Index++;
        }

        if (Index == PocetPoutacu)
            Index = 0;
        PlayerPrefs.SetInt("index", Index);
    }
    /// <summary>
    /// ID_hry needs an entry for each poutac index. The clicked entry is flagged, and the panel
    /// hides after one second.
    /// </summary>
    public void Odkliknuto() {
        Invoke("invisible", 1f);
        for (int i = 0; i < poutac.Length; i++)
        {
          
                if (Index == i) {
                if (tizen)
                {
                    Application.OpenURL("tizenstore://ProductDetail/"+ ID_hry[i]);
                    print("tizenstore://ProductDetail/" + ID_hry[i]);
                }
                else
                {
                    Application.OpenURL("market://details?id=" + ID_hry[i]);
                }
                PlayerPrefs.SetInt("vypnout" + Index, 1);
        }
            
        }
    }

    void ShowAd()
    {
        gameObject.SetActive(true);
        poutac[Index].SetActive(true);
    }

    void poutacRandom() {
        PlayerPrefs.SetInt("poutac", 1);
    }

    /// <summary>
    /// Cancels pending hide calls first so a scheduled invisible cannot fire again after the panel
    /// is shown.
    /// </summary>
    public void invisible() {
        CancelInvoke("invisible");
        CancelInvoke("NextReklama");
        gameObject.SetActive(false);

    }

    void Update() {
        // On Android the back button also reports as Escape.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            NextReklama();
        }
    }
    public void NextReklama()
    {
        invisible();
    }

    void OnDisable()
    {
        CancelInvoke("NextReklama");
    }
}
