/*
 * Drives one opponent car, picked at random from six scene objects, forward along z at a speed
 * that climbs through gears. Main picks the car from the player's xp and sets coef, the shift
 * threshold, from arata and the saved car. Update then accelerates, shifts up when the speed
 * formula reaches coef, and spins the wheels. sped and gear are static, so all instances share one
 * speed and one gear.
 */
using UnityEngine;

[System.Serializable]
public class EnemyBehaviour : MonoBehaviour {
	public int xp;
	public string arata;
	public UnityScript.Lang.Array enemy = new UnityScript.Lang.Array();
	public GameObject enemycar;
	public int aleat;
	public GameObject roataFata;
	public GameObject roataSpate;
	public GameObject roataFata22;
	public GameObject roataSpate22;
	[System.NonSerialized]
	public static float sped = 0.0f;
	public int coef;
	public int points;
	public string carac;
	public float timp;
	public bool invarte = true;
	public bool stabileste = true;
	[System.NonSerialized]
	public static int gear = 1;
	public bool nospin = false;
	public bool gearcheck = true;
	
	public void Update () {
		// While gear is 2, invarte stays on. The first time gear exceeds 2, invarte goes off and
		// gearcheck ends this test, so invarte never comes back on.
		if (this.gearcheck){
			if ((gear == 2)){
				this.invarte = true;
			}
			else{
				if ((gear > 2)){
					this.invarte = false;
					this.gearcheck = false;
				}
			}
		}
		// Rotates 0.5 degrees about x per frame until nospin is set, and eases toward height 0.63.
		// The else branch eases back to height 0 and turns 2 degrees per frame until x is within 2
		// of 270.
		if (this.invarte){
			if ((!this.nospin)){
				this.enemycar.transform.Rotate((Vector3.right * 0.5f));
			}
			Vector3 position = this.enemycar.transform.position;
			position.y = Mathf.Lerp(this.enemycar.transform.position.y, 0.63f, (3.5f * Time.deltaTime));
			this.enemycar.transform.position = position;
		}
		else{
			Vector3 position = this.enemycar.transform.position;
			position.y = Mathf.Lerp(this.enemycar.transform.position.y, 0.0f, (2.0f * Time.deltaTime));
			this.enemycar.transform.position = position;
			if ((Mathf.Abs(this.enemycar.transform.localEulerAngles.x - 270) > 2)){
				this.enemycar.transform.Rotate((Vector3.left * 2.0f));
			}
		}
		// An x angle between 300 and 310 sets nospin, which stops the 0.5-degree spin for good.
		if ((this.enemycar.transform.localEulerAngles.x > 300)){
			if ((this.enemycar.transform.localEulerAngles.x < 310)){
				this.stabileste = true;
				this.nospin = true;
			}
		}
		this.timp += Time.deltaTime;
		// Speed is capped at gear*8. Below the cap it grows each frame by (0.3/gear)*(0.3+gear/10).
		// For example, gear 2 adds 0.075 per frame.
		if ((EnemyBehaviour.sped > (gear * 8))){
			EnemyBehaviour.sped = gear * 8;
		}
		else{
			if ((EnemyBehaviour.sped < (gear * 8))){
				EnemyBehaviour.sped += ((0.3f / gear) * (0.3f + (gear / 10f)));
			}
		}
		float currentSpeed = EnemyBehaviour.sped;
		currentSpeed *= (Time.deltaTime * Time.timeScale);
		Vector3 moved = this.enemycar.gameObject.transform.position;
		moved.z = this.enemycar.gameObject.transform.position.z + currentSpeed;
		this.enemycar.gameObject.transform.position = moved;
		// Shifts up, to at most gear 6. With gear 1 and coef 50, (sped + 0.1) / 1.1 × 30 must
		// reach 185, so sped must reach about 6.68, which takes about 56 frames at 0.12 per frame.
		if (((-135 + (((EnemyBehaviour.sped + 0.1f) / (gear + 0.1f)) * 30)) >= this.coef)){
			if ((gear < 6)){
				EnemyBehaviour.gear++;
			}
		}
		// At gear 2 the front wheel turns at an eighth of the rear wheel's rate.
		if ((gear == 2)){
			this.roataFata.gameObject.transform.Rotate(0, (-currentSpeed * 20), 0);
		}
		else{
			this.roataFata.gameObject.transform.Rotate(0, (-currentSpeed * 160), 0);
		}
		this.roataSpate.gameObject.transform.Rotate(0, (-currentSpeed * 160), 0);
	}
	
	public void Main () {
		this.xp = PlayerPrefs.GetInt("xp");
		this.arata = GameObject.Find("Activity").GetComponent<activity>().arata;
		this.enemy[0] = GameObject.Find("TisubhiE");
		this.enemy[1] = GameObject.Find("BokaweE");
		this.enemy[2] = GameObject.Find("CahovellE");
		this.enemy[3] = GameObject.Find("SpedasE");
		this.enemy[4] = GameObject.Find("LapelliniE");
		this.enemy[5] = GameObject.Find("FerrastiE");
		this.carac = PlayerPrefs.GetString("car");
		if ((this.carac == "Dungasti")){
			this.points = 2;
		}
		else{
			if ((this.carac == "Yawachi")){
				this.points = 4;
			}
			else{
				if ((this.carac == "Pankrol")){
					this.points = 6;
				}
				else{
					if ((this.carac == "Howden")){
						this.points = 8;
					}
					else{
						if ((this.carac == "Seykuzi")){
							this.points = 10;
						}
						else{
							if ((this.carac == "Kowste")){
								this.points = 12;
							}
						}
					}
				}
			}
		}
		// Integer Random.Range excludes its upper bound: ks gives 57–66, dk 67–71 and dm 72–85,
		// before points is subtracted. A lower coef means earlier shifts, and any other arata
		// leaves coef unchanged.
		if ((this.arata == "ks")){
			this.coef = UnityEngine.Random.Range(57, 67) - this.points;
		}
		else{
			if ((this.arata == "dk")){
				this.coef = UnityEngine.Random.Range(67, 72) - this.points;
			}
			else{
				if ((this.arata == "dm")){
					this.coef = UnityEngine.Random.Range(72, 86) - this.points;
				}
			}
		}
		// Higher xp widens the pick: up to 10 xp picks among the first three cars, up to 50 among
		// four, up to 100 among five, and above that among all six.
		if ((this.xp <= 10)){
			this.aleat = UnityEngine.Random.Range(0, 3);
		}
		else{
			if (((this.xp > 10) && (this.xp <= 50))){
				this.aleat = UnityEngine.Random.Range(0, 4);
			}
			else{
				if (((this.xp > 50) && (this.xp <= 100))){
					this.aleat = UnityEngine.Random.Range(0, 5);
				}
				else{
					if (((this.xp > 100) && (this.xp <= 150))){
						this.aleat = UnityEngine.Random.Range(0, 6);
					}
					else{
						if (((this.xp > 150) && (this.xp <= 200))){
							this.aleat = UnityEngine.Random.Range(0, 6);
						}
						else{
							if ((this.xp > 200)){
								this.aleat = UnityEngine.Random.Range(0, 6);
							}
						}
					}
				}
			}
		}
		this.enemycar = ((GameObject)this.enemy[this.aleat] );
		this.enemycar.tag = "bruno";
		Vector3 position = this.enemycar.gameObject.transform.position;
		position.y = 0;
		this.enemycar.gameObject.transform.position = position;
		this.roataFata = GameObject.Find("wheelf" + this.enemycar.name);
		this.roataSpate = GameObject.Find("wheelb" + this.enemycar.name);
	}
}
