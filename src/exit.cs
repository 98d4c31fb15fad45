/*
 * Keeps an exit and ad overlay alive across level loads. Start prepares an interstitial and
 * downloads a text of the form image|adLink|showLink, then fetches that image. A showLink of "0"
 * or empty gives a plain yes/no quit prompt. Any other value shows a panel with the banner image,
 * which opens adLink.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class exit : MonoBehaviour
{
	public Texture2D h;
	public Texture2D yes;
	public Texture2D no;
	public bool sure;
	public string website;
	public string myText;
	public int start;
	public int end;
	public string imageLink;
	public string adLink;
	public string showLink;
	public Texture2D imagine;
	public Texture2D backg;
	public string numejoc;

	public exit()
	{
		this.numejoc = string.Empty;
	}

	public virtual void Awake()
	{
		DontDestroyOnLoad(gameObject);
	}

	public virtual IEnumerator Start()
	{
		// Start yields on each download, so imagine and showLink stay unset until both requests
		// finish.
		AdMobAndroid.init("YOUR_ADMOB_APP_ID");
		AdMobAndroid.requestInterstital("YOUR_ADMOB_INTERSTITIAL_ID");
		WWW guiwww = new WWW(website);
		yield return guiwww;
		myText = guiwww.text;
		start = 0;
		// With start 0 the index doubles as the length. The text needs two '|' separators;
		// otherwise Substring gets a negative length and throws.
		end = myText.IndexOf("|");
		imageLink = myText.Substring(start, end);
		myText = myText.Substring(end + 1);
		WWW guiwwwimag = new WWW(imageLink);
		yield return guiwwwimag;
		start = 0;
		end = myText.IndexOf("|");
		adLink = myText.Substring(start, end);
		myText = myText.Substring(end + 1);
		// Takes the file name between the last '/' and the last ".jpg", so "dir/game.jpg" gives
		// "game".
		numejoc = imageLink.Substring(imageLink.LastIndexOf("/") + 1, imageLink.LastIndexOf(".jpg") - imageLink.LastIndexOf("/") - 1);
		showLink = myText;
		imagine = guiwwwimag.texture;
		yield break;
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Time.timeScale = 0;
			sure = true;
			// After showing the interstitial, the next one is requested at once so another is
			// ready.
			AdMobAndroid.displayInterstital();
			AdMobAndroid.init("YOUR_ADMOB_APP_ID");
			AdMobAndroid.requestInterstital("YOUR_ADMOB_INTERSTITIAL_ID");
		}
	}

	public virtual void OnGUI()
	{
		GUI.backgroundColor = new Color(0, 0, 0, 0);
		// The negative depth draws this GUI above other scripts' GUI.
		GUI.depth = -50;
		if (showLink == "0" || string.IsNullOrEmpty(showLink))
		{
			if (!sure)
			{
				if (GUI.Button(new Rect(Screen.width * 0.85f, Screen.height * 0.05f, Screen.width * 0.15f, Screen.height * 0.1f), h))
				{
					Time.timeScale = 0;
					AdMobAndroid.displayInterstital();
					AdMobAndroid.init("YOUR_ADMOB_APP_ID");
					AdMobAndroid.requestInterstital("YOUR_ADMOB_INTERSTITIAL_ID");
					sure = true;
				}
			}
			else if (sure)
			{
				if (GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0, Screen.width * 0.15f, Screen.height * 0.1f), yes))
				{
					Application.Quit();
				}
				else if (GUI.Button(new Rect(Screen.width * 0.5f, Screen.height * 0, Screen.width * 0.15f, Screen.height * 0.1f), no))
				{
					Time.timeScale = 1;
					sure = false;
				}
			}
		}
		else if (GUI.Button(new Rect(Screen.width * 0.85f, Screen.height * 0.05f, Screen.width * 0.15f, Screen.height * 0.1f), h))
		{
			Time.timeScale = 0;
			AdMobAndroid.displayInterstital();
			AdMobAndroid.init("YOUR_ADMOB_APP_ID");
			AdMobAndroid.requestInterstital("YOUR_ADMOB_INTERSTITIAL_ID");
			sure = true;
		}
		else if (sure)
		{
			GUI.depth = 0;
			// These edits change the shared GUI.skin, so later GUI drawn with the default skin
			// keeps zero padding and upper-center alignment.
			GUI.skin.button.stretchWidth = true;
			GUI.skin.button.stretchHeight = true;
			GUI.skin.box.stretchWidth = true;
			GUI.skin.box.stretchHeight = true;
			Vector2 offset = GUI.skin.box.contentOffset;
			offset.x = 0;
			GUI.skin.box.contentOffset = offset;
			offset = GUI.skin.box.contentOffset;
			offset.y = 0;
			GUI.skin.box.contentOffset = offset;
			GUI.skin.box.padding.top = 0;
			GUI.skin.box.padding.bottom = 0;
			GUI.skin.box.padding.left = 0;
			GUI.skin.box.padding.right = 0;
			GUI.skin.button.padding.top = 0;
			GUI.skin.button.padding.bottom = 0;
			GUI.skin.button.padding.left = 0;
			GUI.skin.button.padding.right = 0;
			offset = GUI.skin.button.contentOffset;
			offset.x = 0;
			GUI.skin.button.contentOffset = offset;
			offset = GUI.skin.button.contentOffset;
			offset.y = 0;
			GUI.skin.button.contentOffset = offset;
			GUI.skin.button.alignment = TextAnchor.UpperCenter;
			GUI.skin.box.alignment = TextAnchor.UpperCenter;
			GUI.Box(new Rect(Screen.width * 0.2f, Screen.height * 0, Screen.width * 0.6f, Screen.height * 0.9f), backg);
			if (GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0, Screen.width * 0.15f, Screen.height * 0.1f), yes))
			{
				Application.Quit();
			}
			else if (GUI.Button(new Rect(Screen.width * 0.5f, Screen.height * 0, Screen.width * 0.15f, Screen.height * 0.1f), no))
			{
				Time.timeScale = 1;
				sure = false;
			}
			if (GUI.Button(new Rect(Screen.width * 0.5f - Screen.width * 0.27f, Screen.height * 0.155f, Screen.width * 0.54f, Screen.height * 0.7f), imagine))
			{
				// Logs the click under the name taken from the image file before opening the ad
				// link.
				GoogleAnalytics.instance.LogScreen("Banner: " + numejoc);
				Application.OpenURL(string.Empty + adLink);
			}
		}
	}

	public virtual void Main()
	{
		sure = false;
		website = "http://ads.example/ads.php?platform=unity&market_id=com.example.threedbikedragracing";
	}
}
