using UnityEngine;

/// <summary>
/// Herní GUI na objektu s tagem "gui".
/// </summary>
public class guiskript : MonoBehaviour {

	public GameObject luk;

	///<summary>
	/// Zastaví hru, dokud běží reklama.
	/// </summary>
	public void Stop () {
		Time.timeScale = 0;
	}

	///<summary>
	/// Vytáhne luk.
	/// </summary>
	public void vytahnoutLuk () {
		luk.SetActive(true);
	}
}
