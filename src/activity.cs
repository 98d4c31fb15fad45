/*
 * Keeps player progress and race flow alive across levels on one persistent object that follows
 * the main camera. Level 1 loads or seeds cash, xp, bike and score from PlayerPrefs. In level 2
 * the player picks one of three races, kept in arata, and its race button sets loading, whose
 * timer gonext then loads level 3. During level 3, Update copies the result and opponent from
 * scene objects. Level 4 shows the result and applies a one-time reward guarded by plus, which
 * level 2 re-arms. OnGUI draws each level's screen plus a shared top bar.
 */
using System;
using UnityEngine;

[Serializable]
public class activity : MonoBehaviour
{
	public Font font1;

	public Texture2D dk;

	public Texture2D choose;

	public Texture2D ks;

	public Texture2D dm;

	public GameObject carbon;

	public string textdk;

	public string textks;

	public string textdm;

	public string arata;

	public Texture2D race;

	public Texture2D nocar;

	public bool nocardis;

	public float time;

	public Texture2D showroom;

	public string stat;

	public GameObject enemy;

	public Texture2D done;

	public bool plus = true;

	public int cashac;

	public int xpac;

	public string carac;

	public int score;

	public bool loading;

	public Texture2D load;

	public Texture2D lost;

	public Texture2D win;

	public Texture2D loceas;

	public Texture2D locmed;

	public Texture2D lochar;

	public Texture2D bifat;

	public AudioClip enginesound;

	public float gonext;

	public Texture2D textbk;

	public virtual void Awake()
	{
		// The object is kept across level loads, so cash, xp, bike, score, the chosen race and the
		// timers carry from one level to the next.
		UnityEngine.Object.DontDestroyOnLoad(base.gameObject);
	}

	public virtual void Update()
	{
		// It follows the main camera every frame, so each level needs a camera tagged as main,
		// because Camera.main is dereferenced directly.
		base.gameObject.transform.position = UnityEngine.Camera.main.transform.position;
		// The loading timer, advanced in OnGUI while loading is set, starts the race level after
		// 9.5 seconds. It is then reset so the load fires once.
		if (this.gonext >= 9.5)
		{
			Application.LoadLevel(3);
			this.gonext = 0f;
		}
		// loading holds only in level 2. The frame after level 3 loads it is cleared, which hides
		// the loading image.
		if (Application.loadedLevel != 2)
		{
			this.loading = false;
		}
		// This runs every frame in level 1. Each missing key is seeded (cash 10000, xp 0, bike
		// "N/A", score 10000) and saved; otherwise the stored value is read, so values written to
		// PlayerPrefs elsewhere appear here the next frame.
		if (Application.loadedLevel == 1)
		{
			if (!PlayerPrefs.HasKey("cash"))
			{
				print("iara nu are cash");
				this.cashac = 10000;
				PlayerPrefs.SetInt("cash", this.cashac);
				PlayerPrefs.Save();
			}
			else if (PlayerPrefs.HasKey("cash"))
			{
				this.cashac = PlayerPrefs.GetInt("cash");
			}
			if (!PlayerPrefs.HasKey("xp"))
			{
				print("iara nu are xp");
				this.xpac = 0;
				PlayerPrefs.SetInt("xp", this.xpac);
				PlayerPrefs.Save();
			}
			else if (PlayerPrefs.HasKey("xp"))
			{
				this.xpac = PlayerPrefs.GetInt("xp");
			}
			if (!PlayerPrefs.HasKey("car"))
			{
				print("iara nu are masina");
				this.carac = "N/A";
				PlayerPrefs.SetString("car", this.carac);
				PlayerPrefs.Save();
			}
			else if (PlayerPrefs.HasKey("car"))
			{
				this.carac = PlayerPrefs.GetString("car");
			}
			if (!PlayerPrefs.HasKey("score"))
			{
				print("iara nu are score");
				this.score = 10000;
				PlayerPrefs.SetInt("score", this.score);
				PlayerPrefs.Save();
			}
			else if (PlayerPrefs.HasKey("score"))
			{
				this.score = PlayerPrefs.GetInt("score");
			}
		}
		if (Application.loadedLevel == 2)
		{
			// Stretches the carbon GUITexture 5 pixels past each side. At 800x480 it is 810 wide
			// at x −5, and about 282.4 high at y −152.4.
			this.carbon = GameObject.Find("carbon");
			Rect pixelInset = this.carbon.guiTexture.pixelInset;
			pixelInset.width = (float)(Screen.width + 10);
			pixelInset.x = -5f;
			pixelInset.height = (float)Screen.height / 1.7f;
			pixelInset.y = -((float)Screen.height / 3.15f);
			this.carbon.guiTexture.pixelInset = pixelInset;
		}
		// nocardis shows the no-bike message, and time counts how long it has been shown. After
		// more than 2 seconds both are reset.
		if (this.nocardis)
		{
			this.time += Time.deltaTime;
		}
		if (this.time > 2.0)
		{
			this.nocardis = false;
			this.time = 0f;
		}
		// The race result and opponent are read every frame of level 3 from scene objects named
		// finish and starter. They are kept through level 4, where stat picks the reward, and
		// returning to level 1 clears them.
		if (Application.loadedLevel == 3)
		{
			this.stat = GameObject.Find("finish").GetComponent<finish>().stat;
		}
		else if (Application.loadedLevel == 1)
		{
			this.stat = null;
		}
		if (Application.loadedLevel == 3)
		{
			this.enemy = GameObject.Find("starter").GetComponent<EnemyBehaviour>().enemycar;
		}
		else if (Application.loadedLevel == 1)
		{
			this.enemy = null;
		}
	}

	public virtual void OnGUI()
	{
		GUI.backgroundColor = new Color(0f, 0f, 0f, 0f);
		// The top bar font scales with screen width; at 800 pixels wide the cast truncates 22.4 to
		// 22.
		GUI.skin.box.fontSize = (int)((float)Screen.width * 0.028f);
		GUI.skin.box.fontStyle = FontStyle.Normal;
		GUI.skin.box.font = this.font1;
		GUI.skin.box.alignment = TextAnchor.UpperLeft;
		GUI.color = Color.black;
		// The cash, xp, bike and score bar shows on every level except 0 and 5.
		if (Application.loadedLevel != 5 && Application.loadedLevel != 0)
		{
			GUI.Box(new Rect((float)Screen.width * 0.03f, -(float)Screen.height * 0.01f, (float)Screen.width * 0.33f, (float)Screen.height * 0.1f), "cash: " + this.cashac);
			GUI.Box(new Rect((float)Screen.width * 0.31f, -(float)Screen.height * 0.01f, (float)Screen.width * 0.33f, (float)Screen.height * 0.1f), "xp: " + this.xpac);
			GUI.Box(new Rect((float)Screen.width * 0.5f, -(float)Screen.height * 0.01f, (float)Screen.width * 0.33f, (float)Screen.height * 0.1f), "bike: " + this.carac);
			GUI.Box(new Rect((float)Screen.width * 0.75f, -(float)Screen.height * 0.01f, (float)Screen.width * 0.33f, (float)Screen.height * 0.1f), "score: " + this.score);
		}
		GUI.skin.box.fontSize = Screen.width / 18;
		if (Application.loadedLevel == 2)
		{
			GUI.depth = 0;
			GUI.color = Color.white;
			GUI.Box(new Rect((float)Screen.width * 0.34f, (float)Screen.height * 0.08f, (float)Screen.width * 0.4f, (float)Screen.height * 0.2f), this.choose);
			GUI.Box(new Rect((float)Screen.width * 0.3f, (float)Screen.height * 0.3f, (float)Screen.width * 0.15f, (float)Screen.height * 0.1f), this.loceas);
			GUI.Box(new Rect((float)Screen.width * 0.44f, (float)Screen.height * 0.25f, (float)Screen.width * 0.15f, (float)Screen.height * 0.1f), this.locmed);
			GUI.Box(new Rect((float)Screen.width * 0.73f, (float)Screen.height * 0.28f, (float)Screen.width * 0.15f, (float)Screen.height * 0.1f), this.lochar);
			// The else-if chain lets at most one race choice register per GUI event. arata keeps
			// the choice, which drives the detail text and race button below.
			if (GUI.Button(new Rect((float)Screen.width * 0.38f, (float)Screen.height * 0.33f, (float)Screen.width * 0.3f, (float)Screen.height * 0.38f), this.dk))
			{
				this.arata = "dk";
			}
			else if (GUI.Button(new Rect((float)Screen.width * 0.05f, (float)Screen.height * 0.38f, (float)Screen.width * 0.3f, (float)Screen.height * 0.38f), this.ks))
			{
				this.arata = "ks";
			}
			else if (GUI.Button(new Rect((float)Screen.width * 0.7f, (float)Screen.height * 0.38f, (float)Screen.width * 0.3f, (float)Screen.height * 0.38f), this.dm))
			{
				this.arata = "dm";
			}
			if (GUI.Button(new Rect((float)Screen.width * 0.45f, (float)Screen.height * 0.725f, (float)Screen.width * 0.25f, (float)Screen.height * 0.2f), this.showroom))
			{
				Application.LoadLevel(1);
			}
			GUI.skin.box.alignment = TextAnchor.UpperLeft;
			GUI.Box(new Rect(-(float)Screen.width * 0.01f, (float)Screen.height * 0.75f, (float)Screen.width * 0.5f, (float)Screen.height * 0.5f), this.textbk);
		}
		GUI.skin.box.fontSize = Screen.width / 35;
		GUI.skin.box.alignment = TextAnchor.UpperLeft;
		// Each race's block shows its label, a marker over its location and a race button. The
		// three blocks differ only in positions and text.
		if (this.arata == "dk" && Application.loadedLevel == 2)
		{
			GUI.Box(new Rect((float)Screen.width * 0.05f, (float)Screen.height * 0.8f, (float)Screen.width, (float)Screen.height * 0.5f), this.textdk);
			GUI.Box(new Rect((float)Screen.width * 0.52f, (float)Screen.height * 0.24f, (float)Screen.width * 0.1f, (float)Screen.height * 0.1f), this.bifat);
			if (GUI.Button(new Rect((float)Screen.width * 0.71f, (float)Screen.height * 0.725f, (float)Screen.width * 0.25f, (float)Screen.height * 0.2f), this.race))
			{
				// A race starts only when a bike is owned, since "N/A" is the unowned value seeded
				// in Update. Starting sets loading, which runs the timer toward the load of level
				// 3, and plays the engine sound with vibration.
				if (this.carac != "N/A")
				{
					this.loading = true;
					base.audio.PlayOneShot(this.enginesound);
					Handheld.Vibrate();
					Handheld.Vibrate();
				}
				else if (this.carac == "N/A")
				{
					this.nocardis = true;
				}
			}
		}
		else if (this.arata == "ks" && Application.loadedLevel == 2)
		{
			GUI.Box(new Rect((float)Screen.width * 0.03f, (float)Screen.height * 0.8f, (float)Screen.width, (float)Screen.height * 0.5f), this.textks);
			GUI.Box(new Rect((float)Screen.width * 0.18f, (float)Screen.height * 0.28f, (float)Screen.width * 0.1f, (float)Screen.height * 0.1f), this.bifat);
			if (GUI.Button(new Rect((float)Screen.width * 0.71f, (float)Screen.height * 0.725f, (float)Screen.width * 0.25f, (float)Screen.height * 0.2f), this.race))
			{
				if (this.carac != "N/A")
				{
					this.loading = true;
					base.audio.PlayOneShot(this.enginesound);
					Handheld.Vibrate();
					Handheld.Vibrate();
				}
				else if (this.carac == "N/A")
				{
					this.nocardis = true;
				}
			}
		}
		else if (this.arata == "dm" && Application.loadedLevel == 2)
		{
			GUI.Box(new Rect((float)Screen.width * 0.03f, (float)Screen.height * 0.8f, (float)Screen.width, (float)Screen.height * 0.5f), this.textdm);
			GUI.Box(new Rect((float)Screen.width * 0.82f, (float)Screen.height * 0.29f, (float)Screen.width * 0.1f, (float)Screen.height * 0.1f), this.bifat);
			if (GUI.Button(new Rect((float)Screen.width * 0.71f, (float)Screen.height * 0.725f, (float)Screen.width * 0.25f, (float)Screen.height * 0.2f), this.race))
			{
				if (this.carac != "N/A")
				{
					this.loading = true;
					base.audio.PlayOneShot(this.enginesound);
					Handheld.Vibrate();
					Handheld.Vibrate();
				}
				else if (this.carac == "N/A")
				{
					this.nocardis = true;
				}
			}
		}
		GUI.skin.box.alignment = TextAnchor.MiddleCenter;
		// In level 4 the reward depends on the result and the chosen race. plus makes it apply
		// once, because OnGUI runs several times per frame.
		if (Application.loadedLevel == 4)
		{
			if (this.stat == "winner")
			{
				// Win rewards: ks gives 5 xp and 1500 cash and score, dk gives 10 and 2000, and dm
				// gives 15 and 5000. For example, a dk win starting from 10000 cash leaves 12000.
				if (this.arata == "ks" && this.plus)
				{
					this.xpac += 5;
					PlayerPrefs.SetInt("xp", this.xpac);
					PlayerPrefs.Save();
					this.cashac += 1500;
					PlayerPrefs.SetInt("cash", this.cashac);
					PlayerPrefs.Save();
					this.score += 1500;
					PlayerPrefs.SetInt("score", this.score);
					PlayerPrefs.Save();
					this.plus = false;
				}
				else if (this.arata == "dk" && this.plus)
				{
					this.xpac += 10;
					PlayerPrefs.SetInt("xp", this.xpac);
					PlayerPrefs.Save();
					this.cashac += 2000;
					PlayerPrefs.SetInt("cash", this.cashac);
					PlayerPrefs.Save();
					this.score += 2000;
					PlayerPrefs.SetInt("score", this.score);
					PlayerPrefs.Save();
					this.plus = false;
				}
				else if (this.arata == "dm" && this.plus)
				{
					this.xpac += 15;
					PlayerPrefs.SetInt("xp", this.xpac);
					PlayerPrefs.Save();
					this.cashac += 5000;
					PlayerPrefs.SetInt("cash", this.cashac);
					PlayerPrefs.Save();
					this.score += 5000;
					PlayerPrefs.SetInt("score", this.score);
					PlayerPrefs.Save();
					this.plus = false;
				}
				GUI.skin.box.fontSize = Screen.width / 19;
				GUI.color = new Color32(0, 120, byte.MaxValue, byte.MaxValue);
				// Puts the win image on the renderer of the scene object named rezultat.
				GameObject.Find("rezultat").gameObject.renderer.material.mainTexture = this.win;
			}
			else if (this.stat == "loser")
			{
				// Loss rewards: ks gives 2 xp and 25 cash and score, dk gives 3 and 50, and dm
				// gives 4 and 75.
				if (this.arata == "ks" && this.plus)
				{
					this.xpac += 2;
					PlayerPrefs.SetInt("xp", this.xpac);
					PlayerPrefs.Save();
					this.cashac += 25;
					PlayerPrefs.SetInt("cash", this.cashac);
					PlayerPrefs.Save();
					this.score += 25;
					PlayerPrefs.SetInt("score", this.score);
					PlayerPrefs.Save();
					this.plus = false;
				}
				else if (this.arata == "dk" && this.plus)
				{
					this.xpac += 3;
					PlayerPrefs.SetInt("xp", this.xpac);
					PlayerPrefs.Save();
					this.cashac += 50;
					PlayerPrefs.SetInt("cash", this.cashac);
					PlayerPrefs.Save();
					this.score += 50;
					PlayerPrefs.SetInt("score", this.score);
					PlayerPrefs.Save();
					this.plus = false;
				}
				else if (this.arata == "dm" && this.plus)
				{
					this.xpac += 4;
					PlayerPrefs.SetInt("xp", this.xpac);
					PlayerPrefs.Save();
					this.cashac += 75;
					PlayerPrefs.SetInt("cash", this.cashac);
					PlayerPrefs.Save();
					this.score += 75;
					PlayerPrefs.SetInt("score", this.score);
					PlayerPrefs.Save();
					this.plus = false;
				}
				GUI.skin.box.fontSize = Screen.width / 19;
				GUI.color = new Color32(byte.MaxValue, 50, 0, byte.MaxValue);
				GameObject.Find("rezultat").gameObject.renderer.material.mainTexture = this.lost;
			}
			GUI.color = Color.white;
			// Done leads to level 5, where the top bar is hidden.
			if (GUI.Button(new Rect((float)Screen.width * 0.8f, (float)Screen.height * 0.7f, (float)Screen.width * 0.2f, (float)Screen.width * 0.12f), this.done))
			{
				Application.LoadLevel(5);
			}
		}
		// Each time the selection screen is drawn, this re-arms the reward for the next race's
		// result.
		if (Application.loadedLevel == 2)
		{
			this.plus = true;
		}
		if (this.loading)
		{
			GUI.depth = -3;
			GUI.Box(new Rect((float)Screen.width * 0.275f, (float)Screen.height * 0.45f, (float)Screen.width * 0.45f, (float)Screen.height * 0.25f), this.load);
			// OnGUI runs once per GUI event, so the timer advances on the repaint alone, once a
			// frame.
			if (Event.current.type == EventType.Repaint)
			{
				this.gonext += Time.deltaTime;
			}
		}
		if (this.nocardis)
		{
			// Draws the no-bike message, then restores the default depth.
			GUI.depth = 0;
			GUI.Box(new Rect((float)Screen.width * 0.5f - (float)Screen.width * 0.15f, (float)Screen.height * 0.5f, (float)Screen.width * 0.4f, (float)Screen.height * 0.2f), this.nocar);
			GUI.depth = 0;
		}
	}

	public virtual void Main()
	{
		// Sets the race labels shown in level 2. With arata set to "none", no detail text or race
		// button shows until a race is picked.
		this.textdk = " Vegas Ave. Race";
		this.textks = " Boardwalk Ave. Race";
		this.textdm = " Kentucky Ave. Race";
		this.arata = "none";
	}
}
