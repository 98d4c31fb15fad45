/*
 * Keeps this object at camera1's position and shows the gear number with shift-down and shift-up
 * buttons.
 */
using UnityEngine;

[System.Serializable]
public class Gears : MonoBehaviour {
	public Texture2D shiftUp;
	public Texture2D shiftDown;
	public Texture2D red;
	public Texture2D yellow;
	public Texture2D green;
	public int gear;
	public float timp;
	public AudioClip sound1;
	public AudioClip sound2;
	public AudioClip gearshift;
	public bool da1 = true;
	public bool da2 = true;
	public bool da3 = true;
	public Font fontul;
	public GameObject camera1;
	
	public void Update () {
		this.gameObject.transform.position = camera1.transform.position;
	}
	
	public void OnGUI () {
		GUI.depth = 0;
		GUI.backgroundColor = new Color(0,0,0,0);
		GUI.skin.box.font = this.fontul;
		GUI.Box(new Rect((Screen.width * 0.48f), (Screen.height * 0.84f), (Screen.width * 0.05f), (Screen.width * 0.05f)), "" + this.gear);
		GUI.skin.button.alignment = TextAnchor.MiddleCenter;
		if (GUI.Button(new Rect((Screen.width * 0.17f), (Screen.height * 0.45f), (Screen.width * 0.2f), (Screen.width * 0.5f)), this.shiftDown)){
			// Gear stays between 1 and 6, since down needs at least 2 and up at most 5. Up is
			// drawn only in the else branch, so it is absent in a frame where down is pressed.
			if ((this.gear >= 2)){
				this.gear--;
			}
		}
		else{
			if ((GUI.Button(new Rect((Screen.width * 0.635f), (Screen.height * 0.45f), (Screen.width * 0.2f), (Screen.width * 0.5f)), this.shiftUp) && (this.gear <= 5))){
				this.gear++;
			}
		}
	}
	
	public void Main () {
		this.gear = 1;
	}
}
