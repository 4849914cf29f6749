/*
 * Loads the scene named "Start" asynchronously and copies the load progress into the slider each
 * frame until it finishes.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Loading : MonoBehaviour {

	public Slider loadingUI;

	// Use this for initialization
	IEnumerator Start () {
		AsyncOperation operation = Application.LoadLevelAsync("Start");
		while(!operation.isDone)
		{
			yield return operation.isDone;
			loadingUI.value = operation.progress;
		}

		Debug.Log("load done");
	}

}
