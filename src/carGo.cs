/*
 * Drives the player's vehicle along the z axis and frames it with a side camera. Each Update reads
 * the gear from the "Gars" object's Gears component, runs a wheelie while in gear 2, and
 * accelerates toward a cap of gear*8. The static sped and gear are shared with other scripts;
 * finish resets both before loading the next level. OnGUI draws the shift banners, the numeric
 * readout and a rotating needle, all from the ratio (sped+0.1)/(gear+0.1).
 */
using System;
using UnityEngine;

[System.Serializable]
public class carGo : MonoBehaviour
{
	public string mas;
	public GameObject masina;
	public GameObject cam;
	public GameObject roataFata;
	public GameObject roataSpate;
	public GameObject roataFata2;
	public GameObject roataSpate2;
	[NonSerialized]
	public static float sped;
	public Texture2D icon;
	private float rotAngle;
	private Vector2 pivotPoint;
	public bool rot;
	public GameObject dusman;
	public float dif;
	public float camPos;
	public float timp;
	public float angle;
	public bool invarte;
	public bool stabileste;
	public bool nospin;
	public bool gearcheck;

	[NonSerialized]
	public static int gear = 1;


	public carGo()
	{
		this.rot = true;
		this.camPos = 20;
		this.stabileste = true;
		this.gearcheck = true;
	}

	public virtual void Update()
	{
		// Re-read every frame, so Gears decides the gear and this script only follows it.
		gear = GameObject.Find("Gars").GetComponent<Gears>().gear;
		// Once any gear above 2 is seen, gearcheck stays false, so the wheelie is never
		// re-entered.
		if (gearcheck)
		{
			if (gear == 2)
			{
				invarte = true;
			}
			else if (gear > 2)
			{
				invarte = false;
				gearcheck = false;
			}
		}
		float currentSpeed;
		Vector3 position;
		if (invarte)
		{
			if (!nospin)
			{
				masina.transform.Rotate(Vector3.right);
			}
			position = masina.transform.position;
			position.y = Mathf.Lerp(masina.transform.position.y, 0.63f, 3.5f * Time.deltaTime);
			masina.transform.position = position;
		}
		else
		{
			position = masina.transform.position;
			position.y = Mathf.Lerp(masina.transform.position.y, 0, 2 * Time.deltaTime);
			masina.transform.position = position;
			// Rotates back 2 degrees per frame and stops once within 2 degrees of 270.
			if (Mathf.Abs(masina.transform.localEulerAngles.x - 270) > 2)
			{
				masina.transform.Rotate(Vector3.left * 2);
			}
		}
		// An x angle between 300 and 310 counts as fully raised and stops further spinning.
		if (masina.transform.localEulerAngles.x > 300)
		{
			if (masina.transform.localEulerAngles.x < 310)
			{
				stabileste = true;
				nospin = true;
			}
		}
		timp += Time.deltaTime;
		if (camPos > -15)
		{
			camPos -= 0.03f;
		}
		dusman = GameObject.FindGameObjectWithTag("bruno");
		cam.transform.LookAt(new Vector3(masina.transform.position.x - 2.5f, masina.transform.position.y - 0.5f, masina.transform.position.z - 2.5f));
		position = cam.transform.position;
		position.y = 5;
		cam.transform.position = position;
		// Gap to the car tagged "bruno", clamped to the range -5 to 10.
		dif = dusman.gameObject.transform.position.z - masina.gameObject.transform.position.z;
		if (dif < -5)
		{
			dif = -5;
		}
		else if (dif > 10)
		{
			dif = 10;
		}
		position = cam.transform.position;
		position.z = masina.transform.position.z + camPos;
		cam.transform.position = position;
		position = cam.transform.position;
		position.x = masina.transform.position.x + 35 - Mathf.Abs(camPos);
		cam.transform.position = position;
		gear = GameObject.Find("Gars").GetComponent<Gears>().gear;
		if (Input.GetKeyDown("space"))
		{
			if (gear <= 6)
			{
				gear++;
			}
		}
		else if (Input.GetKeyDown("b"))
		{
			if (gear > 1)
			{
				gear--;
			}
		}
		// Gear 1 at sped 8 gives 8.1/1.1/13, about 0.57.
		masina.audio.pitch = (sped + 0.1f) / (gear + 0.1f) / 13 * Time.timeScale;
		// Dropping a gear snaps sped down to the new cap.
		if (sped >= gear * 8)
		{
			sped = gear * 8;
		}
		else if (sped < gear * 8)
		{
			// Each step shrinks in higher gears: gear 1 adds 0.12 per frame, gear 4 about 0.053.
			sped += 0.3f / gear * (0.3f + gear / 10f);
		}
		currentSpeed = sped;
		currentSpeed *= Time.deltaTime * Time.timeScale;
		position = masina.gameObject.transform.position;
		position.z = masina.gameObject.transform.position.z + currentSpeed;
		masina.gameObject.transform.position = position;
		// In gear 2 the front wheel turns at 1/8 the rate of the rear, matching the wheelie.
		if (gear == 2)
		{
			roataFata.gameObject.transform.Rotate(0, -currentSpeed * 20, 0);
		}
		else
		{
			roataFata.gameObject.transform.Rotate(0, -currentSpeed * 160, 0);
		}
		roataSpate.gameObject.transform.Rotate(0, -currentSpeed * 160, 0);
	}

	public virtual void OnGUI()
	{
		GUI.backgroundColor = new Color(0, 0, 0, 0);
		GUI.skin.box.fontSize = (int)(Screen.width * 0.04f);
		// The banner value is -135 + ratio*30. A ratio from about 6.33 up to 7 shows GET READY,
		// and from 7 up to 7.33 shows SHIFT NOW. In gear 1, sped 7.6 gives 7.7/1.1 = 7, which is
		// 75, so SHIFT NOW appears.
		if (-135 + (sped + 0.1f) / (gear + 0.1f) * 30 >= 55 && -135 + (sped + 0.1f) / (gear + 0.1f) * 30 < 75)
		{
			GUI.color = new Color(0.25f, 0.56f, 0.84f, 1);
			GUI.skin.box.alignment = TextAnchor.MiddleCenter;
			GUI.skin.box.fontStyle = FontStyle.Bold;
			GUI.Box(new Rect(Screen.width * 0.35f, Screen.height * 0.05f, Screen.width * 0.3f, Screen.width * 0.1f), "GET READY");
		}
		else if (-135 + (sped + 0.1f) / (gear + 0.1f) * 30 >= 75 && -135 + (sped + 0.1f) / (gear + 0.1f) * 30 < 85)
		{
			GUI.color = new Color(0.45f, 0.84f, 0.25f, 1);
			GUI.skin.box.alignment = TextAnchor.MiddleCenter;
			GUI.skin.box.fontStyle = FontStyle.Bold;
			GUI.Box(new Rect(Screen.width * 0.35f, Screen.height * 0.05f, Screen.width * 0.3f, Screen.width * 0.1f), "SHIFT NOW");
		}
		GUI.skin.box.alignment = TextAnchor.MiddleCenter;
		GUI.skin.box.fontSize = (int)(Screen.width * 0.02f);
		// Five times the rounded-up speed, so sped 7.2 reads 40.
		int speedReadout = Mathf.CeilToInt(sped) + Mathf.CeilToInt(sped) * 4;
		GUI.Box(new Rect(Screen.width * 0.455f, Screen.height * 0.671f, Screen.width * 0.1f, Screen.width * 0.05f), string.Empty + speedReadout);
		pivotPoint = new Vector2(Screen.width * 0.507f + 3, Screen.height * 0.66f + Screen.height * 0.135f);
		// Uses the angle from the previous OnGUI pass, since rotAngle is updated only after the
		// draw.
		GUIUtility.RotateAroundPivot(rotAngle, pivotPoint);
		GUI.DrawTexture(new Rect(Screen.width * 0.507f, Screen.height * 0.66f, Screen.height * 0.018f, Screen.height * 0.18f), icon);
		// The needle uses a factor of 35, not the banner's 30, and is capped at 120 degrees.
		if (-135 + (sped + 0.1f) / (gear + 0.1f) * 35 >= 120)
		{
			rotAngle = 120;
		}
		else if (-135 + (sped + 0.1f) / (gear + 0.1f) * 35 < 120)
		{
			rotAngle = -135 + (sped + 0.1f) / (gear + 0.1f) * 35;
		}
	}

	public virtual void Main()
	{
		// The saved car name picks both the body and, through the "wheelf"/"wheelb" prefixes, its
		// wheels.
		mas = PlayerPrefs.GetString("car");
		masina = GameObject.Find(mas);
		cam = GameObject.Find("Main Camera");
		// Parenting means the camera offsets set in Update are applied to a child of the car.
		cam.transform.parent = masina.transform;
		Vector3 position = masina.gameObject.transform.position;
		position.z = 43.5f;
		masina.gameObject.transform.position = position;
		masina.audio.Play();
		position = masina.gameObject.transform.position;
		position.y = 0;
		masina.gameObject.transform.position = position;
		// Overrides the 43.5 set above, so the car starts at z = -119.
		position = masina.gameObject.transform.position;
		position.z = -119;
		masina.gameObject.transform.position = position;
		print(masina.name);
		roataFata = GameObject.Find("wheelf" + PlayerPrefs.GetString("car"));
		roataSpate = GameObject.Find("wheelb" + PlayerPrefs.GetString("car"));
	}
}
