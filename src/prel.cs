/*
 * Saves the "preloader" key that inceput checks, then destroys nine objects found by name.
 */
using UnityEngine;

public class prel : MonoBehaviour {
	// Use this for initialization
	void Main () {
		PlayerPrefs.SetInt("preloader", 1);
		PlayerPrefs.Save();

		// Find searches only active objects, matching by exact name.
		Destroy (GameObject.Find ("AdmobAdAgent"));
		Destroy (GameObject.Find ("AdmobAdListener"));
		Destroy (GameObject.Find ("AdMobAndroidEventListener"));
		Destroy (GameObject.Find ("Demo"));
		Destroy (GameObject.Find ("Example"));
		Destroy (GameObject.Find ("exit"));
		Destroy (GameObject.Find ("GoogleAnalytics"));
		Destroy (GameObject.Find ("ui"));
		Destroy (GameObject.Find ("Activity"));
	}
}
