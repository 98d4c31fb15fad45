/*
 * On the first frame, loads "preloader" unless the saved "preloader" key exists; from one second
 * on, it deletes that key each frame.
 */
using UnityEngine;

public class inceput : MonoBehaviour
{
	public bool once;
	public float timp;
	public bool odata;
	// Update is called once per frame
	void Update ()
	{
		timp += Time.deltaTime;
		if (timp < 1) {
			if (!odata) {
				odata = true;
				if (!PlayerPrefs.HasKey ("preloader") && !once) {
					once = true;
					Application.LoadLevel ("preloader");
				}
			}
		} else {
			PlayerPrefs.DeleteKey ("preloader");
		}
	}
}
