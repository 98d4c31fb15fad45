/*
 * Survives scene loads and follows the main camera, except in scene 3, where it parks at (5000,
 * 5000, 5000). It counts time only in scene 6.
 */
using UnityEngine;

[System.Serializable]
public class Music : MonoBehaviour {
	public float timp;

	public void Awake () {
		UnityEngine.Object.DontDestroyOnLoad(this);
	}

	public void Update () {
		if ((Application.loadedLevel == 6)){
			this.timp += Time.deltaTime;
		}
		if ((Application.loadedLevel != 3)){
			this.gameObject.transform.position = Camera.mainCamera.transform.position;
		}
		else{
			if ((Application.loadedLevel == 3)){
				this.gameObject.transform.position = new Vector3(5000,5000,5000);
			}
		}
	}
	
	public void Main () {
		this.timp = 0.0f;
	}
}
