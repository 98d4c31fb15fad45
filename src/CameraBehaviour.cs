/*
 * Runs a car shop: the camera slides along z between six stops, and at each stop OnGUI draws one
 * car's picture, rating and price with a buy button. OnGUI moves pozitia in steps of 25 through
 * the prev and next buttons, and Update eases the camera toward z = pozitia, so that field is the
 * selected stop. Purchases read and write cash, xp and car through PlayerPrefs, which Main loads
 * or seeds. Update times out the display and display2 popup flags that OnGUI sets.
 */
using UnityEngine;

[System.Serializable]
public class CameraBehaviour : MonoBehaviour {
	public Texture2D next;
	public Texture2D prev;
	public bool turnLeft;
	public bool turnRight;
	public float positia;
	/// <summary>
	/// Selected stop and the camera's target z. Stepping by 25 from -112 gives exactly six stops:
	/// -112, -87, -62, -37, -12 and 13. OnGUI draws a car only when pozitia equals one of them, so
	/// a start value off this grid shows no car.
	/// </summary>
	public int pozitia = -112;
	public Texture2D buy;
	public Texture2D ferrasti;
	public Texture2D tisubhi;
	public Texture2D spedas;
	public Texture2D lapellini;
	public Texture2D bokawe;
	public Texture2D cahovell;
	public Font font1;
	public Texture2D price10;
	public Texture2D price15;
	public Texture2D price18;
	public Texture2D price50;
	public Texture2D price80;
	public Texture2D price100;
	public Texture2D carrating;
	public Texture2D star;
	/// <summary>
	/// Name of the last car bought. It is written to the "car" key and replaces any earlier one.
	/// </summary>
	public string car = "no car";
	public int cash;
	public int score;
	public GameObject lighta;
	public Texture2D rat10;
	public Texture2D rat85;
	public Texture2D rat7;
	public Texture2D rat6;
	public Texture2D rat5;
	public Texture2D rat45;
	public Texture2D aint;
	/// <summary>
	/// display shows the aint popup after a buy the cash can't cover, and display2 shows the
	/// purchased popup after a buy that succeeds. time and time2 count how long each has been up.
	/// </summary>
	public bool display;
	public bool display2;
	public float time;
	public float time2;
	public Texture2D purchased;
	public int xp;
	public Texture2D done;
	
	public void Update () {
		// Moves the camera a fraction of the remaining gap each frame. At 60 frames per second the
		// factor is about 0.0167 × 3 = 0.05, so each frame closes roughly 5% of the distance to z
		// = pozitia. A timeScale of 0 stops the movement.
		Camera.mainCamera.transform.position = Vector3.Lerp(Camera.mainCamera.transform.position, new Vector3(-19.0f,15.0f,this.pozitia), ((Time.deltaTime * 3.0f) * Time.timeScale));
		if (this.display){
			this.time += Time.deltaTime;
		}
		// Each popup stays up for 2 seconds of accumulated time. Each press that shows a popup
		// resets its timer.
		if ((this.time >= 2.0f)){
			this.display = false;
		}
		if (this.display2){
			this.time2 += Time.deltaTime;
		}
		if ((this.time2 >= 2.0f)){
			this.display2 = false;
		}
	}
	
	public void OnGUI () {
		GUI.backgroundColor = new Color(0,0,0,0);
		GUI.depth = 0;
		if (this.display){
			// Starts at 35% of the width and half the height, so on a 1000 × 600 screen the box is
			// (350, 300, 400, 120). Both popups share this box, so if both flags are on, the
			// purchased popup draws over the other.
			GUI.Box(new Rect(((Screen.width * 0.5f) - (Screen.width * 0.15f)), (Screen.height * 0.5f), (Screen.width * 0.4f), (Screen.height * 0.2f)), this.aint);
		}
		if (this.display2){
			GUI.Box(new Rect(((Screen.width * 0.5f) - (Screen.width * 0.15f)), (Screen.height * 0.5f), (Screen.width * 0.4f), (Screen.height * 0.2f)), this.purchased);
		}
		// These settings change the skin itself, so they stay in place after this call and shape
		// the box draws that follow.
		GUI.skin.box.alignment = TextAnchor.UpperLeft;
		GUI.skin.box.fontSize = Screen.width / 30;
		GUI.skin.box.fontStyle = FontStyle.Bold;
		GUI.skin.box.font = this.font1;
		// The prev button is hidden only at the first stop: -112 fails -112 >= -111, so pozitia
		// can't drop below -112.
		if ((this.pozitia >= -111)){
			if (GUI.Button(new Rect((Screen.width * 0.05f), (Screen.height * 0.7f), (Screen.width * 0.2f), (Screen.width * 0.1f)), this.prev)){
				this.pozitia -= 25;
				print(this.pozitia);
			}
		}
		// The next button is hidden only at the last stop: 13 fails 13 <= 12, so one press from
		// -12 reaches 13 and nothing goes past it.
		if ((this.pozitia <= 12)){
			if (GUI.Button(new Rect((Screen.width * 0.78f), (Screen.height * 0.5f), (Screen.width * 0.2f), (Screen.width * 0.1f)), this.next)){
				this.pozitia += 25;
			}
		}
		// Leaves the shop by loading scene index 2, whether or not a car was bought.
		if (GUI.Button(new Rect((Screen.width * 0.78f), (Screen.height * 0.7f), (Screen.width * 0.2f), (Screen.width * 0.12f)), this.done)){
			Application.LoadLevel(2);
		}
		// Stops are tested in the order 13, -87, -112, -62, -37, -12. This one charges 100000,
		// adds 50 xp, saves "Dungasti" and shows the ferrasti, rat10 and price100 textures.
		if ((this.pozitia == 13)){
			if (GUI.Button(new Rect(((Screen.width * 0.15f) - (Screen.width * 0.1f)), (Screen.height * 0.5f), (Screen.width * 0.2f), (Screen.width * 0.1f)), this.buy)){
				// Checks the price against cash, then saves car, cash and xp and restarts the
				// purchased popup. Each press that passes charges again: with 250000 cash, two
				// presses leave 50000 and add 100 xp, and a third shows the aint popup.
				if ((this.cash >= 100000)){
					this.car = "Dungasti";
					PlayerPrefs.SetString("car", this.car);
					PlayerPrefs.Save();
					this.cash -= 100000;
					PlayerPrefs.SetInt("cash", this.cash);
					PlayerPrefs.Save();
					this.xp += 50;
					PlayerPrefs.SetInt("xp", this.xp);
					PlayerPrefs.Save();
					this.display2 = true;
					this.time2 = 0.0f;
				}
				else{
					// Reached only when cash is below the price. It shows the aint popup, restarts
					// its timer and saves nothing.
					if ((this.cash < 100000)){
						this.display = true;
						this.time = 0.0f;
					}
				}
			}
			// The car picture, rating label, rating value and price are redrawn every frame while
			// this stop is selected.
			GUI.Box(new Rect(0, (Screen.height * 0.05f), (Screen.width * 0.4f), (Screen.width * 0.2f)), this.ferrasti);
			GUI.Box(new Rect((Screen.width * 0.025f), (Screen.height * 0.25f), (Screen.width * 0.18f), (Screen.height * 0.18f)), this.carrating);
			GUI.Box(new Rect((Screen.width * 0.15f), (Screen.height * 0.24f), (Screen.width * 0.15f), (Screen.height * 0.18f)), this.rat10);
			GUI.Box(new Rect((Screen.width * 0.025f), (Screen.height * 0.35f), (Screen.width * 0.25f), (Screen.height * 0.18f)), this.price100);
		}
		else{
			// Stop -87 charges 80000, adds 40 xp and saves "Yawachi", with the lapellini, rat85
			// and price80 textures.
			if ((this.pozitia == -87)){
				if (GUI.Button(new Rect(((Screen.width * 0.15f) - (Screen.width * 0.1f)), (Screen.height * 0.5f), (Screen.width * 0.2f), (Screen.width * 0.1f)), this.buy)){
					if ((this.cash >= 80000)){
						this.car = "Yawachi";
						PlayerPrefs.SetString("car", this.car);
						PlayerPrefs.Save();
						this.cash -= 80000;
						PlayerPrefs.SetInt("cash", this.cash);
						PlayerPrefs.Save();
						this.xp += 40;
						PlayerPrefs.SetInt("xp", this.xp);
						PlayerPrefs.Save();
						this.display2 = true;
						this.time2 = 0.0f;
					}
					else{
						if ((this.cash < 80000)){
							this.display = true;
							this.time = 0.0f;
						}
					}
				}
				GUI.Box(new Rect(0, (Screen.height * 0.05f), (Screen.width * 0.4f), (Screen.width * 0.2f)), this.lapellini);
				GUI.Box(new Rect((Screen.width * 0.025f), (Screen.height * 0.25f), (Screen.width * 0.18f), (Screen.height * 0.18f)), this.carrating);
				GUI.Box(new Rect((Screen.width * 0.15f), (Screen.height * 0.25f), (Screen.width * 0.15f), (Screen.height * 0.18f)), this.rat85);
				GUI.Box(new Rect((Screen.width * 0.025f), (Screen.height * 0.35f), (Screen.width * 0.25f), (Screen.height * 0.18f)), this.price80);
			}
			else{
				// Stop -112, the start value, charges 15000, adds 10 xp and saves "Seykuzi", with
				// the bokawe, rat5 and price15 textures.
				if ((this.pozitia == -112)){
					if (GUI.Button(new Rect(((Screen.width * 0.15f) - (Screen.width * 0.1f)), (Screen.height * 0.5f), (Screen.width * 0.2f), (Screen.width * 0.1f)), this.buy)){
						if ((this.cash >= 15000)){
							this.car = "Seykuzi";
							PlayerPrefs.SetString("car", this.car);
							PlayerPrefs.Save();
							this.cash -= 15000;
							PlayerPrefs.SetInt("cash", this.cash);
							PlayerPrefs.Save();
							this.xp += 10;
							PlayerPrefs.SetInt("xp", this.xp);
							PlayerPrefs.Save();
							this.display2 = true;
							this.time2 = 0.0f;
						}
						else{
							if ((this.cash < 15000)){
								this.display = true;
								this.time = 0.0f;
							}
						}
					}
					GUI.Box(new Rect(0, (Screen.height * 0.05f), (Screen.width * 0.4f), (Screen.width * 0.2f)), this.bokawe);
					GUI.Box(new Rect((Screen.width * 0.025f), (Screen.height * 0.25f), (Screen.width * 0.18f), (Screen.height * 0.18f)), this.carrating);
					GUI.Box(new Rect((Screen.width * 0.15f), (Screen.height * 0.25f), (Screen.width * 0.15f), (Screen.height * 0.18f)), this.rat5);
					GUI.Box(new Rect((Screen.width * 0.025f), (Screen.height * 0.35f), (Screen.width * 0.25f), (Screen.height * 0.18f)), this.price15);
				}
				else{
					// Stop -62 charges 18000, adds 10 xp and saves "Howden", with the cahovell,
					// rat6 and price18 textures.
					if ((this.pozitia == -62)){
						if (GUI.Button(new Rect(((Screen.width * 0.15f) - (Screen.width * 0.1f)), (Screen.height * 0.5f), (Screen.width * 0.2f), (Screen.width * 0.1f)), this.buy)){
							if ((this.cash >= 18000)){
								this.car = "Howden";
								PlayerPrefs.SetString("car", this.car);
								PlayerPrefs.Save();
								this.cash -= 18000;
								PlayerPrefs.SetInt("cash", this.cash);
								PlayerPrefs.Save();
								this.xp += 10;
								PlayerPrefs.SetInt("xp", this.xp);
								PlayerPrefs.Save();
								this.display2 = true;
								this.time2 = 0.0f;
							}
							else{
								if ((this.cash < 18000)){
									this.display = true;
									this.time = 0.0f;
								}
							}
						}
						GUI.Box(new Rect(0, (Screen.height * 0.05f), (Screen.width * 0.4f), (Screen.width * 0.2f)), this.cahovell);
						GUI.Box(new Rect((Screen.width * 0.025f), (Screen.height * 0.25f), (Screen.width * 0.18f), (Screen.height * 0.18f)), this.carrating);
						GUI.Box(new Rect((Screen.width * 0.15f), (Screen.height * 0.25f), (Screen.width * 0.15f), (Screen.height * 0.18f)), this.rat6);
						GUI.Box(new Rect((Screen.width * 0.025f), (Screen.height * 0.35f), (Screen.width * 0.25f), (Screen.height * 0.18f)), this.price18);
					}
					else{
						// Stop -37 charges 50000, adds 25 xp and saves "Pankrol", with the spedas,
						// rat7 and price50 textures.
						if ((this.pozitia == -37)){
							if (GUI.Button(new Rect(((Screen.width * 0.15f) - (Screen.width * 0.1f)), (Screen.height * 0.5f), (Screen.width * 0.2f), (Screen.width * 0.1f)), this.buy)){
								if ((this.cash >= 50000)){
									this.car = "Pankrol";
									PlayerPrefs.SetString("car", this.car);
									PlayerPrefs.Save();
									this.cash -= 50000;
									PlayerPrefs.SetInt("cash", this.cash);
									PlayerPrefs.Save();
									this.xp += 25;
									PlayerPrefs.SetInt("xp", this.xp);
									PlayerPrefs.Save();
									this.display2 = true;
									this.time2 = 0.0f;
								}
								else{
									if ((this.cash < 50000)){
										this.display = true;
										this.time = 0.0f;
									}
								}
							}
							GUI.Box(new Rect(0, (Screen.height * 0.05f), (Screen.width * 0.4f), (Screen.width * 0.2f)), this.spedas);
							GUI.Box(new Rect((Screen.width * 0.025f), (Screen.height * 0.25f), (Screen.width * 0.18f), (Screen.height * 0.18f)), this.carrating);
							GUI.Box(new Rect((Screen.width * 0.15f), (Screen.height * 0.25f), (Screen.width * 0.15f), (Screen.height * 0.18f)), this.rat7);
							GUI.Box(new Rect((Screen.width * 0.025f), (Screen.height * 0.35f), (Screen.width * 0.25f), (Screen.height * 0.18f)), this.price50);
						}
						else{
							// Stop -12 charges 10000, adds 5 xp and saves "Kowste", with the
							// tisubhi, rat45 and price10 textures. The 10000 cash seeded on a
							// first run buys exactly this car.
							if ((this.pozitia == -12)){
								if (GUI.Button(new Rect(((Screen.width * 0.15f) - (Screen.width * 0.1f)), (Screen.height * 0.5f), (Screen.width * 0.2f), (Screen.width * 0.1f)), this.buy)){
									if ((this.cash >= 10000)){
										this.car = "Kowste";
										PlayerPrefs.SetString("car", this.car);
										PlayerPrefs.Save();
										this.cash -= 10000;
										PlayerPrefs.SetInt("cash", this.cash);
										PlayerPrefs.Save();
										this.xp += 5;
										PlayerPrefs.SetInt("xp", this.xp);
										PlayerPrefs.Save();
										this.display2 = true;
										this.time2 = 0.0f;
									}
									else{
										if ((this.cash < 10000)){
											this.display = true;
											this.time = 0.0f;
										}
									}
								}
								GUI.Box(new Rect(0, (Screen.height * 0.05f), (Screen.width * 0.4f), (Screen.width * 0.2f)), this.tisubhi);
								GUI.Box(new Rect((Screen.width * 0.025f), (Screen.height * 0.25f), (Screen.width * 0.18f), (Screen.height * 0.18f)), this.carrating);
								GUI.Box(new Rect((Screen.width * 0.15f), (Screen.height * 0.25f), (Screen.width * 0.15f), (Screen.height * 0.18f)), this.rat45);
								GUI.Box(new Rect((Screen.width * 0.025f), (Screen.height * 0.35f), (Screen.width * 0.25f), (Screen.height * 0.18f)), this.price10);
							}
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Loads cash, xp and score from PlayerPrefs. On a first run it writes and saves defaults of
	/// 10000, 0 and 10000 instead. Until this runs, the buy checks see cash's field value.
	/// </summary>
	public void Main () {
		this.lighta = GameObject.Find("light");
		if ((!PlayerPrefs.HasKey("cash"))){
			this.cash = 10000;
			print("nu are cash");
			PlayerPrefs.SetInt("cash", this.cash);
			PlayerPrefs.Save();
		}
		else{
			if (PlayerPrefs.HasKey("cash")){
				this.cash = PlayerPrefs.GetInt("cash");
			}
		}
		if ((!PlayerPrefs.HasKey("xp"))){
			this.xp = 0;
			print("nu are xp");
			PlayerPrefs.SetInt("xp", this.xp);
			PlayerPrefs.Save();
		}
		else{
			if (PlayerPrefs.HasKey("xp")){
				this.xp = PlayerPrefs.GetInt("xp");
			}
		}
		if ((!PlayerPrefs.HasKey("score"))){
			this.score = 10000;
			print("nu are score");
			PlayerPrefs.SetInt("score", this.score);
			PlayerPrefs.Save();
		}
		else{
			if (PlayerPrefs.HasKey("score")){
				this.score = PlayerPrefs.GetInt("score");
			}
		}
		// This is one Lerp step toward (-19, 16, -113), not a full move; Update then keeps easing
		// toward (-19, 15, pozitia). Update never changes the fixed Euler angles.
		Camera.mainCamera.transform.position = Vector3.Lerp(Camera.mainCamera.transform.position, new Vector3(-19.0f,16.0f,-113.0f), (Time.deltaTime * 3.0f));
		Camera.mainCamera.transform.eulerAngles = new Vector3(3.5f,323.55f,357.7f);
	}
}
