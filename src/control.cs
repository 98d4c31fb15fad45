/*
 * Plays a timed intro cutscene from one running clock. Camera1 is active until 13 s, camera2 until
 * 14 s and camera3 until 19 s. Each sound fires once, guarded by its own flag. After 19 s level 1
 * is loaded, and OnGUI shows the two caption textures between 9 and 14 s.
 */
using UnityEngine;

[System.Serializable]
public class control : MonoBehaviour
{
	public float timp;
	public GameObject camera1;
	public GameObject camera2;
	public GameObject camera3;
	public GameObject man;
	public bool canta;
	public AudioClip usa;
	public bool cantausa;
	public AudioClip getin;
	public bool urca;
	public bool trece;
	public AudioClip start;
	public bool incepe;
	public Texture2D text1;
	public Texture2D text2;

	public control()
	{
		this.canta = true;
		this.cantausa = true;
		this.urca = true;
		this.trece = true;
		this.incepe = true;
	}

	public virtual void Update()
	{
		timp += Time.deltaTime;
		if (timp < 13)
		{
			gameObject.transform.position = camera1.transform.position;
			if (timp >= 8 && urca == true)
			{
				audio.PlayOneShot(getin);
				urca = false;
			}
			camera1.camera.active = true;
			camera2.camera.active = false;
			camera3.camera.active = false;
		}
		else if (timp < 14 && timp >= 13)
		{
			camera1.camera.active = false;
			camera2.camera.active = true;
			camera3.camera.active = false;
			// At exactly 13.0 this waits a frame, so the door sound precedes the start sound at
			// 13.2.
			if (timp > 13 && cantausa == true)
			{
				gameObject.transform.position = camera2.transform.position;
				audio.volume = 1f;
				audio.PlayOneShot(usa);
				cantausa = false;
			}
			if (timp >= 13.2f && incepe == true)
			{
				audio.PlayOneShot(start);
				incepe = false;
			}
		}
		else if (timp < 19 && timp >= 14)
		{
			if (timp >= 15 && canta == true)
			{
				// Plays the AudioSource's own assigned clip, not one of the one-shots.
				audio.Play();
				canta = false;
			}
			camera1.camera.active = false;
			camera2.camera.active = false;
			camera3.camera.active = true;
		}
		else if (timp > 19 && trece == true)
		{
			Application.LoadLevel(1);
		}
	}

	public virtual void OnGUI()
	{
		GUI.skin.box.alignment = TextAnchor.MiddleCenter;
		GUI.backgroundColor = new Color(0, 0, 0, 0);
		if (timp >= 9 && timp < 11.5f)
		{
			GUI.Box(new Rect(Screen.width * 0.5f - Screen.width * 0.45f, Screen.height * 0.8f, Screen.width * 0.9f, Screen.height * 0.15f), text1);
		}
		else if (timp >= 11.5f && timp < 14)
		{
			GUI.Box(new Rect(Screen.width * 0.5f - Screen.width * 0.45f, Screen.height * 0.8f, Screen.width * 0.9f, Screen.height * 0.15f), text2);
		}
	}

	public virtual void Main()
	{
		timp = 0;
		man = GameObject.Find("man");
		// Records that the intro has been shown.
		PlayerPrefs.SetInt("movie", 1);
		PlayerPrefs.Save();
	}
}
