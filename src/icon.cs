/*
 * Runs a promotion overlay that survives scene loads: GetData downloads a pipe-separated list of
 * up to six entries, then fetches each small and large image into parallel arrays indexed 0 to 5.
 * OnGUI reads those arrays every frame. In the "preloader" scene it draws six clickable icons in a
 * fixed grid and loads "menu" after about eight seconds. In other scenes it shows one rotating
 * icon, and clicking it opens a full-screen image that pauses time. Clicks log the entry name and
 * open that entry's store link.
 */
using UnityEngine;
using System.Collections;

public class icon : MonoBehaviour
{
	/// <summary>
	/// Icon textures; index i matches imageLink[i], bigImageLink[i], marketLink[i] and bigImage[i].
	/// </summary>
	public Texture[] m = new Texture[6];
	public string[] imageLink = new string[6];
	public string[] bigImageLink = new string[6];
	public Texture[] bigImage = new Texture[6];
	public string[] marketLink = new string[6];
	/// <summary>
	/// Seconds since the last rotation; starting at 4, the first switch needs just over 3 seconds,
	/// but leaving the preloader resets it to 0.
	/// </summary>
	public float timp = 4f;
	/// <summary>
	/// OnGUI overwrites both positions per scene, and a scene it doesn't list keeps the last value.
	/// </summary>
	public float pozitia = Screen.height * 0.65f;
	public float pozitiax = Screen.width * 0.3f;
	public bool show;
	public Texture2D background;
	public Texture2D close;
	public Texture curIcon;
	public Texture curBigImage;
	/// <summary>
	/// Index of the entry shown in rotation, cycling 0 to 5.
	/// </summary>
	public int ran;
	/// <summary>
	/// File name between the last '/' and ".jpg" of a big image link, used in the analytics label.
	/// </summary>
	public string numejoc = string.Empty;
	public Texture prBackground;
	public float timp1;
	/// <summary>
	/// OnGUI runs repeatedly, so this keeps LoadLevel("menu") to one call after the timeout.
	/// </summary>
	public bool accesat;
	/// <summary>
	/// Requests kept in arrays so GetData can start all six before waiting on any.
	/// </summary>
	public WWW[] getimage = new WWW[6];
	public WWW[] getinter = new WWW[6];

	void Awake ()
	{
		DontDestroyOnLoad (gameObject);
	}

	void Start ()
	{
		// Until the downloads finish, the links and textures are null, so the IsNullOrEmpty checks
		// keep clicks from acting.
		StartCoroutine (GetData ());
	}

	void OnGUI ()
	{		
		GUI.depth = -51;
		if (Application.loadedLevelName == "preloader") {
			// OnGUI runs for layout and repaint events alike; counting only on Repaint adds
			// deltaTime once per frame.
			if (Event.current.type == EventType.Repaint)
				timp1 += Time.deltaTime;
			if (timp1 > 8) {
				timp = 0;
				if (!accesat) {
					accesat = true;
					Application.LoadLevel ("menu");
				}
			}
			GUI.backgroundColor = new Color (0, 0, 0, 0);			
			// prbar
			GUI.Box (new Rect (Screen.width * 0.15f, Screen.height * 0.77f, Screen.width * 0.7f, Screen.height * 0.20f), prBackground);

			// All six buttons are 0.37 of screen height square, in two rows; a click acts only
			// once that entry's big image link is loaded.
			if (GUI.Button (new Rect (Screen.width * 0.5f - Screen.height * 0.125f, Screen.height * 0.45f, Screen.height * 0.37f, Screen.height * 0.37f), m [0]) && !string.IsNullOrEmpty (bigImageLink [0])) {
				// Example: a link ending "/cars/racer.jpg" starts after the last '/' and stops
				// before ".jpg", giving "racer".
				numejoc = bigImageLink [0].Substring (bigImageLink [0].LastIndexOf ("/") + 1, bigImageLink [0].LastIndexOf (".jpg") - bigImageLink [0].LastIndexOf ("/") - 1);
				GoogleAnalytics.instance.LogScreen ("Preloader: " + numejoc);
				Application.OpenURL (string.Empty + marketLink [0]);    
			}
			if (GUI.Button (new Rect (Screen.width * 0.5f - Screen.height * 0.125f, Screen.height * 0.14f, Screen.height * 0.37f, Screen.height * 0.37f), m [1]) && !string.IsNullOrEmpty (bigImageLink [1])) {
				numejoc = bigImageLink [1].Substring (bigImageLink [1].LastIndexOf ("/") + 1, bigImageLink [1].LastIndexOf (".jpg") - bigImageLink [1].LastIndexOf ("/") - 1);
				GoogleAnalytics.instance.LogScreen ("Preloader: " + numejoc);
				Application.OpenURL (string.Empty + marketLink [1]);             
			}
			// 3
			if (GUI.Button (new Rect (Screen.width * 0.19f, Screen.height * 0.14f, Screen.height * 0.37f, Screen.height * 0.37f), m [2]) && !string.IsNullOrEmpty (bigImageLink [2])) {
				numejoc = bigImageLink [2].Substring (bigImageLink [2].LastIndexOf ("/") + 1, bigImageLink [2].LastIndexOf (".jpg") - bigImageLink [2].LastIndexOf ("/") - 1);
				GoogleAnalytics.instance.LogScreen ("Preloader: " + numejoc);
				Application.OpenURL (string.Empty + marketLink [2]); 
			}

			// 4
			if (GUI.Button (new Rect (Screen.width * 0.19f, Screen.height * 0.45f, Screen.height * 0.37f, Screen.height * 0.37f), m [3]) && !string.IsNullOrEmpty (bigImageLink [3])) {
				numejoc = bigImageLink [3].Substring (bigImageLink [3].LastIndexOf ("/") + 1, bigImageLink [3].LastIndexOf (".jpg") - bigImageLink [3].LastIndexOf ("/") - 1);
				GoogleAnalytics.instance.LogScreen ("Preloader: " + numejoc);
				Application.OpenURL (string.Empty + marketLink [3]); 			
			}
			// 5
			if (GUI.Button (new Rect (Screen.width * 0.65f, Screen.height * 0.14f, Screen.height * 0.37f, Screen.height * 0.37f), m [4]) && !string.IsNullOrEmpty (bigImageLink [4])) {
				numejoc = bigImageLink [4].Substring (bigImageLink [4].LastIndexOf ("/") + 1, bigImageLink [4].LastIndexOf (".jpg") - bigImageLink [4].LastIndexOf ("/") - 1);
				GoogleAnalytics.instance.LogScreen ("Preloader: " + numejoc);
				Application.OpenURL (string.Empty + marketLink [4]); 	
			}
			//6
			if (GUI.Button (new Rect (Screen.width * 0.65f, Screen.height * 0.45f, Screen.height * 0.37f, Screen.height * 0.37f), m [5]) && !string.IsNullOrEmpty (bigImageLink [5])) {
				numejoc = bigImageLink [5].Substring (bigImageLink [5].LastIndexOf ("/") + 1, bigImageLink [5].LastIndexOf (".jpg") - bigImageLink [5].LastIndexOf ("/") - 1);
				GoogleAnalytics.instance.LogScreen ("Preloader: " + numejoc);
				Application.OpenURL (string.Empty + marketLink [5]); 	
			}		
		} else {
			// Icon position per scene; "afterraace" is matched exactly as written.
			if (Application.loadedLevelName == "menu")
				pozitia = Screen.height * 0.42f;
			else if (Application.loadedLevelName == "starter")
				pozitia = Screen.height * 0.52f;
			else if (Application.loadedLevelName == "popup" || Application.loadedLevelName == "movie")
				pozitia = Screen.height * 0.2f;
			else if (Application.loadedLevelName == "map" || Application.loadedLevelName == "garage")
				pozitia = Screen.height * 0.2f;
			else if (Application.loadedLevelName == "afterraace")
				pozitia = Screen.height * 0.65f;
			
			if (Application.loadedLevelName == "menu")
				pozitiax = Screen.width * 0.85f;
			else if (Application.loadedLevelName == "afterraace")
				pozitiax = Screen.width * 0.05f;
			else if (Application.loadedLevelName == "popup" || Application.loadedLevelName == "movie" || Application.loadedLevelName == "starter" || Application.loadedLevelName == "garage")
				pozitiax = Screen.width * 0.85f;
			else if (Application.loadedLevelName == "map")
				pozitiax = Screen.width * 0.85f;

			if (Event.current.type == EventType.Repaint)
				timp += Time.deltaTime;
			// Every 7 seconds of repaints the index wraps from 5 back to 0, and the icon, big
			// image and name are refreshed together.
			if (timp > 7) {
				timp = 0;
				if (ran < 5)
					ran += 1;
				else
					ran = 0;
			
				curIcon = m [ran];
				curBigImage = bigImage [ran];
				if (!string.IsNullOrEmpty (bigImageLink [ran]))
					numejoc = bigImageLink [ran].Substring (bigImageLink [ran].LastIndexOf ("/") + 1, bigImageLink [ran].LastIndexOf (".jpg") - bigImageLink [ran].LastIndexOf ("/") - 1);
			}
			// curIcon stays null until the first rotation, and entries with no icon link show
			// nothing.
			if (!string.IsNullOrEmpty (imageLink [ran])) {
				GUI.backgroundColor = new Color (0, 0, 0, 0);
				if (GUI.Button (new Rect (pozitiax, pozitia, Screen.height * 0.2f, Screen.height * 0.2f), curIcon)) {
					// show persists across frames, keeping the full-screen view up until close or
					// the image is clicked.
					show = true;
				}   

				if (show) {
					GUI.depth = -30;
					// With timeScale 0, Time.deltaTime is 0, so timp and the rotation freeze too
					// until a click restores it to 1.
					Time.timeScale = 0;
					// Checked before the full-screen button, so a click in that corner closes
					// instead of opening the store link.
					if (GUI.Button (new Rect (Screen.width * 0.9f, Screen.height * 0f, Screen.width * 0.08f, Screen.width * 0.08f), close)) {
						show = false;
						Time.timeScale = 1f;
					}
					// Changes the shared skin, so every later Box drawn with it uses upper-left
					// alignment.
					GUI.skin.box.alignment = TextAnchor.UpperLeft;
					// Offset by 10% and sized 150%, this box covers the whole screen behind the
					// image.
					GUI.Box (new Rect (-Screen.width * 0.1f, -Screen.height * 0.1f, Screen.width * 1.5f, Screen.height * 1.5f), background);      
					if (GUI.Button (new Rect (Screen.width * 0, Screen.height * 0, Screen.width * 1, Screen.height * 1), curBigImage)) {
						Time.timeScale = 1f;
						GoogleAnalytics.instance.LogScreen ("Interstitial: " + numejoc);
						Application.OpenURL (string.Empty + marketLink [ran]);
						show = false;
					}

					// Redraws the close picture on top, since the full-screen image covers the
					// button drawn earlier.
					GUI.Box (new Rect (Screen.width * 0.9f, Screen.height * 0f, Screen.width * 0.08f, Screen.width * 0.08f), close);         
				}
			}
		}
	}

	public IEnumerator GetData ()
	{
		WWW guiwww = new WWW ("http://ads.example/ads-full.php?market_id=YOUR_MARKET_ID&platform=unity");
		yield return guiwww;
		// Expects repeated triples of icon|big image|store link; the appended '|' lets the last
		// field end with a separator too.
		string myText = guiwww.text + "|";

		for (int i = 0; i <= 5; i++) {
			// Example: "a|b|c" plus '|' splits into 4 parts, so fewer than 4 means no complete
			// triple is left; entries after that stay null.
			if (myText.Split ('|').Length < 4)
				break;
			imageLink [i] = myText.Substring (0, myText.IndexOf ("|"));
			myText = myText.Substring (myText.IndexOf ("|") + 1);
			bigImageLink [i] = myText.Substring (0, myText.IndexOf ("|"));
			myText = myText.Substring (myText.IndexOf ("|") + 1);
			marketLink [i] = myText.Substring (0, myText.IndexOf ("|"));
			myText = myText.Substring (myText.IndexOf ("|") + 1);
		}
		for (int i = 0; i <= 5; i++) {
			// All six start before any is awaited, so they download in parallel; string.Empty +
			// turns a null link into an empty string.
			getimage [i] = new WWW (string.Empty + imageLink [i]);
		}
		for (int i = 0; i <= 5; i++) {
			// Waits for each in order, so the total wait is set by the slowest download.
			yield return getimage [i];
		}
		for (int i = 0; i <= 5; i++) {
			// Assigned only after all six finish, so the icons appear together.
			m [i] = getimage [i].texture;
		}
		for (int i = 0; i <= 5; i++) {
			// Big images are fetched as a second parallel batch, after every icon has arrived.
			getinter [i] = new WWW (string.Empty + bigImageLink [i]);
		}       
		for (int i = 0; i <= 5; i++) {
			yield return getinter [i];
		}       
		for (int i = 0; i <= 5; i++) {
			bigImage [i] = getinter [i].texture;
		}               
	}
}
