/*
 * Holds one Inspector-set string, ID_hry, for other code to read.
 */
using UnityEngine;

public class poutacID : MonoBehaviour {

    public string ID_hry;
}
